/*
 * Loads municipalities from a delimited text file into an in-memory list and answers lookups by UF
 * or CodigoIBGE from that list alone. LerArquivoXlsx has to run first; until then the lookups
 * return an empty result or null.
 */
using QuateTor.Domain.Entities.Enderecos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace QuateTor.Infra.Data.Repositories.Geral
{
    public class MunicipioRepository : IMunicipioRepository
    {
        /// <summary>
        /// Only LerArquivoXlsx fills this list, and each call appends to it, so reading the same
        /// file twice duplicates every entry.
        /// </summary>
        List<Municipio> municipios;
        string nomePlanilha = string.Empty;

        public MunicipioRepository()
        {
            municipios = new List<Municipio>();
        }

        /// <summary>
        /// Skips the first line as a header and splits every other line on ';' into UF, code and
        /// name, in that order. A line with fewer than three fields throws. A UF the enum does not
        /// recognise leaves the enum's default value.
        /// </summary>
        public void LerArquivoXlsx(string caminhoArquivo)
        {
            if (!File.Exists(caminhoArquivo))
                throw new Exception(string.Format("O arquivo {0}\nnão foi localizado!", caminhoArquivo));



            using (StreamReader sr = new StreamReader(caminhoArquivo, Encoding.Default))
            {

                string line = null;
                sr.ReadLine();
                while ((line = sr.ReadLine()) != null)
                {
                    EnumEstadoSiglaUf uf;
                    var colunas = line.Split(';');
                    Enum.TryParse(colunas[0], out uf);
                    municipios.Add(new Municipio()
                    {
                        CodigoIBGE = colunas[1].ToString(),
                        Nome = colunas[2].ToString(),
                        UF = uf
                    });
                }
                sr.Close();

            }

        }

        public IEnumerable<Municipio> ObterTodos()
        {
            return municipios;
        }

        public IEnumerable<Municipio> ObterPorUF(EnumEstadoSiglaUf uf)
        {
            return municipios.FindAll(x => x.UF == uf);
        }

        public Municipio ObterPorCodigoIBGE(string codigoIBGE)
        {
            return municipios.FirstOrDefault(x => x.CodigoIBGE == codigoIBGE);
        }
    }
}
