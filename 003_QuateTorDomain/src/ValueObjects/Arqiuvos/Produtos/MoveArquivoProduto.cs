/*
 * Copies one file into a folder for each PDV under the application's Arquivos directory, replacing
 * any existing copy, then deletes the source. The folder name is the PDV id padded to three
 * digits, so PDV 7 gets Arquivos/007. The source is deleted even when the list is empty.
 */
using QuateTor.Domain.Entities.Financeiro;
using System.Collections.Generic;
using System.IO;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.Produtos
{
    public class MoveArquivoProduto : MoveArquivo
    {
        public override void MoverArquivo(IEnumerable<PdvFinanceiro> PdvsFinanceiro, string origem, string caminhoAplicacao)
        {
            var destino = "";
            foreach (var pdv in PdvsFinanceiro)
            {
                destino = Path.Combine(caminhoAplicacao, "Arquivos", pdv.PdvFinanceiroId.ToString("000"), Path.GetFileName(origem));

                if(!Directory.Exists(Path.GetDirectoryName(destino)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destino));
                }

                File.Copy(origem, destino, true);
            }

            File.Delete(origem);
        }
    }
}
