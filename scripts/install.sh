#!/usr/bin/env bash
# Installs the Debian packages the build, the services and the tests need (only what is missing).
set -euo pipefail
packages="mono-complete mono-fastcgi-server4 nginx-light mariadb-server xvfb xauth python3-aiosmtpd curl"
missing=""
for p in $packages; do
  dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
fi
