/*
 * Saves and loads one EmpresaRevenda record as an XML file through XmlSerializer, encrypting
 * RazaoSocial, Telefone1 and Telefone2 with Cripitrografia on the way out and decrypting them on
 * the way in. Criar takes the full file path, while Ler takes a folder and looks for
 * Empresa_Revenda.xml inside it.
 */
using QuateTor.Domain.Entities.Configuracoes;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Infra.Criptografia;
using System.IO;
using System.Xml.Serialization;

namespace QuateTor.Infra.Data.Repositories.Geral
{
    public class EmpresaRevendaRepository : IEmpresaRevendaRepository
    {
        /// <summary>
        /// File.Create replaces any existing file at that path. The three fields are encrypted on
        /// the passed object itself, so after the call the caller's instance holds the encrypted
        /// values.
        /// </summary>
        public void Criar(EmpresaRevenda obj, string caminhoNomeArquivoXml)
        {
            XmlSerializer writer = new XmlSerializer(typeof(EmpresaRevenda));

            var arquivo = File.Create(caminhoNomeArquivoXml);
            obj.EmpresaRevendaId = obj.EmpresaRevendaId;
            obj.RazaoSocial = Cripitrografia.Criptografar(obj.RazaoSocial);
            obj.Telefone1 = Cripitrografia.Criptografar(obj.Telefone1);
            obj.Telefone2 = Cripitrografia.Criptografar(obj.Telefone2); 
            writer.Serialize(arquivo, obj);

            arquivo.Close();
        }

        /// <summary>
        /// Any failure, including decryption or a malformed file, returns null, the same result as
        /// a missing file. The stream is closed once the file has been read.
        /// </summary>
        public EmpresaRevenda Ler(string caminhoNomeArquivoXml)
        {
            try
            {
                string caminho = Path.Combine(caminhoNomeArquivoXml, "Empresa_Revenda.xml");

                if (!File.Exists(caminho))
                    return null;

                EmpresaRevenda obj;
                using (FileStream fs = new FileStream(caminho, FileMode.Open))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(EmpresaRevenda));

                    obj = (EmpresaRevenda)xs.Deserialize(fs);
                }
                obj.EmpresaRevendaId = obj.EmpresaRevendaId;
                // Reverses the encryption Criar applied to these three fields; all other fields
                // are returned as stored.
                obj.RazaoSocial = Cripitrografia.Descriptografar(obj.RazaoSocial);
                obj.Telefone1 = Cripitrografia.Descriptografar(obj.Telefone1);
                obj.Telefone2 = Cripitrografia.Descriptografar(obj.Telefone2); 

                return obj;
            }
            catch
            {
                return null;
            }
        }
    }
}
