/*
 * Checks NCM codes by format only. A code must be trimmed, parse as a number, be exactly eight
 * characters long and not be one of eleven listed repeated or sequential digit strings. The
 * constructor fills a static IBPT list, either with the list it is given or with everything the
 * service returns. That list is shared by all instances and replaced each time one is built.
 * ExisteNcmNaLista searches that list, while the static NcmValidar never reads it.
 */
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Interfaces.Services.Geral;

namespace QuateTor.Domain.Validation.Produtos
{
    public class NcmValidation
    {
        private static List<Ibpt> _ibpts;
        private readonly IIbptService _ibptService;

        public NcmValidation(IIbptService ibptService, List<Ibpt> ibpts = null)
        {
            _ibptService = ibptService;
            if (ibpts == null)
            {
               _ibpts = _ibptService.ObterTodos().ToList();
            }
            else
            {
                _ibpts = ibpts;
            }
        }

        public static bool NcmValidar(string ncm)
        {
            // A null argument throws here, before any check runs.
            ncm = ncm.Trim();
            if (!Numeros.NumeroValidation.NumeroValidar(ncm))
            {
                return false;
            }

            if (ncm.Length != 8)
            {
                return false;
            }

            switch (ncm)
            {
                case "00000000":
                    return false;
                case "12345678":
                    return false;
                case "11111111":
                    return false;
                case "22222222":
                    return false;
                case "33333333":
                    return false;
                case "44444444":
                    return false;
                case "55555555":
                    return false;
                case "66666666":
                    return false;
                case "77777777":
                    return false;
                case "88888888":
                    return false;
                case "99999999":
                    return false;
                default:
                    return true;
            }
        }

        private static bool ExisteNcmNaLista(string ncm)
        {
            // Matches Codigo exactly and needs a prior constructor call, since _ibpts stays null
            // until then.
            return _ibpts.Exists(x => x.Codigo == ncm);
        }
    }
}
