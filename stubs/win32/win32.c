/*
 * Stand-in for the Windows API calls that the programs make through user32, shell32 and kernel32
 * (mapped here with Mono's dllmap in each program's .config). There is no window manager to ask:
 * FindWindow finds no window and ShowWindow does nothing.
 */
#include <stddef.h>

void *FindWindow(const char *className, const char *windowName) { return NULL; }

int ShowWindow(void *hWnd, unsigned int nCmdShow) { return 0; }

/* shell32: there is no shell to tell about changed shortcuts. */
void SHChangeNotify(int eventId, unsigned int flags, void *item1, void *item2) { }
