#!/usr/bin/env bash
# Builds everything and runs all tests: starts Xvfb when no display is set and the SQL Server
# stand-in (MariaDB behind a TDS server on 127.0.0.1:1433) and the SMTP stand-in (127.0.0.1:2525,
# mail kept in stubs/Smtp/mail), the PDF printer and the lathe on COM1, then runs dotnet test under Mono.
set -euo pipefail
cd "$(dirname "$0")/.."
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :99 -screen 0 1280x1024x24 -noreset >/tmp/xvfb.log 2>&1 &
    export DISPLAY=:99
fi
bash stubs/SqlServer/start.sh
bash stubs/Smtp/start.sh
bash stubs/Printer/start.sh
# Lathe stand-in: COM1 in the test host's working folder (the test output folder), its ioctl
# library preloaded.
mkdir -p tests/bin/Debug
bash stubs/Lathe/start.sh tests/bin/Debug
trap 'bash stubs/Lathe/stop.sh' EXIT
LD_PRELOAD=$PWD/stubs/Lathe/build/libptyioctl.so dotnet test LatheCncScaner.sln "$@"
