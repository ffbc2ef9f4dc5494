#!/bin/sh
# Runs the built program as a user would; the output is read through $(...), which waits for the stand-in.
cd "$(dirname "$0")/.." && p=0 f=0
check() { if [ "$2" = "$3" ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL $1: got '$2'"; fi; }
want=$(for d in 0 1 2 3 4 5 6 7 8 9 A; do echo "libusb0 filter installed for vid_05ac&pid_129$d"; done)
check "install for the eleven devices" "$(windir=$PWD/stubs mono bin/ApplyFilter.exe 2>&1)" "$want"
check "quiet exit when rundll32 cannot start" "$(env -u windir mono bin/ApplyFilter.exe 2>&1; echo $?)" 0
echo "$p passed, $f failed"; [ $f = 0 ]
