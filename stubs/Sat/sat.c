/*
 * Stand-in for the SAT device's vendor library (the fiscal equipment that emits CF-e), which
 * cannot be had here. It answers the calls that QuateTor.Infra.Xml.XmlSat makes, computing each
 * reply from its input as the device would: an emitted CF-e built from the sale's own XML (items,
 * totals, a 44-digit key with its check digit and a sequential number), the cancellation of the
 * last CF-e, blocking and unblocking by the taxpayer, the operational status (the device's code:
 * 0 unblocked, 2 blocked by the taxpayer; with its clock) and session queries. Replies are the device's
 * pipe-separated text. The CF-e counter and the block are kept in the file named by SAT_ESTADO
 * (default: .sat-estado in the home folder). It also answers kernel32's
 * SetDllDirectory, which the callers make before each call.
 * What a real device takes from its activation (the issuer's name, address and tax regime) is
 * read from the file named by SAT_ATIVACAO, one line "xNome|xFant|xLgr|nro|xCpl|xBairro|xMun|CEP|
 * cRegTrib"; without it those elements are empty.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

static char resposta[1 << 20];
static char ultimaVenda[1 << 20];
static int sessaoUltimaVenda = -1;
static char chaveUltima[45];
static char valorUltimo[32];
static char documentoUltimo[32];

static const char *b64 = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

static void base64(const char *in, char *out)
{
    size_t n = strlen(in), i, j = 0;
    for (i = 0; i < n; i += 3) {
        unsigned v = (unsigned char)in[i] << 16;
        if (i + 1 < n) v |= (unsigned char)in[i + 1] << 8;
        if (i + 2 < n) v |= (unsigned char)in[i + 2];
        out[j++] = b64[(v >> 18) & 63];
        out[j++] = b64[(v >> 12) & 63];
        out[j++] = i + 1 < n ? b64[(v >> 6) & 63] : '=';
        out[j++] = i + 2 < n ? b64[v & 63] : '=';
    }
    out[j] = 0;
}

/* Copies the text of the first <tag> after position inicio into dest; returns a pointer past it. */
static const char *tag(const char *inicio, const char *nome, char *dest, size_t max)
{
    char abre[64], fecha[64];
    const char *a, *b;
    snprintf(abre, sizeof abre, "<%s>", nome);
    snprintf(fecha, sizeof fecha, "</%s>", nome);
    dest[0] = 0;
    if (!inicio || !(a = strstr(inicio, abre))) return NULL;
    a += strlen(abre);
    if (!(b = strstr(a, fecha))) return NULL;
    snprintf(dest, max, "%.*s", (int)(b - a), a);
    return b + strlen(fecha);
}

static long centavos(const char *valor, int casas)
{
    double v = atof(valor);
    double f = 1;
    while (casas-- > 0) f *= 10;
    return (long)(v * f + (v < 0 ? -0.5 : 0.5));
}

/* The state file SAT_ESTADO (default ~/.sat-estado) keeps "number blocked": the last CF-e number
   and 1 while the taxpayer has blocked the device. */
static const char *arquivoEstado(char *caminho, size_t tamanho)
{
    const char *estado = getenv("SAT_ESTADO");
    if (estado) return estado;
    snprintf(caminho, tamanho, "%s/.sat-estado", getenv("HOME") ? getenv("HOME") : "/tmp");
    return caminho;
}

static void lerEstado(int *numero, int *bloqueado)
{
    char caminho[512];
    FILE *f;
    *numero = 0;
    *bloqueado = 0;
    if ((f = fopen(arquivoEstado(caminho, sizeof caminho), "r"))) {
        if (fscanf(f, "%d %d", numero, bloqueado) < 1) *numero = 0;
        fclose(f);
    }
}

static void gravarEstado(int numero, int bloqueado)
{
    char caminho[512];
    FILE *f;
    if ((f = fopen(arquivoEstado(caminho, sizeof caminho), "w"))) { fprintf(f, "%d %d\n", numero, bloqueado); fclose(f); }
}

static int proximoNumero(void)
{
    int numero, bloqueado;
    lerEstado(&numero, &bloqueado);
    numero = numero % 999999 + 1;
    gravarEstado(numero, bloqueado);
    return numero;
}

