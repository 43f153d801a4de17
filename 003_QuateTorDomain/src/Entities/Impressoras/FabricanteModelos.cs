/*
 * Static in-memory catalogue of printer manufacturers and their models. PreencherFabricantes
 * builds the whole list into a shared static field, and the three lookup methods read that field.
 * PreencherFabricantes must therefore run first; before it does, every lookup throws
 * NullReferenceException on the null field. Calling it again replaces the list with fresh objects,
 * so Fabricante instances obtained earlier are no longer part of it. Lookups match names by exact,
 * case-sensitive string equality.
 */
using QuateTor.Domain.Entities.Impressoras;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.Entities.Impressoras
{
    public class FabricanteModelos
    {
        /// <summary>
        /// Shared by all callers; it is null until PreencherFabricantes assigns it and is replaced
        /// wholesale on each call.
        /// </summary>
        private static ICollection<Fabricante> _fabricantes;
        /// <summary>
        /// Builds one model list per manufacturer, then the manufacturer list that references them.
        /// Adding a printer means adding a Modelo here, and for a new maker also a Fabricante entry
        /// with a matching FabricanteId.
        /// </summary>
        public static void PreencherFabricantes()
        {
            // Placeholder with id 0, so the "no printer" choice also has a model list.
            var modelosNenhum = new List<Modelo>
            {
                new Modelo
                {
                    ModeloId = 0,
                    FabricanteId = 0,
                    Nome = "Nenhum",
                    Ativo = true
                }
            };
            // ModeloId restarts at 1 in each list and is unique only together with FabricanteId:
            // ModeloId 1 is i9 here but MP 20 CI under FabricanteId 2.
            var modelosElgin = new List<Modelo>
            {
                new Modelo
                {
                    ModeloId = 1,
                    FabricanteId = 1,
                    Nome = "i9",
                    Ativo = true
                },
                new Modelo
                {
                    ModeloId = 2,
                    FabricanteId = 1,
                    Nome = "i7",
                    Ativo = true
                }
            };

            // Nine models, numbered 1 to 9 in list order.
            var modelosBematech = new List<Modelo>
            {
                new Modelo
                {
                    ModeloId = 1,
                    FabricanteId = 2,
                    Nome = "MP 20 CI",
                    Ativo = true
                },
                new Modelo
                {
                    ModeloId = 2,
                    FabricanteId = 2,
                    Nome = "MP 20 MI",
                    Ativo = true
                },
                new Modelo
                {
                    ModeloId = 3,
                    FabricanteId = 2,
                    Nome = "MP 20 TH",
                    Ativo = true
                },
                new Modelo
                {
                    ModeloId = 4,
                    FabricanteId = 2,
                    Nome = "MP 2000 CI",
                    Ativo = true
                },
                new Modelo
                {
                    ModeloId = 5,
                    FabricanteId = 2,
                    Nome = "MP 2000 TH",
                    Ativo = true
                },
                new Modelo
                {
                    ModeloId = 6,
                    FabricanteId = 2,
                    Nome = "MP 2100 TH",
                    Ativo = true
                },
                new Modelo
                {
                    ModeloId = 7,
                    FabricanteId = 2,
                    Nome = "MP 2500 TH",
                    Ativo = true
                },
                new Modelo
                {
                    ModeloId = 8,
                    FabricanteId = 2,
                    Nome = "MP 4000 TH",
                    Ativo = true
                },
                new Modelo
                {
                    ModeloId = 9,
                    FabricanteId = 2,
                    Nome = "MP 4200 TH",
                    Ativo = true
                }
            };

            // This list and the next two each hold a single model with ModeloId 1.
            var modelosEpson = new List<Modelo>
            {
                new Modelo
                {
                    ModeloId = 1,
                    FabricanteId = 3,
                    Nome = "T20",
                    Ativo = true
                }
            };
            var modelosTanca = new List<Modelo>
            {
                new Modelo
                {
                    ModeloId = 1,
                    FabricanteId = 4,
                    Nome = "TP825",
                    Ativo = true
                }
            };
            var modelosDaruma = new List<Modelo>
            {
                new Modelo
                {
                    ModeloId = 1,
                    FabricanteId = 5,
                    Nome = "DR700",
                    Ativo = true
                }
            };

            // ObterTodosFabricantes returns manufacturers in this order, and FabricanteId 0 to 5
            // matches the FabricanteId set inside each model list.
            _fabricantes = new List<Fabricante>
            {
                new Fabricante
                {
                    // The name here is "Nenhuma" while its model is "Nenhum"; a name lookup must
                    // pass "Nenhuma" to find this entry.
                    FabricanteId = 0,
                    Nome = "Nenhuma",
                    Modelos = modelosNenhum,
                    Ativo = true
                },
                new Fabricante
                {
                    FabricanteId = 1,
                    Nome = "Elgin",
                    Modelos = modelosElgin,
                    Ativo = true
                },
                new Fabricante
                {
                    FabricanteId = 2,
                    Nome = "Bematech",
                    Modelos = modelosBematech,
                    Ativo = true
                },
                new Fabricante
                {
                    FabricanteId = 3,
                    Nome = "Epson",
                    Modelos = modelosEpson,
                    Ativo = true
                },
                new Fabricante
                {
                    FabricanteId = 4,
                    Nome = "Tanca",
                    Modelos = modelosTanca,
                    Ativo = true
                },
                new Fabricante
                {
                    FabricanteId = 5,
                    Nome = "Daruma",
                    Modelos = modelosDaruma,
                    Ativo = true
                }
            };
        }

        /// <summary>
        /// Returns the first manufacturer whose Nome equals the argument exactly, or null when none
        /// matches, including for a null argument.
        /// </summary>
        public static Fabricante ObterFabricantePorNome(string fabricante)
        {
            return _fabricantes.FirstOrDefault(x => x.Nome == fabricante);
        }

        /// <summary>
        /// Returns the shared collection itself, not a copy, holding the same objects the other
        /// lookups return.
        /// </summary>
        public static IEnumerable<Fabricante> ObterTodosFabricantes()
        {
            return _fabricantes;
        }

        /// <summary>
        /// Matches by Nome, like ObterFabricantePorNome, and returns that manufacturer's Modelos.
        /// For an unknown name, FirstOrDefault yields null and the Modelos access throws
        /// NullReferenceException.
        /// </summary>
        public static IEnumerable<Modelo> ObterModelosPorFabricanteId(string nomeFabricante)
        {
            return _fabricantes.FirstOrDefault(x => x.Nome == nomeFabricante).Modelos;
        }
    }
}
