#!/bin/bash
# Stand-in for the CNC lathe on the serial line (not part of the program): makes the lathe
# device program (lathe.py) send FILE to the program's COM1, where it waits for "Odbiór programu".
# Usage: stubs/Lathe/push.sh FILE   (LATHE_WORK as given to start.sh, default stubs/Lathe/work)
set -e
here=$(cd "$(dirname "$0")" && pwd)
work=${LATHE_WORK:-$here/work}
cp "$1" "$work/push.tmp"
mv "$work/push.tmp" "$work/push.nc"