/* The issuer's data of the activation file, or empty fields. */
static void lerAtivacao(char campos[9][128])
{
    char caminho[512], linha[1200], *p = linha;
    const char *arquivo = getenv("SAT_ATIVACAO");
    FILE *f;
    int i;
    for (i = 0; i < 9; i++) campos[i][0] = 0;
    if (!arquivo) {
        snprintf(caminho, sizeof caminho, "%s/.sat-ativacao", getenv("HOME") ? getenv("HOME") : "/tmp");
        arquivo = caminho;
    }
    if (!(f = fopen(arquivo, "r"))) return;
    if (fgets(linha, sizeof linha, f))
        for (i = 0; i < 9 && p; i++) {
            char *fim = strpbrk(p, "|\r\n");
            snprintf(campos[i], 128, "%.*s", fim ? (int)(fim - p) : (int)strlen(p), p);
            p = fim && *fim == '|' ? fim + 1 : NULL;
        }
    fclose(f);
}

/* Module 11 check digit of the first 43 digits, weights 2 to 9 from the right. */
static int digito(const char *chave)
{
    int soma = 0, peso = 2, i, resto;
    for (i = 42; i >= 0; i--) { soma += (chave[i] - '0') * peso; peso = peso == 9 ? 2 : peso + 1; }
    resto = soma % 11;
    return resto < 2 ? 0 : 11 - resto;
}

static void agora(char *data, char *hora, char *carimbo)
{
    time_t t = time(NULL);
    struct tm *tm = localtime(&t);
    strftime(data, 9, "%Y%m%d", tm);
    strftime(hora, 7, "%H%M%S", tm);
    strftime(carimbo, 15, "%Y%m%d%H%M%S", tm);
}

static void somenteDigitos(const char *in, char *out, size_t max)
{
    size_t j = 0;
    for (; *in && j + 1 < max; in++) if (*in >= '0' && *in <= '9') out[j++] = *in;
    out[j] = 0;
}

