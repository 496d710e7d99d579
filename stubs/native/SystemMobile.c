/* Stand-in for SystemMobile.dll, the system driver of the Windows Mobile models (CP55WM, CP60WM,
 * TaurusWM, CP30, HummingBird). GetSysInfo fills DevCFG and SerialNum from APPLOCK_DEVCFG and
 * APPLOCK_SERIAL in the layout of the model named by APPLOCK_WM_PLATFORM: the 640-byte UTF-16
 * block of CP30 / HummingBird (DevCFG at 32, SerialNum at 64), else the 320-byte ASCII block
 * (DevCFG at 16, SerialNum at 32). Key pad locks and button assignments keep what is set; the calls
 * that change the device print one line to stderr. */
#include <strings.h>
#include "device.h"

#define D "SystemMobile.dll"

int GetSysInfo(unsigned char *info)
{
    const char *p = WM_PLATFORM();
    if (!strcmp(p, "CP3099") || !strcmp(p, "CP6730") || !strcmp(p, "CP6732") || !strcasecmp(p, "CP673G"))
    {
        memset(info, 0, 640);
        put_field(info + 32, 32, DEVCFG(), 1);
        put_field(info + 64, 32, SERIAL(), 1);
    }
    else
    {
        memset(info, 0, 320);
        put_field(info + 16, 16, DEVCFG(), 0);
        put_field(info + 32, 16, SERIAL(), 0);
    }
    return 0;
}

void SystemSoftReset(void) { SAY(D ": SystemSoftReset()"); }

int SetKeypadLock(int buttonID, int locked) { return set_keypad_lock(D, buttonID, locked); }
int GetKeypadLock(int buttonID, int *locked) { return get_keypad_lock(buttonID, locked); }

int SetButtonAssignment(int buttonID, int keyCode, const char *buffer) { return set_button_assignment(D, buttonID, keyCode, buffer); }
int GetButtonAssignment(int buttonID, int *keyCode, char *buffer) { return get_button_assignment(buttonID, keyCode, buffer); }
