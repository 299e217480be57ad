#!/bin/sh
# Starts the SMTP stand-in (smtp_stub.py) in the background on 127.0.0.1.
# Usage: stubs/Smtp/start.sh [port (default 2525)] [mail folder (default stubs/Smtp/mail)]
# Writes smtp.pid and smtp.log beside this script.
DIR=$(cd "$(dirname "$0")" && pwd)
PORT=${1:-2525}
MAILDIR=${2:-$DIR/mail}
if [ -f "$DIR/smtp.pid" ] && kill -0 "$(cat "$DIR/smtp.pid")" 2>/dev/null; then
    echo "SMTP stand-in already running, pid $(cat "$DIR/smtp.pid")"
    exit 0
fi
mkdir -p "$MAILDIR"
nohup python3 "$DIR/smtp_stub.py" "$PORT" "$MAILDIR" >>"$DIR/smtp.log" 2>&1 &
echo $! >"$DIR/smtp.pid"
# wait until the port answers (at most 5 s)
i=0
while [ $i -lt 50 ]; do
    if python3 -c "import socket,sys; socket.create_connection(('127.0.0.1', int(sys.argv[1])), 0.2).close()" "$PORT" 2>/dev/null; then
        echo "SMTP stand-in on 127.0.0.1:$PORT, pid $(cat "$DIR/smtp.pid"), mail in $MAILDIR, log $DIR/smtp.log"
        exit 0
    fi
    if ! kill -0 "$(cat "$DIR/smtp.pid")" 2>/dev/null; then break; fi
    sleep 0.1
    i=$((i + 1))
done
echo "SMTP stand-in did not start, see $DIR/smtp.log" >&2
exit 1
