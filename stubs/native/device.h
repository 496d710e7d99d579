/* Shared by the native device stand-ins in this folder (not a device DLL itself).
 * The stand-ins read their settings from environment variables and print the calls that would
 * change the device as one line each on stderr. Strings arrive from Mono as UTF-8 char*, a bool
 * as a 4-byte int. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define SAY(...) (fprintf(stderr, __VA_ARGS__), fputc('\n', stderr), fflush(stderr))

static const char *env(const char *name, const char *def)
{
    const char *v = getenv(name);
    return (v && *v) ? v : def;
}

static const char *str(const char *s) { return s ? s : "null"; }

/* Device settings: APPLOCK_OS_VERSION, APPLOCK_WM_PLATFORM, APPLOCK_SERIAL, APPLOCK_DEVCFG,
 * APPLOCK_BATTERY. */
#define OS_VERSION() env("APPLOCK_OS_VERSION", "6.0")
#define WM_PLATFORM() env("APPLOCK_WM_PLATFORM", "CP5530")
#define SERIAL() env("APPLOCK_SERIAL", "CP55300001234")
#define DEVCFG() env("APPLOCK_DEVCFG", "CP553030")
#define BATTERY() atoi(env("APPLOCK_BATTERY", "80"))

/* Writes s into a fixed field of n bytes: ASCII, or UTF-16LE when wide (n counts bytes). */
static void put_field(unsigned char *field, int n, const char *s, int wide)
{
    int i, step = wide ? 2 : 1;
    for (i = 0; s[i] && (i + 1) * step < n; i++)
        field[i * step] = (unsigned char)s[i];
}

/* Key pad lock bits and button assignments the program sets, given back by the Get calls
 * (kept for the life of the process). */
static int keypad_lock_bits;
static int button_key_codes[256];

static int set_keypad_lock(const char *dll, int buttonID, int locked)
{
    SAY("%s: SetKeypadLock(buttonID=%d, locked=%d)", dll, buttonID, locked);
    if (locked) keypad_lock_bits |= buttonID; else keypad_lock_bits &= ~buttonID;
    return 0;
}

static int get_keypad_lock(int buttonID, int *locked)
{
    *locked = (keypad_lock_bits & buttonID) ? 1 : 0;
    return 0;
}

static int set_button_assignment(const char *dll, int buttonID, int keyCode, const char *buffer)
{
    SAY("%s: SetButtonAssignment(buttonID=%d, keyCode=%d, buffer=%s)", dll, buttonID, keyCode, str(buffer));
    if (buttonID < 0 || buttonID >= 256) return -1;
    button_key_codes[buttonID] = keyCode;
    return 0;
}

static int get_button_assignment(int buttonID, int *keyCode, char *buffer)
{
    if (buttonID < 0 || buttonID >= 256) return -1;
    *keyCode = button_key_codes[buttonID];
    if (buffer) buffer[0] = 0;
    return 0;
}
