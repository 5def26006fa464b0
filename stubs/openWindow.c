/* Stand-in for the page on this machine: Link's openWindow plugin prints the URL it would open. */
#include <stdio.h>

void openWindow(const char *url)
{
	printf("openWindow %s\n", url);
	fflush(stdout);
}
