/* Stand-in for SystemCE.dll, the system driver of the CE models (CP55, CP60CE). GetSysInfo fills
 * the 320-byte ASCII block (DevCFG at 16, SerialNum at 32) from APPLOCK_DEVCFG and APPLOCK_SERIAL;
 * key pad locks, button assignments and G-sensor rotation keep what is set; the calls that change
 * the device print one line to stderr. */
#include "device.h"

#define D "SystemCE.dll"

static int gsensor_rotate;

int GetSysInfo(unsigned char *info)
{
    memset(info, 0, 320);
    put_field(info + 16, 16, DEVCFG(), 0);
    put_field(info + 32, 16, SERIAL(), 0);
    return 0;
}

void SystemSoftReset(void) { SAY(D ": SystemSoftReset()"); }

int SetKeypadLock(int buttonID, int locked) { return set_keypad_lock(D, buttonID, locked); }
int GetKeypadLock(int buttonID, int *locked) { return get_keypad_lock(buttonID, locked); }

int SetButtonAssignment(int buttonID, int keyCode, const char *buffer) { return set_button_assignment(D, buttonID, keyCode, buffer); }
int GetButtonAssignment(int buttonID, int *keyCode, char *buffer) { return get_button_assignment(buttonID, keyCode, buffer); }

int SetGSensorRotate(int enabled)
{
    SAY(D ": SetGSensorRotate(enabled=%d)", enabled);
    gsensor_rotate = enabled;
    return 0;
}

int GetGSensorRotate(int *enabled)
{
    *enabled = gsensor_rotate;
    return 0;
}
