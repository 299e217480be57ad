#!/bin/bash
# Stand-in for the CNC lathe on the serial line (not part of the program): ends what start.sh
# started (the lathe device program and socat) and removes the COM1 link.
# Usage: stubs/Lathe/stop.sh   (LATHE_WORK as given to start.sh)
here=$(cd "$(dirname "$0")" && pwd)
work=${LATHE_WORK:-$here/work}
for name in lathe socat; do
    if [ -f "$work/$name.pid" ]; then
        kill "$(cat "$work/$name.pid")" 2>/dev/null
        rm -f "$work/$name.pid"
    fi
done
if [ -f "$work/appdir" ]; then
    [ -L "$(cat "$work/appdir")/COM1" ] && rm -f "$(cat "$work/appdir")/COM1"
    rm -f "$work/appdir"
fi
rm -f "$work/lathe.pty"
exit 0
