#!/usr/bin/env bash
# Stops the CUPS daemon that stubs/Printer/start.sh started.
kill "$(cat /run/cups/cupsd.pid)"
