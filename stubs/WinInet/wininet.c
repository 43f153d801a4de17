/*
 * Stand-in for Windows' wininet.dll as the programs call it: InternetGetConnectedState reports a
 * connection when the machine has a default route (read from /proc/net/route), with the LAN flag.
 */
#include <stdio.h>
#include <string.h>

int InternetGetConnectedState(int *flags, int reservado)
{
    char linha[256], interface[64];
    unsigned long destino;
    int conectado = 0;
    FILE *rotas = fopen("/proc/net/route", "r");
    (void)reservado;
    if (rotas) {
        while (fgets(linha, sizeof linha, rotas))
            if (sscanf(linha, "%63s %lx", interface, &destino) == 2 && destino == 0 && strcmp(interface, "lo") != 0)
                conectado = 1;
        fclose(rotas);
    }
    *flags = conectado ? 0x02 : 0;
    return conectado;
}
