/*
 * Stand-in for the Windows print spooler (winspool.drv) as RawPrinterHelper uses it: a thermal
 * printer cannot be had here, so each printer is a file. Opening printer NAME opens
 * NAME.prn in the folder given by IMPRESSORA_PASTA (default: the current folder), and every
 * document written to it is appended to that file byte for byte.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

int OpenPrinterA(const char *nome, void **impressora, void *padrao)
{
    char caminho[1024];
    const char *pasta = getenv("IMPRESSORA_PASTA");
    FILE *arquivo;
    (void)padrao;
    snprintf(caminho, sizeof caminho, "%s%s%s.prn", pasta ? pasta : "", pasta ? "/" : "", nome ? nome : "impressora");
    arquivo = fopen(caminho, "ab");
    *impressora = arquivo;
    return arquivo != NULL;
}

int ClosePrinter(void *impressora)
{
    return impressora && fclose((FILE *)impressora) == 0;
}

int StartDocPrinterA(void *impressora, int nivel, void *documento)
{
    (void)nivel; (void)documento;
    return impressora != NULL;
}

int EndDocPrinter(void *impressora) { return impressora != NULL; }
int StartPagePrinter(void *impressora) { return impressora != NULL; }
int EndPagePrinter(void *impressora) { return fflush((FILE *)impressora) == 0; }

int WritePrinter(void *impressora, const void *dados, int quantidade, int *escritos)
{
    *escritos = (int)fwrite(dados, 1, (size_t)quantidade, (FILE *)impressora);
    return *escritos == quantidade;
}
