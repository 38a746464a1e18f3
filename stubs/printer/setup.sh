#!/usr/bin/env bash
# Stand-in printer: a CUPS-PDF queue set as the system default, so that printed sheets land as
# PDF files (cups-pdf writes them to ~/PDF of the printing user). It stands for a real label
# printer, which this machine lacks. Installs CUPS and printer-driver-cups-pdf when missing and
# starts cupsd when the scheduler is not running.
set -e
queue=${PRINTER_QUEUE:-LabelPDF}
if ! command -v lpadmin >/dev/null || [ ! -f /usr/share/ppd/cups-pdf/CUPS-PDF_noopt.ppd ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq cups printer-driver-cups-pdf >/dev/null
fi
# Asks the scheduler itself: a cupsd that was killed may linger as a zombie that pgrep still finds.
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
  cupsd
  for i in $(seq 1 50); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.2; done
fi
if ! lpstat -p "$queue" >/dev/null 2>&1; then
  # Mono gives a CUPS paper its PaperKind only when its size in hundredths of an inch matches
  # exactly: 595.5 x 841.7 pt makes A4 827 x 1169, where the PPD's 595 x 842 is Kind Custom.
  ppd=$(mktemp --suffix=.ppd)
  sed 's|^\*PaperDimension A4/A4: .*|*PaperDimension A4/A4: "595.5 841.7"|' \
    /usr/share/ppd/cups-pdf/CUPS-PDF_noopt.ppd >"$ppd"
  lpadmin -p "$queue" -E -v cups-pdf:/ -P "$ppd"
  rm -f "$ppd"
fi
lpadmin -d "$queue"
