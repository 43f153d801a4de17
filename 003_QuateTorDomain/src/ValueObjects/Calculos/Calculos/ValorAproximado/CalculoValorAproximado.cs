/*
 * Estimates the tax contained in one sale item's value from the rates on its NCM record, picking
 * the federal rate by the product's origin code. CalculoValorAproximado dispatches to one Origem
 * class per code; each multiplies the item value by rate/100 without rounding and fills a
 * ValorAproximado, whose ValorTotal adds the parts.
 */
using QuateTor.Domain.Entities.Vendas;

namespace QuateTor.Domain.ValueObjects.Calculos.Calculos.ValorAproximado
{
    public class CalculoValorAproximado
    {
        /// <summary>
        /// A null origin or a code other than "0" to "7" returns an all-zero ValorAproximado. Codes
        /// "0", "3", "4" and "5" use the national federal rate, codes "1", "2", "6" and "7" the
        /// imported one.
        /// </summary>
        public static ValorAproximado CalcularValorAproximado(VendaItem item)
        {
            // Each Origem class dereferences the NCM, so it must be non-null whenever the origin
            // code matches a case.
            var ncm = item.Ncm;

            if (item.Produto.Origem == null)
                return new ValorAproximado();

            // The switch compares whole strings, so "00" or " 0" fall to the default.
            switch (item.Produto.Origem.ProdutoOrigemId)
            {
                case "0":
                    return Origem0.Calcular(item.ValorItem, ncm);
                case "1":
                    return Origem1.Calcular(item.ValorItem, ncm);
                case "2":
                    return Origem2.Calcular(item.ValorItem, ncm);
                case "3":
                    return Origem3.Calcular(item.ValorItem, ncm);
                case "4":
                    return Origem4.Calcular(item.ValorItem, ncm);
                case "5":
                    return Origem5.Calcular(item.ValorItem, ncm);
                case "6":
                    return Origem6.Calcular(item.ValorItem, ncm);
                case "7":
                    return Origem7.Calcular(item.ValorItem, ncm);
                default:
                    {
                        return new ValorAproximado();
                    }
            }
        }
    }

    public class Origem0
    {
        /// <summary>
        /// Example: value 100 with national federal 13.45, state 18 and municipal 2 gives 13.45, 18
        /// and 2, so ValorTotal is 33.45; the imported federal part stays 0.
        /// </summary>
        public static ValorAproximado Calcular(decimal valorItem, VendaItemNcm ncm)
        {
            return new ValorAproximado()
            {
                ValorNacionalFederal = valorItem * (ncm.AliquotaNacionalFederal / 100),
                ValorEstadual = valorItem * (ncm.AliquotaEstadual / 100),
                ValorMunicipal = valorItem * (ncm.AliquotaMunicipal / 100),
            };
        }
    }

    public class Origem1
    {
        /// <summary>
        /// Same as Origem0 except that the federal part uses AliquotaImportadoFederal and lands in
        /// ValorImportadoFederal, leaving ValorNacionalFederal at 0.
        /// </summary>
        public static ValorAproximado Calcular(decimal valorItem, VendaItemNcm ncm)
        {
            return new ValorAproximado()
            {
                ValorImportadoFederal = valorItem * (ncm.AliquotaImportadoFederal / 100),
                ValorEstadual = valorItem * (ncm.AliquotaEstadual / 100),
                ValorMunicipal = valorItem * (ncm.AliquotaMunicipal / 100)
            };
        }
    }

    public class Origem2
    {
        public static ValorAproximado Calcular(decimal valorItem, VendaItemNcm ncm)
        {
            return new ValorAproximado()
            {
                ValorImportadoFederal = valorItem * (ncm.AliquotaImportadoFederal / 100),
                ValorEstadual = valorItem * (ncm.AliquotaEstadual / 100),
                ValorMunicipal = valorItem * (ncm.AliquotaMunicipal / 100),
            };
        }
    }

    public class Origem3
    {
        /// <summary>
        /// Identical formula to Origem0; Origem4 and Origem5 repeat it.
        /// </summary>
        public static ValorAproximado Calcular(decimal valorItem, VendaItemNcm ncm)
        {
            return new ValorAproximado()
            {
                ValorNacionalFederal = valorItem * (ncm.AliquotaNacionalFederal / 100),
                ValorEstadual = valorItem * (ncm.AliquotaEstadual / 100),
                ValorMunicipal = valorItem * (ncm.AliquotaMunicipal / 100),
            };
        }
    }

    public class Origem4
    {
        public static ValorAproximado Calcular(decimal valorItem, VendaItemNcm ncm)
        {
            return new ValorAproximado()
            {
                ValorNacionalFederal = valorItem * (ncm.AliquotaNacionalFederal / 100),
                ValorEstadual = valorItem * (ncm.AliquotaEstadual / 100),
                ValorMunicipal = valorItem * (ncm.AliquotaMunicipal / 100),
            };
        }
    }

    public class Origem5
    {
        public static ValorAproximado Calcular(decimal valorItem, VendaItemNcm ncm)
        {
            return new ValorAproximado()
            {
                ValorNacionalFederal = valorItem * (ncm.AliquotaNacionalFederal / 100),
                ValorEstadual = valorItem * (ncm.AliquotaEstadual / 100),
                ValorMunicipal = valorItem * (ncm.AliquotaMunicipal / 100),
            };
        }
    }

    public class Origem6
    {
        /// <summary>
        /// Identical formula to Origem1, as is Origem7.
        /// </summary>
        public static ValorAproximado Calcular(decimal valorItem, VendaItemNcm ncm)
        {
            return new ValorAproximado()
            {
                ValorImportadoFederal = valorItem * (ncm.AliquotaImportadoFederal / 100),
                ValorEstadual = valorItem * (ncm.AliquotaEstadual / 100),
                ValorMunicipal = valorItem * (ncm.AliquotaMunicipal / 100),
            };
        }
    }

    public class Origem7
    {
        public static ValorAproximado Calcular(decimal valorItem, VendaItemNcm ncm)
        {
            return new ValorAproximado()
            {
                ValorImportadoFederal = valorItem * (ncm.AliquotaImportadoFederal / 100),
                ValorEstadual = valorItem * (ncm.AliquotaEstadual / 100),
                ValorMunicipal = valorItem * (ncm.AliquotaMunicipal / 100),
            };
        }
    }

    /// <summary>
    /// Result holder with one setter per tax level; unset parts stay 0, so each Origem result has
    /// just one of the two federal values filled.
    /// </summary>
    public class ValorAproximado
    {
        public decimal ValorNacionalFederal { get; set; }

        public decimal ValorImportadoFederal { get; set; }

        public decimal ValorEstadual { get; set; }

        public decimal ValorMunicipal { get; set; }

        /// <summary>
        /// Computed on every read from the four parts, so it follows later setter changes; no
        /// rounding is applied.
        /// </summary>
        public decimal ValorTotal
        {
            get
            {
                return this.ValorNacionalFederal + this.ValorImportadoFederal +
                        this.ValorEstadual + this.ValorMunicipal;
            }
        }
    }
}