char *EnviarDadosVenda(int sessao, const char *codigoAtivacao, const char *xml)
{
    static char cfe[1 << 19], codificado[1 << 20];
    char cnpj[32], sign[400], caixa[16], dest[64], data[9], hora[7], carimbo[15], chave[45], numero[7], cnf[7];
    char buf[256], det[1 << 16], item[512];
    const char *p, *fimDet;
    char *o = cfe;
    long vProd = 0, vDesc = 0, vOutro = 0, vItens = 0, descSub = 0, acresSub = 0, lei = 0, total = 0;
    int n = proximoNumero(), i;
    (void)codigoAtivacao;

    if (!xml || !strstr(xml, "<infCFe")) {
        snprintf(resposta, sizeof resposta, "%d|06001|1999|Erro na estrutura do XML.||", sessao);
        return resposta;
    }
    p = strstr(xml, "<ide>");
    tag(p, "CNPJ", buf, sizeof buf);
    tag(p, "signAC", sign, sizeof sign);
    tag(p, "numeroCaixa", caixa, sizeof caixa);
    tag(strstr(xml, "<emit>"), "CNPJ", cnpj, sizeof cnpj);
    dest[0] = 0;
    if (strstr(xml, "<dest>") && !tag(strstr(xml, "<dest>"), "CPF", dest, sizeof dest))
        tag(strstr(xml, "<dest>"), "CNPJ", dest, sizeof dest);
    agora(data, hora, carimbo);
    snprintf(numero, sizeof numero, "%06d", n);
    snprintf(cnf, sizeof cnf, "%06d", (n * 7919 + 13) % 1000000 % 999999);
    snprintf(chave, sizeof chave, "35%.4s%014lld59900000001%s%s0", data + 2, atoll(cnpj), numero, cnf);
    chave[43] = '0' + digito(chave);

    o += sprintf(o, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><CFe><infCFe Id=\"CFe%s\" versao=\"0.07\" versaoDadosEnt=\"0.07\" versaoSB=\"010000\">", chave);
    o += sprintf(o, "<ide><cUF>35</cUF><cNF>%s</cNF><mod>59</mod><nserieSAT>900000001</nserieSAT><nCFe>%s</nCFe><dEmi>%s</dEmi><hEmi>%s</hEmi><cDV>%c</cDV><tpAmb>2</tpAmb>",
                 cnf, numero, data, hora, chave[43]);
    o += sprintf(o, "<CNPJ>%s</CNPJ><signAC>%s</signAC><assinaturaQRCODE>%s</assinaturaQRCODE><numeroCaixa>%s</numeroCaixa></ide>", buf, sign, chave, caixa);

    /* emit: as sent, with what the activation gives */
    p = strstr(xml, "<emit>");
    fimDet = strstr(xml, "<det ");
    if (p && fimDet) {
        char at[9][128];
        const char *fimEmit = strstr(p, "</emit>");
        lerAtivacao(at);
        o += sprintf(o, "<emit><CNPJ>%s</CNPJ><xNome>%s</xNome><xFant>%s</xFant><enderEmit><xLgr>%s</xLgr><nro>%s</nro><xCpl>%s</xCpl><xBairro>%s</xBairro><xMun>%s</xMun><CEP>%s</CEP></enderEmit>",
                     cnpj, at[0], at[1], at[2], at[3], at[4], at[5], at[6], at[7]);
        i = (int)(strstr(p, "</CNPJ>") - p) + 7;
        memcpy(o, p + i, fimEmit - p - i); o += fimEmit - p - i;
        o += sprintf(o, "<cRegTrib>%s</cRegTrib></emit>", at[8]);
        fimEmit += 7;
        memcpy(o, fimEmit, fimDet - fimEmit); o += fimDet - fimEmit;
    }

    /* each det: the product as sent plus vProd and vItem */
    for (p = strstr(xml, "<det "); p; p = strstr(fimDet, "<det ")) {
        char q[32], vu[32], d[32], out[32], regra[8];
        const char *fimProd;
        long bruto, valorItem;
        fimDet = strstr(p, "</det>");
        if (!fimDet) break;
        fimDet += 6;
        snprintf(det, sizeof det, "%.*s", (int)(fimDet - p), p);
        tag(det, "qCom", q, sizeof q);
        tag(det, "vUnCom", vu, sizeof vu);
        tag(det, "vDesc", d, sizeof d);
        tag(det, "vOutro", out, sizeof out);
        tag(det, "indRegra", regra, sizeof regra);
        {
            double b = atof(q) * atof(vu) * 100;
            bruto = regra[0] == 'T' ? (long)b : (long)(b + 0.5);
        }
        valorItem = bruto - centavos(d, 2) + centavos(out, 2);
        vProd += bruto; vDesc += centavos(d, 2); vOutro += centavos(out, 2); vItens += valorItem;
        {
            char vi[32];
            if (tag(det, "vItem12741", vi, sizeof vi)) lei += centavos(vi, 2);
        }
        fimProd = strstr(det, "</prod>");
        i = (int)(strstr(det, "<indRegra>") ? strstr(det, "<indRegra>") - det : fimProd - det);
        memcpy(o, det, i); o += i;
        snprintf(item, sizeof item, "<vProd>%ld.%02ld</vProd>", bruto / 100, bruto % 100);
        o += sprintf(o, "%s", item);
        memcpy(o, det + i, fimProd - det - i); o += fimProd - det - i;
        o += sprintf(o, "<vItem>%ld.%02ld</vItem>", valorItem / 100, valorItem % 100);
        o += sprintf(o, "%s", fimProd);
    }

    p = strstr(xml, "<DescAcrEntr>");
    if (p) { tag(p, "vDescSubtot", buf, sizeof buf); descSub = centavos(buf, 2); tag(p, "vAcresSubtot", buf, sizeof buf); acresSub = centavos(buf, 2); }
    if (!lei && tag(strstr(xml, "<total"), "vCFeLei12741", buf, sizeof buf)) lei = centavos(buf, 2);
    {
        long vCFe = vItens - descSub + acresSub;
        o += sprintf(o, "<total><ICMSTot><vICMS>0.00</vICMS><vProd>%ld.%02ld</vProd><vDesc>%ld.%02ld</vDesc><vPIS>0.00</vPIS><vCOFINS>0.00</vCOFINS><vPISST>0.00</vPISST><vCOFINSST>0.00</vCOFINSST><vOutro>%ld.%02ld</vOutro></ICMSTot>",
                     vProd / 100, vProd % 100, vDesc / 100, vDesc % 100, vOutro / 100, vOutro % 100);
        o += sprintf(o, "<vCFe>%ld.%02ld</vCFe>", vCFe / 100, vCFe % 100);
        if (p) o += sprintf(o, "<DescAcrEntr><vDescSubtot>%ld.%02ld</vDescSubtot><vAcresSubtot>%ld.%02ld</vAcresSubtot></DescAcrEntr>", descSub / 100, descSub % 100, acresSub / 100, acresSub % 100);
        o += sprintf(o, "<vCFeLei12741>%ld.%02ld</vCFeLei12741></total>", lei / 100, lei % 100);
        snprintf(valorUltimo, sizeof valorUltimo, "%ld.%02ld", vCFe / 100, vCFe % 100);
        total = vCFe;
    }

    /* payments as sent with the change the device works out (what they exceed the total by),
       then the additional information as sent */
    p = strstr(xml, "<pgto>");
    if (p) {
        const char *fimPgto = strstr(p, "</pgto>"), *f = strstr(xml, "</infCFe>"), *q = p;
        long pago = 0, troco;
        while ((q = tag(q, "vMP", buf, sizeof buf)) && q <= fimPgto) pago += centavos(buf, 2);
        troco = pago - total > 0 ? pago - total : 0;
        memcpy(o, p, fimPgto - p); o += fimPgto - p;
        o += sprintf(o, "<vTroco>%ld.%02ld</vTroco>", troco / 100, troco % 100);
        memcpy(o, fimPgto, f - fimPgto); o += f - fimPgto;
    }
    o += sprintf(o, "</infCFe></CFe>");
    *o = 0;

    base64(cfe, codificado);
    memcpy(chaveUltima, chave, 45);
    snprintf(documentoUltimo, sizeof documentoUltimo, "%s", dest);
    snprintf(resposta, sizeof resposta, "%d|06000|0000|Emitido com sucesso + conteudo notas.|||%s|%s|CFe%s|%s|%s|%s",
             sessao, codificado, carimbo, chave, valorUltimo, dest, chave);
    snprintf(ultimaVenda, sizeof ultimaVenda, "%s", resposta);
    sessaoUltimaVenda = sessao;
    return resposta;
}

