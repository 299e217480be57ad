#!/bin/bash
# Stand-in for the CNC lathe on the serial line (not part of the program): builds the ioctl shim
# (build/libptyioctl.so), starts a socat pty pair whose one end is the file COM1 in the folder the
# program is started from, and runs the lathe device program (lathe.py) on the other end.
# Usage: stubs/Lathe/start.sh [folder LatheCncScaner.exe is started from]   (default: current folder)
# The lathe keeps its files in LATHE_WORK (default stubs/Lathe/work). stop.sh ends both.
set -e
here=$(cd "$(dirname "$0")" && pwd)
appdir=$(cd "${1:-.}" && pwd)
work=${LATHE_WORK:-$here/work}
mkdir -p "$here/build" "$work"
gcc -shared -fPIC -o "$here/build/libptyioctl.so" "$here/ptyioctl.c" -ldl
"$here/stop.sh"
echo "$appdir" > "$work/appdir"
socat PTY,link="$appdir/COM1",raw,echo=0 PTY,link="$work/lathe.pty",raw,echo=0 \
    </dev/null >"$work/socat.log" 2>&1 &
echo $! > "$work/socat.pid"
for i in $(seq 50); do
    [ -e "$work/lathe.pty" ] && [ -e "$appdir/COM1" ] && break
    sleep 0.1
done
python3 "$here/lathe.py" "$work/lathe.pty" "$work" </dev/null >"$work/lathe.log" 2>&1 &
echo $! > "$work/lathe.pid"
echo "Lathe on $appdir/COM1 (files in $work). Start the program from $appdir with:"
echo "LD_PRELOAD=$here/build/libptyioctl.so mono LatheCncScaner.exe"
