#!/usr/bin/env python3
# Stand-in for the CNC lathe on the serial line (not part of the program): the device end of the
# socat pty pair whose other end is the program's COM1. start.sh runs it.
# Usage: lathe.py DEVICE WORKDIR
# - Receive: the program sends a program's bytes with no framing, so a pause of 300 ms ends one
#   program. Each one is kept as WORKDIR/received/NNNN.nc and WORKDIR/last.nc (bytes as they came:
#   CR LF as sent, Polish letters in Mazovia), and "OK\r\n" is answered at once (the program reads
#   the answer 1 s after sending). While WORKDIR/silent exists nothing is answered, as from a
#   lathe that does not answer.
# - Send: when WORKDIR/push.nc appears (push.sh FILE puts it there), its bytes are written to the
#   line, where they wait for the program's read, and the file is renamed to pushed.nc.
import os
import select
import sys
import time

GAP = 0.3
ACK = b"OK\r\n"

device, work = sys.argv[1], sys.argv[2]
received = os.path.join(work, "received")
push = os.path.join(work, "push.nc")
os.makedirs(received, exist_ok=True)
fd = os.open(device, os.O_RDWR | os.O_NOCTTY)
print("lathe: listening on", device, flush=True)

buf = b""
last = 0.0
while True:
    if select.select([fd], [], [], 0.1)[0]:
        buf += os.read(fd, 4096)
        last = time.monotonic()
    elif buf and time.monotonic() - last >= GAP:
        num = len(os.listdir(received)) + 1
        name = os.path.join(received, "%04d.nc" % num)
        for path in (name, os.path.join(work, "last.nc")):
            with open(path, "wb") as f:
                f.write(buf)
        if not os.path.exists(os.path.join(work, "silent")):
            os.write(fd, ACK)
        print("lathe: received %d bytes -> %s" % (len(buf), name), flush=True)
        buf = b""
    if os.path.exists(push):
        with open(push, "rb") as f:
            data = f.read()
        os.write(fd, data)
        os.replace(push, os.path.join(work, "pushed.nc"))
        print("lathe: pushed %d bytes" % len(data), flush=True)
