#!/bin/bash
# Stand-in for a real printer: Debian's CUPS with the virtual PDF printer cups-pdf, set as the default
# printer. Mono needs an installed printer to print and even to preview; pages printed land as PDF files
# in $HOME/PDF. Needs the packages cups, cups-pdf and cups-client.
set -e
mkdir -p /run/cups
# A cupsd of an earlier run may still be shutting down: wait until it is gone, then start a fresh one.
pkill -x cupsd || true
for i in $(seq 1 30); do pgrep -x cupsd >/dev/null || break; sleep 1; done
cupsd
for i in $(seq 1 30); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 1; done
lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E
lpadmin -d PDF
lpstat -d | grep -q "destination: PDF"
