#!/usr/bin/env bash
# Installe ce qu'il faut pour construire et tester la bibliothèque (à lancer en root, idempotent) :
# Mono, Xvfb, libgdiplus, CUPS et l'imprimante virtuelle CUPS-PDF « PDF » comme imprimante par défaut.
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive
PACKAGES="mono-complete xvfb xauth libgdiplus cups printer-driver-cups-pdf"
if ! dpkg -s $PACKAGES >/dev/null 2>&1; then
    apt-get update
    apt-get install -y $PACKAGES
fi
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    cupsd
fi
for _ in $(seq 1 30); do
    lpstat -r 2>/dev/null | grep -q "is running" && break
    sleep 1
done
if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
fi
lpadmin -d PDF
