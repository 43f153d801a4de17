/*
 * Stand-in for the NFC-e manager, the program that transmits the PDV's NFC-e to SEFAZ and is not
 * part of this project. It works as the PDV expects it to, through the ERP database: it marks
 * itself ready in status_gerenciador_nf (type 1, status 1 = open with SEFAZ on line), and answers
 * every NFC-e the PDV writes (nf_saida model 65 with its nf_saida_nfce link) with an nf_saida_nfe
 * row: authorised (cStat 100), numbered in its series for the company when the PDV left the
 * number 0 (written back to nf_saida), with the note's 44-digit access key computed from the
 * company, series and number, a protocol number and the authorised XML with its QR code, in the
 * homologation environment. No SEFAZ is called.
 * usage: mono GerenciadorNfce.exe ERP.FDB [consulta-url]   (SYSDBA's password from ISC_PASSWORD)
 */
using System;
using System.Collections.Generic;
using System.Threading;
using FirebirdSql.Data.FirebirdClient;

namespace GerenciadorNfce
{
    public static class Program
    {
        private static readonly Dictionary<string, string> CodigosUf = new Dictionary<string, string>
        {
            {"RO","11"},{"AC","12"},{"AM","13"},{"RR","14"},{"PA","15"},{"AP","16"},{"TO","17"},{"MA","21"},{"PI","22"},
            {"CE","23"},{"RN","24"},{"PB","25"},{"PE","26"},{"AL","27"},{"SE","28"},{"BA","29"},{"MG","31"},{"ES","32"},
            {"RJ","33"},{"SP","35"},{"PR","41"},{"SC","42"},{"RS","43"},{"MS","50"},{"MT","51"},{"GO","52"},{"DF","53"}
        };

        public static void Main(string[] args)
        {
            var consulta = args.Length > 1 ? args[1] : "https://www.homologacao.nfce.fazenda.sp.gov.br/qrcode";
            var conexao = new FbConnectionStringBuilder { DataSource = "localhost", Database = args[0], UserID = "SYSDBA", Password = Environment.GetEnvironmentVariable("ISC_PASSWORD") ?? "masterkey", Charset = "NONE", Pooling = false }.ConnectionString;
            while (true)
            {
                using (var banco = new FbConnection(conexao))
                {
                    banco.Open();
                    MarcarPronto(banco);
                    foreach (var nota in NotasSemResposta(banco))
                        Autorizar(banco, nota, consulta);
                }
                Thread.Sleep(1000);
            }
        }

        private static void MarcarPronto(FbConnection banco)
        {
            if (Executar(banco, "update status_gerenciador_nf set status = 1, horario_alteracao = current_timestamp where tipo = 1") == 0)
                Executar(banco, "insert into status_gerenciador_nf (id, tipo, status, horario_alteracao) values ((select coalesce(max(id), 0) + 1 from status_gerenciador_nf), 1, 1, current_timestamp)");
        }

        private static List<object[]> NotasSemResposta(FbConnection banco)
        {
            var notas = new List<object[]>();
            using (var comando = new FbCommand("select nfs.id, coalesce(nfs.serie, '1'), coalesce(nfs.numero, 0), e.cnpj, e.uf, coalesce(nfs.total_nf, 0), nfs.id_empresa from nf_saida nfs " +
                "inner join nf_saida_nfce nfss on (nfss.id_nf_saida = nfs.id) inner join empresa e on (e.id = nfs.id_empresa) " +
                "where nfs.modelo_doc_fiscal = 65 and not exists (select 1 from nf_saida_nfe nfe where nfe.id_nf_saida = nfs.id)", banco))
            using (var leitor = comando.ExecuteReader())
                while (leitor.Read())
                {
                    var nota = new object[leitor.FieldCount];
                    leitor.GetValues(nota);
                    notas.Add(nota);
                }
            return notas;
        }

