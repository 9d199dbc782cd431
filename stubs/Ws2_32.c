/*
 * Stand-in for Windows' Ws2_32.dll inet_addr, which SearchIP calls before SendARP. Built as
 * libWs2_32.so beside ScreenControl.exe. Hands on to the C library, which parses the dotted
 * address into the same network-order value.
 */
#include <arpa/inet.h>

in_addr_t inet_addr(const char *cp)
{
    struct in_addr addr;
    return inet_aton(cp, &addr) ? addr.s_addr : INADDR_NONE;
}