char *CancelarUltimaVenda(int sessao, const char *codigoAtivacao, const char *chave, const char *xml)
{
    static char cfe[1 << 16], codificado[1 << 17];
    char digitos[128], original[45], data[9], hora[7], carimbo[15], novaChave[45], numero[7], cnpj[32], buf[400], caixa[16];
    const char *p;
    (void)codigoAtivacao;

    /* The key is taken as the device gives it, "CFe" and the 44 digits, here and in chCanc. */
    somenteDigitos(chave ? chave : "", digitos, sizeof digitos);
    snprintf(buf, sizeof buf, "chCanc=\"CFe%s\"", digitos);
    if (strncmp(chave ? chave : "", "CFe", 3) != 0 || strlen(chave) != 47 || strlen(digitos) != 44 || !xml || !strstr(xml, "<CFeCanc>") || !strstr(xml, buf)) {
        snprintf(resposta, sizeof resposta, "%d|07001|1999|Erro na estrutura do XML de cancelamento.||", sessao);
        return resposta;
    }
    memcpy(original, digitos, 45);
    if (chaveUltima[0] && strcmp(original, chaveUltima) != 0) {
        snprintf(resposta, sizeof resposta, "%d|07007|1412|Chave de acesso nao corresponde ao ultimo CF-e emitido.||", sessao);
        return resposta;
    }
    agora(data, hora, carimbo);
    snprintf(numero, sizeof numero, "%06d", proximoNumero());
    memcpy(cnpj, original + 6, 14); cnpj[14] = 0;
    snprintf(novaChave, sizeof novaChave, "35%.4s%s59900000001%s%.6s0", data + 2, cnpj, numero, original + 37);
    novaChave[43] = '0' + digito(novaChave);
    p = strstr(xml, "<ide>");
    tag(p, "signAC", buf, sizeof buf);
    tag(p, "numeroCaixa", caixa, sizeof caixa);
    snprintf(cfe, sizeof cfe,
             "<?xml version=\"1.0\" encoding=\"UTF-8\"?><CFeCanc><infCFe Id=\"CFe%s\" chCanc=\"CFe%s\" versao=\"0.07\">"
             "<ide><cUF>35</cUF><cNF>%.6s</cNF><mod>59</mod><nserieSAT>900000001</nserieSAT><nCFe>%s</nCFe><dEmi>%s</dEmi><hEmi>%s</hEmi><cDV>%c</cDV>"
             "<CNPJ>%s</CNPJ><signAC>%s</signAC><assinaturaQRCODE>%s</assinaturaQRCODE><numeroCaixa>%s</numeroCaixa></ide>"
             "<emit><CNPJ>%s</CNPJ></emit><dest/><total><vCFe>%s</vCFe></total></infCFe></CFeCanc>",
             novaChave, original, original + 37, numero, data, hora, novaChave[43],
             cnpj, buf, novaChave, caixa, cnpj, valorUltimo[0] ? valorUltimo : "0.00");
    base64(cfe, codificado);
    snprintf(resposta, sizeof resposta, "%d|07000|0000|Cupom cancelado com sucesso + conteudo CF-eSAT cancelado.|||%s|%s|CFe%s|%s|%s|%s",
             sessao, codificado, carimbo, novaChave, valorUltimo[0] ? valorUltimo : "0.00", documentoUltimo, novaChave);
    chaveUltima[0] = 0;
    return resposta;
}

