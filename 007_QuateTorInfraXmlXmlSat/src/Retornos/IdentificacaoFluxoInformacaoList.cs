/*
 * Keeps a static table of SAT return codes, each paired with a message and a note on what to do,
 * and looks a code up in it. PreencheLista must run before ObterRetorno, because the list starts
 * empty and nothing else fills it. Codes are five-character strings: the first two digits name the
 * operation group, from 04 to 18, and the last three give the outcome. Every group has a 000
 * success entry, a 098 busy entry and a 099 unknown-error entry. The list and both methods are
 * static, so all callers share one table.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Infra.Xml.XmlSat.Retornos
{
    /// <summary>
    /// Realiza o tratamento dos retornos vindos do SAT
    /// </summary>
    public class IdentificacaoFluxoInformacaoList
    {
        /// <summary>
        /// Cria a lista de retornos
        /// </summary>
        private static List<IdentificacaoFluxoInformacao> _lista = new List<IdentificacaoFluxoInformacao>();

        /// <summary>
        /// Preenche a lista com os retornos possíveis do SAT
        /// </summary>

        public static void PreencheLista()
        {
            // Group 04 covers activation. Besides 04000, entry 04003 also leaves the SAT usable
            // according to its note, so testing for 04000 alone would miss that case.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "04000", Mensagem = "Ativado corretamente", Observacao = "SAT Ativado com Sucesso." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "04001", Mensagem = "Erro na criação do certificado", Observacao = "processo de ativação foi interrompido." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "04002", Mensagem = "SEFAZ não reconhece este SAT(CNPJ inválido)",
                Observacao = "Verificar junto a SEFAZ o CNPJ cadastrado." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "04003", Mensagem = "SAT já ativado", Observacao = "SAT disponível para uso." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "04004", Mensagem = "SAT com uso cessado", Observacao = "SAT bloqueado por cessação de uso." });
            // Communication failures with SEFAZ carry different suffixes in different groups
            // (04005, 05002, 13002, 16003, 17004), so a caller must look up the full code rather
            // than the last three digits.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "04005", Mensagem = "Erro de comunicação com a SEFAZ", Observacao = "Tentar novamente." });
            // Entries 04006 and 04007 report the CSR step for ICP-Brasil certification rather than
            // activation itself, even though they share the 04 prefix.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "04006", Mensagem = "CSR ICP-BRASIL criado com sucesso",
                Observacao = "Processo de criação do CSR para certificação ICP-BRASIL com sucesso" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "04007", Mensagem = "Erro na criação do CSR ICP-BRASIL",
                Observacao = "Processo de criação do CSR para certificação ICP - BRASIL com erro" });
            // The 098 suffix recurs in every group with the same text: the SAT was busy with
            // another function, and the call may be retried.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "04098", Mensagem = "SAT em processamento. Tente novamente.", Observacao = "Em casos onde o SAT estiver processando outra função" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "04099", Mensagem = "Erro desconhecido na ativação", Observacao = "Informar ao administrador." });
            // Group 05 covers sending a certificate to SEFAZ; 05003 covers rejection of the
            // certificate by either the basic software or SEFAZ.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "05000", Mensagem = "Certificado transmitido com Sucesso", Observacao = "Certificado reconhecido pela SEFAZ." });
            // In most groups the 001 suffix means a wrong activation code, yet 04001 means a
            // certificate-creation error, so the suffix alone does not decide the meaning.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "05001", Mensagem = "Código de ativação inválido.", Observacao = "Verificar o código e tentar mais uma vez." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "05002", Mensagem = "Erro de comunicação com a SEFAZ.", Observacao = "Tentar novamente." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "05003", Mensagem = "Certificado Inválido",
                Observacao = "Em casos onde o Software Básico ou a SEFAZ rejeitar o certificado informado" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "05098", Mensagem = "SAT em processamento. Tente novamente.", Observacao = "Em casos onde o SAT estiver processando outra função" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "05099", Mensagem = "Erro desconhecido", Observacao = "Informar o administrador." });
            // Group 06 covers issuing a sale receipt (CF-e-SAT); per its message, 06000's reply
            // carries the issued document.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "06000", Mensagem = "Emitido com sucesso + conteúdo notas.", Observacao = "Retorno CF-e-SAT ao AC para contingência." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "06001", Mensagem = "Código de ativação inválido.", Observacao = "Verificar o código e tentar mais uma vez." });
            // The "not yet activated" outcome exists only in groups 06, 09 and 11, each time as
            // suffix 002.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "06002", Mensagem = "SAT ainda não ativado.", Observacao = "Efetuar ativação." });
            // Entries 06003 and 06004 both tell the user to redo the AC link: the first means
            // there is no link, the second a link that does not match.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "06003", Mensagem = "SAT não vinculado ao AC", Observacao = "Efetuar vinculação" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "06004", Mensagem = "Vinculação do AC não confere", Observacao = "Efetuar vinculação" });
            // Entry 06005 sets a cap of 1,500 KB per CF-e-SAT document and advises splitting
            // larger ones.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "06005", Mensagem = "Tamanho do CF-e-SAT superior a 1.500KB", Observacao = "Dividir CF-e-SAT em dois ou mais documentos." });
            // Entries 06006 to 06009 are the four blocked states that stop a sale: blocked by the
            // taxpayer, by SEFAZ, by lost communication, and by repeated wrong activation codes.
            // Group 07 repeats them as 07003 to 07006.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "06006", Mensagem = "SAT bloqueado pelo contribuinte", Observacao = "Não é possível realizar venda" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "06007", Mensagem = "SAT bloqueado pela SEFAZ", Observacao = "Não é possível realizar venda" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "06008", Mensagem = "SAT bloqueado por falta de comunicação", Observacao = "Não é possível realizar venda até ser restabelecida a comunicação com a SEFAZ." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "06009", Mensagem = "SAT bloqueado, código de ativação incorreto",
                Observacao = "Aguarde o número de minutos conforme tabela de bloqueio em caso de tentativas erradas do código de ativação(vide 2.3.7)." });
            // Entries 06010 and 07007 report content-validation errors; their notes point to
            // separate error tables that this list does not hold.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "06010", Mensagem = "Erro de validação do conteúdo.", Observacao = "Informar o erro de acordo com a tabela do item 6.3" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "06098", Mensagem = "SAT em processamento. Tente novamente.", Observacao = "Em casos onde o SAT estiver processando outra função" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "06099", Mensagem = "Erro desconhecido na emissão.", Observacao = "Informar o administrador." });
            // Group 07 covers cancelling a receipt; according to its message, 07000's reply
            // carries the cancelled document's content.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "07000", Mensagem = "Cupom cancelado com sucesso + conteúdo CF-e-SAT cancelado.", Observacao = "Retorno conteúdo CFe- SAT cancelado ao AC." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "07001", Mensagem = "Código ativação inválido", Observacao = "Verificar o código e tentar mais uma vez." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "07002", Mensagem = "Cupom inválido", Observacao = "Informar o administrador." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "07003", Mensagem = "SAT bloqueado pelo contribuinte", Observacao = "Não é possível realizar venda" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "07004", Mensagem = "SAT bloqueado pela SEFAZ", Observacao = "Não é possível realizar venda" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "07005", Mensagem = "SAT bloqueado por falta de comunicação", Observacao = "Não é possível realizar venda até ser restabelecida a comunicação com a SEFAZ." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "07006", Mensagem = "SAT bloqueado, código de ativação incorreto",
                Observacao = "Aguarde o número de minutos conforme tabela de bloqueio em caso de tentativas erradas do código de ativação(vide 2.3.7)." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "07007", Mensagem = "Erro de validação do conteúdo", Observacao = "Informar o erro de acordo com a tabela do item 6.3.2" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "07098", Mensagem = "SAT em processamento. Tente novamente.", Observacao = "Em casos onde o SAT estiver processando outra função" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "07099", Mensagem = "Erro desconhecido no cancelamento.", Observacao = "Informar o administrador." });
            // Group 08 has only the success, busy and unknown-error entries, with no invalid-code
            // entry, so a check for that suffix finds nothing here.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "08000", Mensagem = "SAT em operação.", Observacao = "Verifica se o SAT está ativo." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "08098", Mensagem = "SAT em processamento. Tente novamente.", Observacao = "Em casos onde o SAT estiver processando outra função" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "08099", Mensagem = "Erro desconhecido.", Observacao = "Informar o administrador." });
            // Group 09 covers a test receipt sent to SEFAZ to check communication; its failures
            // are a wrong code or an inactive SAT.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "09000", Mensagem = "Emitido com sucesso", Observacao = "Gera e envia um cupom de teste para SEFAZ, para verificar a comunicação." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "09001", Mensagem = "código ativação inválido", Observacao = "Verificar o código e tentar mais uma vez." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "09002", Mensagem = "SAT ainda não ativado.", Observacao = "Efetuar ativação" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "09098", Mensagem = "SAT em processamento. Tente novamente.", Observacao = "Em casos onde o SAT estiver processando outra função" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "09099", Mensagem = "Erro desconhecido", Observacao = "Informar o administrador." });
            // Group 10 answers a status request: 10000 carries the status information, and its
            // only failures are an invalid code, busy and unknown.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "10000", Mensagem = "Resposta com Sucesso.", Observacao = "Informações de status do SAT." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "10001", Mensagem = "Código de ativação inválido", Observacao = "Verificar o código e tentar mais uma vez" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "10098", Mensagem = "SAT em processamento. Tente novamente.", Observacao = "Em casos onde o SAT estiver processando outra função" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "10099", Mensagem = "Erro desconhecido", Observacao = "Informar o administrador." });
            // Group 11 answers a query for an earlier session; 11003 means the session number is
            // not known and the AC must run the session again.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "11000", Mensagem = "Retorno da sessão processada", Observacao = "Retorna o conteúdo da sessão consultada." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "11001", Mensagem = "código ativação inválido", Observacao = "Verificar o código e tentar mais uma vez." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "11002", Mensagem = "SAT ainda não ativado.", Observacao = "Efetuar ativação." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "11003", Mensagem = "Sessão não existe.", Observacao = "AC deve executar a sessão novamente." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "11098", Mensagem = "SAT em processamento. Tente novamente.", Observacao = "Em casos onde o SAT estiver processando outra função" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "11099", Mensagem = "Erro desconhecido.", Observacao = "Informar o administrador." });
            // Group 12 covers network configuration, where 12002 rejects data outside the expected
            // format.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "12000", Mensagem = "Rede Configurada com Sucesso", Observacao = "Efetuada a configuração da Rede" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "12001", Mensagem = "código ativação inválido", Observacao = "Verificar o código e tentar mais uma vez." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "12002", Mensagem = "Dados fora do padrão a ser informado", Observacao = "Corrigir dados" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "12098", Mensagem = "SAT em processamento. Tente novamente.", Observacao = "Em casos onde o SAT estiver processando outra função" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "12099", Mensagem = "Erro desconhecido", Observacao = "Informar o administrador." });
            // Group 13 covers registering the AC signature. Its codes jump from 13004 to 13007, so
            // ObterRetorno("13005") returns null.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "13000", Mensagem = "Assinatura do AC Registrada", Observacao = "Confirmação de recebimento da SEFAZ" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "13001", Mensagem = "Código ativação inválido", Observacao = "Verificar o código e tentar mais uma vez." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "13002", Mensagem = "Erro de comunicação com a SEFAZ", Observacao = "Não foi possível enviar assinatura à SEFAZ" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "13003", Mensagem = "Assinatura fora do padrão informado", Observacao = "Corrigir dados" });
            // Entry 13004 compares the software-house and issuer CNPJ signed in signAC with
            // CNPJvalue, while 13007 checks the issuer CNPJ against the SAT's stored usage
            // settings.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "13004", Mensagem = "CNPJ da Software House + CNPJ do emitente assinado no campo “signAC” difere do informado no campo “CNPJvalue”", Observacao = "Corrigir dados" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "13007", Mensagem = "CNPJ do emitente difere daquele constante da parametrização de uso.", Observacao = "Corrigir dados" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "13098", Mensagem = "SAT em processamento. Tente novamente.", Observacao = "Em casos onde o SAT estiver processando outra função" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "13099", Mensagem = "Erro desconhecido", Observacao = "Informar o administrador." });
            // Group 14 covers software updates: 14002 means an update is still running, and 14004
            // that the hash of the received update file was not valid.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "14000", Mensagem = "Software Atualizado com Sucesso", Observacao = "Confirmação de atualização do software do SAT" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "14001", Mensagem = "Código de ativação inválido.", Observacao = "Verificar o código e tentar mais uma vez." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "14002", Mensagem = "Atualização em Andamento", Observacao = "SAT em processo de Atualização. Aguardar." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "14003", Mensagem = "Erro na atualização", Observacao = "Não foi possível Atualizar o SAT." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "14004", Mensagem = "Arquivo de atualização inválido",
                Observacao = "Em casos onde o Hash do arquivo de atualização recebido pelo equipamento não for válido." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "14098", Mensagem = "SAT em processamento. Tente novamente.", Observacao = "Em casos onde o SAT estiver processando outra função." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "14099", Mensagem = "Erro desconhecido", Observacao = "Informar o administrador." });
            // Group 15 covers log extraction; 15002 means the transfer is still in progress and
            // the caller should wait.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "15000", Mensagem = "Transferência completa", Observacao = "Arquivos de Logs extraídos" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "15001", Mensagem = "Código de ativação inválido.", Observacao = "Verificar o código e tentar mais uma vez." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "15002", Mensagem = "Transferência em andamento", Observacao = "Aguardar termino de transmissão" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "15098", Mensagem = "SAT em processamento. Tente novamente.", Observacao = "Em casos onde o SAT estiver processando outra função" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "15099", Mensagem = "Erro desconhecido", Observacao = "Informar o administrador." });
            // Group 16 covers blocking the SAT: 16002 reports that it was already blocked, and
            // 16004 that SEFAZ holds no blocking settings for it.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "16000", Mensagem = "Equipamento SAT bloqueado com sucesso.", Observacao = "Confirmação de bloqueio do SAT." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "16001", Mensagem = "Código de ativação inválido.", Observacao = "Verificar o código e tentar mais uma vez." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "16002", Mensagem = "Equipamento SAT já está bloqueado.", Observacao = "Equipamento SAT já bloqueado." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "16003", Mensagem = "Erro de comunicação com a SEFAZ", Observacao = "Não foi possível bloquear o Equipamento SAT." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "16004", Mensagem = "Não existe parametrização de bloqueio disponível.Verifique configurações na SEFAZ", Observacao = "O contribuinte não configurou o Equipamento SAT para bloqueio na retaguarda" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "16098", Mensagem = "SAT em processamento. Tente novamente.", Observacao = "Em casos onde o SAT estiver processando outra função" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "16099", Mensagem = "Erro desconhecido", Observacao = "Informar o administrador." });
            // Group 17 covers unblocking, where 17002 and 17003 separate a block set by the
            // taxpayer from one set by SEFAZ.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "17000", Mensagem = "Equipamento SAT desbloqueado com sucesso.", Observacao = "Confirmação de desbloqueio do SAT" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "17001", Mensagem = "Código de ativação inválido.", Observacao = "Verificar o código e tentar mais uma vez." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "17002", Mensagem = "SAT bloqueado pelo contribuinte.Verifique configurações na SEFAZ", Observacao = "Não foi possível desbloquear o Equipamento SAT.O contribuinte não configurou o Equipamento SAT para desbloqueio na retaguarda" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "17003", Mensagem = "SAT bloqueado pela SEFAZ", Observacao = "Não foi possível desbloquear o Equipamento SAT." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "17004", Mensagem = "Erro de comunicação com a SEFAZ", Observacao = "Não foi possível desbloquear o Equipamento SAT." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "17098", Mensagem = "SAT em processamento. Tente novamente.", Observacao = "Em casos onde o SAT estiver processando outra função" });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "17099", Mensagem = "Erro desconhecido", Observacao = "Informar o administrador." });
            // Group 18 covers changing the activation code; 18002 is for a wrong emergency code,
            // distinct from the current-code error 18001.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "18000", Mensagem = "Código de ativação alterado com sucesso.", Observacao = "Confirmação de troca do código de ativação." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "18001", Mensagem = "Código de ativação inválido.", Observacao = "Verificar o código atual e tentar mais uma vez." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "18002", Mensagem = "Código de ativação de emergência Incorreto.", Observacao = "Não foi possível alterar o código de ativação." });
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "18098", Mensagem = "SAT em processamento. Tente novamente.", Observacao = "Em casos onde o SAT estiver processando outra função" });
            // This is the last entry; no code outside groups 04 to 18 is present, so any other
            // prefix finds nothing.
            _lista.Add(new IdentificacaoFluxoInformacao { CodigoRetorno = "18099", Mensagem = "Erro desconhecido", Observacao = "Informar o administrador." });
        }

        /// <summary>
        /// Returns the first entry whose code equals the argument, or null when there is none.
        /// </summary>
        public static IdentificacaoFluxoInformacao ObterRetorno(string codigoRetorno)
        {
            // The match is an exact string comparison, so "4000" without its leading zero, or a
            // code with spaces, does not find "04000". An empty list (before PreencheLista) or a
            // null argument also gives null. Calling PreencheLista twice appends every entry
            // again, but FirstOrDefault still returns the first copy.
            return _lista.FirstOrDefault(x => x.CodigoRetorno == codigoRetorno);
        }
    }
}
