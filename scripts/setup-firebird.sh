#!/usr/bin/env bash
# Starts the local Firebird 3 server (as user firebird) and makes sure SYSDBA's password is masterkey,
# which Upgrader.CreateNewDatabase and the default database settings use. Run as root.
set -u
# the Control Panel's New Database reconnects by the machine's name: listen on its addresses too
conf=/etc/firebird/3.0/firebird.conf
if grep -q '^RemoteBindAddress = localhost' "$conf"; then
  sed -i 's/^RemoteBindAddress = localhost/#&/' "$conf"
  pkill -x fbguard; pkill -x firebird
  for i in $(seq 1 30); do ss -ltn | grep -q ':3050 ' || break; sleep 1; done
fi
if ! ss -ltn 2>/dev/null | grep -q ':3050 '; then
  su -s /bin/sh firebird -c "/usr/sbin/fbguard -daemon -forever"
  for i in $(seq 1 30); do ss -ltn | grep -q ':3050 ' && break; sleep 1; done
fi
mkdir -p /var/lib/firebird/data && chown firebird:firebird /var/lib/firebird/data && chmod 777 /var/lib/firebird/data
probe() { echo "create database 'localhost:/var/lib/firebird/data/probe.fdb' user 'SYSDBA' password '$1'; drop database;" | isql-fb -q >/dev/null 2>&1; }
if ! probe masterkey; then
  . /etc/firebird/3.0/SYSDBA.password
  echo "create database 'localhost:/var/lib/firebird/data/probe.fdb' user 'SYSDBA' password '$ISC_PASSWORD'; alter user SYSDBA password 'masterkey'; drop database;" | isql-fb -q
  probe masterkey || { echo "setup-firebird: SYSDBA / masterkey does not log in" >&2; exit 1; }
fi