char *ConsultarSAT(int sessao)
{
    snprintf(resposta, sizeof resposta, "%d|08000|SAT em operacao|0000|", sessao);
    return resposta;
}

char *ConsultarStatusOperacional(int sessao, const char *codigoAtivacao)
{
    char data[9], hora[7], carimbo[15];
    int numero, bloqueado;
    (void)codigoAtivacao;
    agora(data, hora, carimbo);
    lerEstado(&numero, &bloqueado);
    snprintf(resposta, sizeof resposta,
             "%d|10000|Resposta com Sucesso.|0000||900000001|DHCP|127.0.0.1|00:00:00:00:00:00|255.0.0.0|127.0.0.1|127.0.0.1|127.0.0.1|CONECTADO|ALTO|4 GB|1 MB|%s|01.00.00|0.07|%s|%s|%s|%s|%s|20240101000000|20291231000000|%s",
             sessao, carimbo, chaveUltima[0] ? chaveUltima : "", chaveUltima[0] ? chaveUltima : "", chaveUltima[0] ? chaveUltima : "", carimbo, carimbo, bloqueado ? "2" : "0");
    return resposta;
}

char *ConsultarNumeroSessao(int sessao, const char *codigoAtivacao, int sessaoConsultada)
{
    (void)codigoAtivacao;
    if (sessaoConsultada == sessaoUltimaVenda)
        return ultimaVenda;
    snprintf(resposta, sizeof resposta, "%d|11003|Sessao nao existe.|0000||", sessao);
    return resposta;
}

char *BloquearSAT(int sessao, const char *codigoAtivacao)
{
    int numero, bloqueado;
    (void)codigoAtivacao;
    lerEstado(&numero, &bloqueado);
    gravarEstado(numero, 1);
    snprintf(resposta, sizeof resposta, "%d|16000|Equipamento SAT bloqueado com sucesso.|0000|", sessao);
    return resposta;
}

char *DesbloquearSAT(int sessao, const char *codigoAtivacao)
{
    int numero, bloqueado;
    (void)codigoAtivacao;
    lerEstado(&numero, &bloqueado);
    gravarEstado(numero, 0);
    snprintf(resposta, sizeof resposta, "%d|17000|Equipamento SAT desbloqueado com sucesso.|0000|", sessao);
    return resposta;
}

char *AtualizarSoftwareSAT(int sessao, const char *codigoAtivacao)
{
    (void)codigoAtivacao;
    snprintf(resposta, sizeof resposta, "%d|14000|Software Atualizado com Sucesso.|0000|", sessao);
    return resposta;
}

int SetDllDirectory(const char *diretorio)
{
    (void)diretorio;
    return 1;
}
