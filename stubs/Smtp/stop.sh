#!/bin/sh
# Stops the SMTP stand-in started by start.sh (by the pid in smtp.pid).
DIR=$(cd "$(dirname "$0")" && pwd)
if [ -f "$DIR/smtp.pid" ]; then
    PID=$(cat "$DIR/smtp.pid")
    if kill -0 "$PID" 2>/dev/null; then
        kill "$PID"
        echo "SMTP stand-in stopped, pid $PID"
    fi
    rm -f "$DIR/smtp.pid"
else
    echo "SMTP stand-in not running (no smtp.pid)"
fi
