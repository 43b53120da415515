/* Stand-in for Windows' wininet.dll, built into libwininet.so: only the connection check. */
#include <ifaddrs.h>
#include <net/if.h>
#include <string.h>

/* Returns 1 and writes the name of the first interface that is up and not loopback, else 0. */
int InternetGetConnectedStateEx(int *flags, char *name, int nameLen, int reserved)
{
	struct ifaddrs *list, *i;
	int found = 0;
	if (flags)
		*flags = 0;
	if (getifaddrs(&list) != 0)
		return 0;
	for (i = list; i; i = i->ifa_next)
		if ((i->ifa_flags & IFF_UP) && !(i->ifa_flags & IFF_LOOPBACK)) {
			if (name && nameLen > 0) {
				strncpy(name, i->ifa_name, nameLen - 1);
				name[nameLen - 1] = 0;
			}
			found = 1;
			break;
		}
	freeifaddrs(list);
	return found;
}
