using System.Text.RegularExpressions;

namespace QuateTor.Domain.Validation.Email
{
    public class EmailValidation
    {
        /// <summary>
        /// One address: a local part, an @ and a domain with at least one dot, no spaces.
        /// </summary>
        public static bool ValidarEmail(string email)
        {
            return !string.IsNullOrWhiteSpace(email) && Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }
    }
}
