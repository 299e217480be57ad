#!/usr/bin/env bash
# Printer stand-in: starts CUPS (Debian packages cups, printer-driver-cups-pdf) and makes a CUPS-PDF
# queue named PDF the default printer, so a page printed by the program is kept as a PDF file in
# the printing user's ~/PDF folder (cups-pdf's "Out ${HOME}/PDF", /etc/cups/cups-pdf.conf).
# Run as root; it can be run again (idempotent). Stop with stubs/Printer/stop.sh.
set -euo pipefail
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    cupsd
    for i in $(seq 50); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.1; done
fi
lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
lpstat -d
