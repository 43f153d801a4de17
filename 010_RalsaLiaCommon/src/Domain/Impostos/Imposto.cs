/*
 * Groups the Icms, Pis and Cofins records of one item under one object.
 */
namespace RalsaLia.Common.Domain.Impostos
{
    public class Imposto
    {
        /// <summary>
        /// Creates all three parts, so a new Imposto never starts with a null member.
        /// </summary>
        public Imposto()
        {
            this.Icms = new Icms(); 
            this.Pis  = new Pis(); 
            this.Cofins = new Cofins(); 
        }


        public Icms Icms { get; set; }
        public Pis Pis { get; set; }
        public Cofins Cofins { get; set; }
    }
}
