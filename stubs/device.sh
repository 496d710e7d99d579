# Stand-in device (sourced by run.sh and test.sh): lays out the device's folders and a working copy
# of its registry under the folder given as $1, and exports what Mono needs to use them.
# The model comes from the variables listed in run.sh.
DEVICE_DIR=$1
STUBS=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)

# The device registry: a working copy, kept between runs; the model comes from the variables.
mkdir -p "$DEVICE_DIR"
[ -d "$DEVICE_DIR/registry" ] || cp -r "$STUBS/registry" "$DEVICE_DIR/registry"
# Keys added to the stand-in since the working copy was made are added too (values already there
# are kept).
cp -rn "$STUBS/registry/." "$DEVICE_DIR/registry/"
# The start-up programs key (HKLM\Software\Microsoft\Windows\CurrentVersion\Run), empty at first.
mkdir -p "$DEVICE_DIR/registry/LocalMachine/software/microsoft/windows/currentversion/run"
cat > "$DEVICE_DIR/registry/LocalMachine/system/runtime/diagnostics/values.xml" <<XML
<values>
  <value name="HARDWARE" type="string">${APPLOCK_HARDWARE:-CP5530}</value>
  <value name="DeviceIdentifier" type="string">${APPLOCK_DEVICE_ID:-5530-0000}</value>
</values>
XML

# The device folders (MONO_IOMAP maps \Windows\... to /Windows/...) and the programs folder named
# in the registry, with a few programs to list.
mkdir -p /Windows/Programs "/My Documents"
[ -e /Windows/Programs/Calculator.exe ] || touch /Windows/Programs/Calculator.exe /Windows/Programs/Notes.exe /Windows/pword.exe
[ -e /Windows/Programs/Word.lnk ] || printf '%s' '17#\Windows\pword.exe' > /Windows/Programs/Word.lnk

# A few of the model's control-panel tools, named relative to the device root (here, the folder
# the program runs in).
mkdir -p "$DEVICE_DIR/Application/iScan Manager"
touch "$DEVICE_DIR/Application/iScan Manager/"{iScanSetupCPT9300,SIPUtilityCPT9300,iTouchPanelCali}.exe
# The WM models' control-panel programs: their names are hidden strings, so each is named by its
# id, relative to the same folder.
(cd "$DEVICE_DIR" && touch 9190 13243 13302 13455 13598 14047 14391 14574 14893 14958 15347 15449 15504 15547 15896 16065 26812 29251 29574 29919 30078)

export MONO_IOMAP=all
# The device root \ lists only the device's folders (stubs/native/devroot.c, built into bin/), and
# a file that another process holds open for writing can't be opened for writing
# (stubs/native/filelock.c).
BIN=$(cd "$STUBS/.." && pwd)/bin
export LD_PRELOAD="$BIN/libdevroot.so $BIN/libfilelock.so"
export MONO_REGISTRY_PATH=$(cd "$DEVICE_DIR" && pwd)/registry
# HKEY_CURRENT_USER: Mono keeps it under $HOME/.mono/registry, so the device folder is the home
# and that store is the same working copy (registry/CurrentUser).
mkdir -p "$DEVICE_DIR/.mono" && ln -sfn ../registry "$DEVICE_DIR/.mono/registry"
export XAUTHORITY=${XAUTHORITY:-$HOME/.Xauthority}
export HOME=$(cd "$DEVICE_DIR" && pwd)
