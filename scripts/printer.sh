#!/usr/bin/env bash
# Makes a CUPS-PDF virtual printer named PDF the default printer (Mono's printing needs an installed printer).
# PDFs land in ~/PDF (printer-driver-cups-pdf). Needs root for cupsd and lpadmin.
set -u
pgrep -x cupsd >/dev/null || { cupsd 2>/dev/null || /usr/sbin/cupsd; sleep 1; }
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
