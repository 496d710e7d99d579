/* Stand-in for gx.dll, the Windows Mobile game API, whose input calls are imported by ordinal
 * (#3 GXOpenInput, #9 GXCloseInput; App.config maps the ordinals to these names). The calls only
 * print one line to stderr. */
#include "device.h"

short GXOpenInput(void)
{
    SAY("gx.dll: GXOpenInput()");
    return 1;
}

short GXCloseInput(void)
{
    SAY("gx.dll: GXCloseInput()");
    return 1;
}
