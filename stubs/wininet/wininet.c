/* Stand-in for wininet.dll's InternetGetConnectedState, built as libwininet.so beside
   PrileLin.exe: connected while a network interface other than loopback is up. */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

int InternetGetConnectedState(int *description, int reserved)
{
    struct ifaddrs *addresses, *address;
    int connected = 0;
    *description = 0;
    if (getifaddrs(&addresses) != 0)
        return 0;
    for (address = addresses; address != NULL; address = address->ifa_next)
        if ((address->ifa_flags & IFF_UP) && !(address->ifa_flags & IFF_LOOPBACK))
            connected = 1;
    freeifaddrs(addresses);
    return connected;
}
