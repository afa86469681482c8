/*
 * Stand-in for Windows' socket library wsock32.dll, which Linux lacks: inet_addr only, handed on
 * to the C library's inet_aton.
 */
#include <arpa/inet.h>

in_addr_t inet_addr(const char *cp)
{
    struct in_addr address;
    return inet_aton(cp, &address) ? address.s_addr : INADDR_NONE;
}
