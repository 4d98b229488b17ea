/*
 * Stand-in for P05.dll, the driver of the Toledo 8217 scale (a device), for running
 * LeitorBalancaX86.exe under Mono. Built as libP05.so beside the exe, which Mono loads for
 * [DllImport("P05.dll")]. It speaks to the scale over the serial port named by the COM number:
 * COMn is the device in the environment variable P05_COMn if set (a pseudo-terminal can stand
 * for the scale there), otherwise /dev/ttyS(n-1).
 * The scale is asked with ENQ (0x05) and answers STX (0x02), the weight's digits, ETX (0x03);
 * the digits are written as they come to PESO.TXT in the folder the caller names.
 */
#include <fcntl.h>
#include <poll.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

static int fd = -1;

/* rate: 0..3 = 2400, 4800, 9600, 19200 baud; databit: 0 = 7 bits, otherwise 8;
 * paridade: 0 = none, 1 = odd, 2 = even. Returns 1 when the port is open. */
int AbrePorta(int porta, int rate, int databit, int paridade)
{
    static const speed_t velocidades[] = { B2400, B4800, B9600, B19200 };
    char variavel[32], caminho[64];
    const char *dispositivo;
    struct termios t;

    snprintf(variavel, sizeof variavel, "P05_COM%d", porta);
    dispositivo = getenv(variavel);
    if (dispositivo == NULL || *dispositivo == '\0') {
        snprintf(caminho, sizeof caminho, "/dev/ttyS%d", porta - 1);
        dispositivo = caminho;
    }

    if (fd >= 0)
        close(fd);
    fd = open(dispositivo, O_RDWR | O_NOCTTY);
    if (fd < 0)
        return 0;
    if (tcgetattr(fd, &t) != 0) {
        close(fd);
        fd = -1;
        return 0;
    }
    cfmakeraw(&t);
    cfsetispeed(&t, velocidades[rate >= 0 && rate < 4 ? rate : 0]);
    cfsetospeed(&t, velocidades[rate >= 0 && rate < 4 ? rate : 0]);
    t.c_cflag &= ~(CSIZE | PARENB | PARODD);
    t.c_cflag |= (databit == 0 ? CS7 : CS8) | CLOCAL | CREAD;
    if (paridade == 1)
        t.c_cflag |= PARENB | PARODD;
    else if (paridade == 2)
        t.c_cflag |= PARENB;
    t.c_cc[VMIN] = 0;
    t.c_cc[VTIME] = 0;
    tcsetattr(fd, TCSANOW, &t);
    return 1;
}

int FechaPorta(int porta)
{
    if (fd >= 0)
        close(fd);
    fd = -1;
    return 1;
}

/* Asks the open port's scale for its weight once, waiting up to a second for the answer.
 * Writes the digits to localArquivo/PESO.TXT (opcaoEscrita 0, the only one the callers use;
 * peso is not written to) and returns 1; returns 0 when no whole answer came. */
int PegaPeso(int opcaoEscrita, const char *peso, const char *localArquivo)
{
    unsigned char resposta[64], enq = 0x05;
    unsigned char *inicio, *fim;
    size_t lidos = 0;
    struct pollfd espera;
    char arquivo[4096];
    FILE *saida;

    if (fd < 0)
        return 0;
    tcflush(fd, TCIFLUSH);
    if (write(fd, &enq, 1) != 1)
        return 0;

    espera.fd = fd;
    espera.events = POLLIN;
    while (lidos < sizeof resposta && poll(&espera, 1, 1000) > 0) {
        ssize_t n = read(fd, resposta + lidos, sizeof resposta - lidos);
        if (n <= 0)
            break;
        lidos += n;
        inicio = memchr(resposta, 0x02, lidos);
        if (inicio != NULL && memchr(inicio, 0x03, lidos - (inicio - resposta)) != NULL)
            break;
    }

    inicio = memchr(resposta, 0x02, lidos);
    if (inicio == NULL)
        return 0;
    inicio++;
    fim = memchr(inicio, 0x03, lidos - (inicio - resposta));
    if (fim == NULL || fim == inicio)
        return 0;
    for (unsigned char *c = inicio; c < fim; c++)
        if (*c < '0' || *c > '9')
            return 0;

    snprintf(arquivo, sizeof arquivo, "%s/PESO.TXT", localArquivo);
    saida = fopen(arquivo, "w");
    if (saida == NULL)
        return 0;
    fwrite(inicio, 1, fim - inicio, saida);
    fclose(saida);
    return 1;
}