        private static void Autorizar(FbConnection banco, object[] nota, string consulta)
        {
            var id = Convert.ToInt32(nota[0]);
            if (Convert.ToInt32(nota[2]) == 0)
                nota[2] = Numerar(banco, id, nota[6], nota[1]);
            var agora = DateTime.Now;
            string uf;
            var chave = (CodigosUf.TryGetValue(Convert.ToString(nota[4]).Trim(), out uf) ? uf : "35") + agora.ToString("yyMM") +
                Convert.ToString(nota[3]).PadLeft(14, '0').Substring(0, 14) + "65" + Convert.ToString(nota[1]).Trim().PadLeft(3, '0') +
                Convert.ToInt32(nota[2]).ToString("000000000") + "1" + id.ToString("00000000");
            chave += Digito(chave);
            var protocolo = "1" + CodigosUf["SP"] + agora.ToString("yyMMddHHmmss") + (id % 100).ToString("00");
            var xml = string.Format("<nfeProc versao=\"4.00\"><NFe><infNFe Id=\"NFe{0}\" versao=\"4.00\"><total><ICMSTot><vNF>{1:0.00}</vNF></ICMSTot></total></infNFe>" +
                "<infNFeSupl><qrCode><![CDATA[{2}?p={0}|2|2|1|{3}]]></qrCode><urlChave>{2}</urlChave></infNFeSupl></NFe>" +
                "<protNFe versao=\"4.00\"><infProt><tpAmb>2</tpAmb><chNFe>{0}</chNFe><dhRecbto>{4:yyyy-MM-ddTHH:mm:ss}</dhRecbto><nProt>{5}</nProt><cStat>100</cStat><xMotivo>Autorizado o uso da NF-e</xMotivo></infProt></protNFe></nfeProc>",
                chave, Convert.ToDecimal(nota[5]), consulta, Math.Abs(chave.GetHashCode()).ToString("X8"), agora, protocolo);
            using (var comando = new FbCommand("insert into nf_saida_nfe (id, id_nf_saida, status, nr_protocolo, ambiente, tipo_emissao, chave_nfe, data_hora_recebimento_sefaz, nfe_em_uso, status_sefaz, versao_nfe, arquivo_xml) " +
                "values ((select coalesce(max(id), 0) + 1 from nf_saida_nfe), @id, 4, @protocolo, 2, 1, @chave, @agora, 0, 100, 4.00, @xml)", banco))
            {
                comando.Parameters.AddWithValue("@id", id);
                comando.Parameters.AddWithValue("@protocolo", protocolo);
                comando.Parameters.AddWithValue("@chave", chave);
                comando.Parameters.AddWithValue("@agora", agora);
                comando.Parameters.AddWithValue("@xml", xml);
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>The next number of the company's NFC-e series, written to the note.</summary>
        private static int Numerar(FbConnection banco, int id, object empresa, object serie)
        {
            int numero;
            using (var comando = new FbCommand("select coalesce(max(numero), 0) + 1 from nf_saida where modelo_doc_fiscal = 65 and id_empresa = @empresa and coalesce(serie, '1') = @serie", banco))
            {
                comando.Parameters.AddWithValue("@empresa", empresa);
                comando.Parameters.AddWithValue("@serie", serie);
                numero = Convert.ToInt32(comando.ExecuteScalar());
            }
            using (var comando = new FbCommand("update nf_saida set numero = @numero where id = @id", banco))
            {
                comando.Parameters.AddWithValue("@numero", numero);
                comando.Parameters.AddWithValue("@id", id);
                comando.ExecuteNonQuery();
            }
            return numero;
        }

        /// <summary>Module 11 check digit of the 43 digits, weights 2 to 9 from the right.</summary>
        private static int Digito(string chave)
        {
            int soma = 0, peso = 2;
            for (var i = chave.Length - 1; i >= 0; i--)
            {
                soma += (chave[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            var resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }

        private static int Executar(FbConnection banco, string sql)
        {
            using (var comando = new FbCommand(sql, banco))
                return comando.ExecuteNonQuery();
        }
    }
}
