#!/bin/bash
# Starts the AppLock manager on the stand-in device (stubs/): builds if needed, lays out the
# device's folders and a working copy of its registry (run/registry), and runs bin/AppLock.exe
# under Mono from run/ (under Xvfb when there is no $DISPLAY). Settings are kept under run/.
#
# The device is chosen by environment variables (default: a CE 6.0 CP55):
#   APPLOCK_OS_VERSION   OS version: 6.0 CE 6.0 (default), 5.0 CE 5.0, 7.0 CE 7.0, 5.1 WM 6.1, 5.2 WM 6.5
#   APPLOCK_WM_PLATFORM  model string on WM (CP5530 = CP55WM, default; CP6002 = CP60WM; CP3099 = CP30)
#   APPLOCK_HARDWARE     model on CE, registry HARDWARE (CP5530 = CP55, default; CP6002 = CP60CE)
#   APPLOCK_DEVICE_ID    registry DeviceIdentifier (default 5530-0000; 9305-0000 = CPT9300CE
#                        when APPLOCK_HARDWARE names no CE model)
#   APPLOCK_SERIAL       serial number (default CP55300001234)
#   APPLOCK_DEVCFG       device configuration, at least 2 characters (default CP553030)
#   APPLOCK_BATTERY      battery level in percent (default 80)
#   APPLOCK_SCREEN       Xvfb screen size (default 480x640, VGA; 240x320 is QVGA)
# e.g. a CP55WM:  APPLOCK_OS_VERSION=5.2 APPLOCK_WM_PLATFORM=CP5530 ./run.sh
set -e
cd "$(dirname "$0")"
ROOT=$PWD

# Build when there is no build yet or a source changed since the last one (bin/.built).
if [ ! -f bin/.built ] || [ -n "$(find src stubs AppLock.csproj App.config -newer bin/.built -not -path '*/bin/*' -not -path '*/obj/*' | head -1)" ]; then
    dotnet build AppLock.csproj -nologo -v q
    touch bin/.built
fi

. stubs/device.sh run
cd run
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a -s "-screen 0 ${APPLOCK_SCREEN:-480x640}x24" mono "$ROOT/bin/AppLock.exe" "$@"
fi
exec mono "$ROOT/bin/AppLock.exe" "$@"
