/* Stand-in for aygshell.dll, the Windows CE/Mobile shell library (full-screen and soft input
 * panel settings). The calls only print one line to stderr. */
#include "device.h"

#define D "aygshell.dll"

int SHFullScreen(void *hwndRequester, unsigned int dwState)
{
    SAY(D ": SHFullScreen(hwnd=%p, dwState=0x%x)", hwndRequester, dwState);
    return 1;
}

int SHSipPreference(void *hWnd, int st)
{
    SAY(D ": SHSipPreference(hWnd=%p, st=%d)", hWnd, st);
    return 1;
}
