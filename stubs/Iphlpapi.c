/*
 * Stand-in for Windows' Iphlpapi.dll SendARP, which SearchIP calls for each board's MAC. Built
 * as libIphlpapi.so beside ScreenControl.exe. Looks the IPv4 address up in the kernel's ARP
 * table, /proc/net/arp, and stores the six bytes in MAC order at *mac, the way Windows fills the
 * buffer. With no complete entry it returns ERROR_BAD_NET_NAME and leaves the MAC at 0.
 */
#include <arpa/inet.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

#define NO_ERROR 0
#define ERROR_BAD_NET_NAME 67

int SendARP(uint32_t dest, uint32_t src, uint64_t *mac, uint32_t *len)
{
    char line[256], ip[64], hw[64];
    unsigned int flags, b[6];
    struct in_addr addr;
    int i, rc = ERROR_BAD_NET_NAME;
    FILE *f = fopen("/proc/net/arp", "r");
    (void)src;
    addr.s_addr = dest;
    *mac = 0;
    if (!f)
        return rc;
    while (rc != NO_ERROR && fgets(line, sizeof line, f)) {
        if (sscanf(line, "%63s %*s %x %63s", ip, &flags, hw) == 3 && (flags & 0x2)
            && strcmp(ip, inet_ntoa(addr)) == 0
            && sscanf(hw, "%x:%x:%x:%x:%x:%x", &b[0], &b[1], &b[2], &b[3], &b[4], &b[5]) == 6) {
            for (i = 0; i < 6; i++)
                ((unsigned char *)mac)[i] = (unsigned char)b[i];
            *len = 6;
            rc = NO_ERROR;
        }
    }
    fclose(f);
    return rc;
}
