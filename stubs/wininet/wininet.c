/* Stand-in for Windows' wininet.dll: only InternetGetConnectedState, which Program.Main calls.
   Built with gcc into libwininet.so beside BrameTro.exe. TRUE when a network interface other
   than loopback is up, else FALSE. */
#include <ifaddrs.h>
#include <net/if.h>

int InternetGetConnectedState(int description, int reserved)
{
    struct ifaddrs *list, *i;
    int connected = 0;
    if (getifaddrs(&list) != 0)
        return 0;
    for (i = list; i != 0; i = i->ifa_next)
        if ((i->ifa_flags & IFF_UP) && !(i->ifa_flags & IFF_LOOPBACK))
            connected = 1;
    freeifaddrs(list);
    return connected;
}
