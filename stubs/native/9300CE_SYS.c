/* Stand-in for 9300CE_SYS.dll, the system driver of the CPT9300 (CE). GetSysInfo fills the
 * 108-byte ASCII block (SerialNum at 0, DevCFG at 16) from APPLOCK_SERIAL and APPLOCK_DEVCFG; key
 * pad locks keep what is set; the calls that change the device print one line to stderr. */
#include "device.h"

#define D "9300CE_SYS.dll"

int GetSysInfo(unsigned char *info)
{
    memset(info, 0, 108);
    put_field(info + 0, 16, SERIAL(), 0);
    put_field(info + 16, 16, DEVCFG(), 0);
    return 0;
}

void SystemSoftReset(void) { SAY(D ": SystemSoftReset()"); }

int SetTaskBarAlwaysHide(int enable)
{
    SAY(D ": SetTaskBarAlwaysHide(enable=%d)", enable);
    return 0;
}

int SetKeypadLock(int buttonID, int locked) { return set_keypad_lock(D, buttonID, locked); }
int GetKeypadLock(int buttonID, int *locked) { return get_keypad_lock(buttonID, locked); }

int SetButtonAssignment(int buttonID, int keyCode, const char *buffer) { return set_button_assignment(D, buttonID, keyCode, buffer); }
