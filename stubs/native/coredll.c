/* Stand-in for coredll.dll, the Windows CE core library (windows, processes, power, system
 * parameters). No device windows exist here: FindWindow finds none, and the calls that would
 * change the device only print one line to stderr. GetVersionEx reports APPLOCK_OS_VERSION
 * (default 6.0 = CE 6.0; 5.2 = WM 6.5), SystemParametersInfo(260) APPLOCK_WM_PLATFORM and
 * GetSystemPowerStatusEx APPLOCK_BATTERY percent. */
#include "device.h"

#define D "coredll.dll"

typedef struct { int x, y, width, height; } RECTANGLE; /* System.Drawing.Rectangle */

/* Windows */
void *FindWindow(const char *lpClassName, const char *lpWindowName) { return 0; }
void *GetWindow(void *hWnd, int uCmd) { return 0; }
void *GetForegroundWindow(void) { return 0; }
void *GetActiveWindow(void) { return 0; }
unsigned int GetWindowLong(void *hWnd, int nIndex) { return 0; }
unsigned int GetMessagePos(void) { return 0; }

int SetWindowLong(void *hWnd, int nIndex, unsigned long dwNewLong)
{
    SAY(D ": SetWindowLong(hWnd=%p, nIndex=%d, dwNewLong=0x%lx)", hWnd, nIndex, dwNewLong);
    return 0;
}

int ShowWindow(void *hWnd, int nCmdShow)
{
    SAY(D ": ShowWindow(hWnd=%p, nCmdShow=%d)", hWnd, nCmdShow);
    return 1;
}

int EnableWindow(void *hWnd, int bEnable)
{
    SAY(D ": EnableWindow(hWnd=%p, bEnable=%d)", hWnd, bEnable);
    return 1;
}

void SetForegroundWindow(void *hWnd)
{
    SAY(D ": SetForegroundWindow(hWnd=%p)", hWnd);
}

int SetWindowPos(void *hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, unsigned int uFlags)
{
    SAY(D ": SetWindowPos(hWnd=%p, hWndInsertAfter=%d, x=%d, y=%d, cx=%d, cy=%d, uFlags=0x%x)",
        hWnd, hWndInsertAfter, x, y, cx, cy, uFlags);
    return 1;
}

int SendMessage(void *hWnd, unsigned int msg, int wParam, int lParam)
{
    SAY(D ": SendMessage(hWnd=%p, msg=0x%x, wParam=%d, lParam=%d)", hWnd, msg, wParam, lParam);
    return 0;
}

unsigned int RegisterWindowMessage(const char *lpString) { return 0xC000; }

int UnregisterFunc1(int fsModifiers, int id)
{
    SAY(D ": UnregisterFunc1(fsModifiers=%d, id=0x%x)", fsModifiers, id);
    return 1;
}

/* Processes */
typedef struct { void *hProcess, *hThread, *dwProcessId, *dwThreadId; } PROCESS_INFORMATION;

void *CreateProcess(const char *lpApplicationName, const char *lpCommandLine, int a, int b, int c,
                    int flags, int env, int dir, int startup, PROCESS_INFORMATION *pi)
{
    static long next = 0x100;
    SAY(D ": CreateProcess(lpApplicationName=%s, lpCommandLine=%s)", str(lpApplicationName), str(lpCommandLine));
    if (pi) { pi->hProcess = (void *)next++; pi->hThread = (void *)next++; pi->dwProcessId = pi->hProcess; pi->dwThreadId = pi->hThread; }
    return (void *)1;
}

int CloseHandle(void *hObject) { return 1; }

/* Version, system parameters, power */
typedef struct { int dwOSVersionInfoSize, dwMajorVersion, dwMinorVersion, dwBuildNumber, dwPlatformId; } OSVERSIONINFO;

int GetVersionEx(OSVERSIONINFO *info)
{
    sscanf(OS_VERSION(), "%d.%d", &info->dwMajorVersion, &info->dwMinorVersion);
    info->dwPlatformId = 3; /* VER_PLATFORM_WIN32_CE */
    return 1;
}

int SystemParametersInfo(int uiAction, int uiParam, void *pvParam, int fWinIni)
{
    if (uiAction == 260 && pvParam && uiParam > 0) /* the platform type string */
    {
        snprintf((char *)pvParam, uiParam, "%s", WM_PLATFORM());
        return 1;
    }
    if (uiAction == 47 && pvParam) /* SPI_SETWORKAREA */
    {
        RECTANGLE *r = (RECTANGLE *)pvParam;
        SAY(D ": SystemParametersInfo(SPI_SETWORKAREA, %d, {x=%d, y=%d, width=%d, height=%d}, %d)",
            uiParam, r->x, r->y, r->width, r->height, fWinIni);
        return 1;
    }
    return 0;
}

unsigned int GetSystemPowerStatusEx(unsigned char *status, int fUpdate)
{
    status[2] = (unsigned char)BATTERY(); /* BatteryLifePercent */
    return 1;
}

int KernelIoControl(unsigned int code, void *in, int inSize, void *out, int outSize, int *returned)
{
    return 0;
}

/* Icons and resources: the stand-in has none. */
void *SHGetFileInfo(const char *pszPath, unsigned int attrs, void *psfi, unsigned int cb, unsigned int flags) { return 0; }
void *LoadLibrary(const char *lpLibFileName) { return 0; }
int FreeLibrary(void *hModule) { return 1; }
void *LoadImage(void *hInstance, int uID, int type, int width, int height, int load) { return 0; }
int DestroyIcon(void *hIcon) { return 1; }
