#!/usr/bin/env bash
# Installs what the build, the tests and the program need (Debian packages), then starts the
# Firebird server (SYSDBA / masterkey) and a CUPS PDF printer as the default printer. Run as root.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
need=""
for p in mono-complete xvfb firebird3.0-server firebird3.0-utils cups printer-driver-cups-pdf poppler-utils gcc fonts-urw-base35; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
bash "$here/setup-firebird.sh"
# the forms are laid out for Microsoft Sans Serif and Tahoma: a font of the same width keeps them whole
if [ ! -f /etc/fonts/local.conf ]; then
  cat > /etc/fonts/local.conf <<'XML'
<?xml version="1.0"?>
<!DOCTYPE fontconfig SYSTEM "fonts.dtd">
<fontconfig>
  <alias binding="same"><family>Microsoft Sans Serif</family><prefer><family>Nimbus Sans</family></prefer></alias>
  <alias binding="same"><family>Tahoma</family><prefer><family>Nimbus Sans</family></prefer></alias>
</fontconfig>
XML
fi
# the printer is a device: CUPS' PDF printer stands in for it, a printed page lands in ~/PDF
if ! lpstat -r >/dev/null 2>&1 || lpstat -r | grep -q "not running"; then
  (cupsd || /usr/sbin/cupsd) >/dev/null 2>&1 || true
  sleep 1
fi
if ! lpstat -d 2>/dev/null | grep -q PDF; then
  lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd >/dev/null 2>&1 || true
  lpadmin -d PDF >/dev/null 2>&1 || true
fi
