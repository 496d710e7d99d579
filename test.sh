#!/bin/bash
# Builds the program and its tests, then runs the tests under Mono inside Xvfb, on a fresh
# stand-in device (stubs/device.sh, in tests/AppLock.Tests/bin/device). The runner works in the
# tests' own folder, so the settings folder is tests/AppLock.Tests/bin/18137, made anew each run.
set -e -o pipefail
cd "$(dirname "$0")"
ROOT=$PWD
dotnet build tests/AppLock.Tests/AppLock.Tests.csproj -nologo -v q
RUNNER=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
rm -rf tests/AppLock.Tests/bin/device tests/AppLock.Tests/bin/18137
. stubs/device.sh tests/AppLock.Tests/bin/device
cd tests/AppLock.Tests/bin/device
xvfb-run -a -s "-screen 0 480x640x24" mono "$RUNNER" "$ROOT/tests/AppLock.Tests/bin/AppLock.Tests.dll" -parallel none -noshadow "$@" | tee "$ROOT/test-output.log"
# The closing line: N passed, N failed.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$ROOT/test-output.log" | tail -1 |
    { read t e f s; echo "$((t - e - f - s)) passed, $((e + f)) failed, $s skipped"; }
