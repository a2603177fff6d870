#!/usr/bin/env bash
# Starts MariaDB on 127.0.0.1:$EMS_DB_PORT with its files under $EMS_RUN/mariadb, creates the
# database and its user, and loads EMSWS/db/schema.sql into a new database
# (EMS_DB_KEEP=1: keeps the database if it is there).
set -euo pipefail
. "$(dirname "$0")/env.sh"
data="$EMS_RUN/mariadb"
sock="$data/sock"
if [ ! -d "$data/mysql" ]; then
  mkdir -p "$data"
  mariadb-install-db --user=root --datadir="$data" --auth-root-authentication-method=normal >"$EMS_RUN/mariadb-install.log" 2>&1
fi
if ! mariadb-admin --socket="$sock" -uroot ping >/dev/null 2>&1; then
  mariadbd --user=root --datadir="$data" --socket="$sock" --port="$EMS_DB_PORT" --bind-address=127.0.0.1 \
    --pid-file="$data/mariadbd.pid" --log-error="$EMS_RUN/mariadb.log" &
  for i in $(seq 1 60); do
    mariadb-admin --socket="$sock" -uroot ping >/dev/null 2>&1 && break
    sleep 0.5
  done
fi
if [ "${EMS_DB_KEEP:-}" = 1 ] && mariadb --socket="$sock" -uroot -e "USE \`$EMS_DB_NAME\`" 2>/dev/null; then
  echo "MariaDB on 127.0.0.1:$EMS_DB_PORT, database $EMS_DB_NAME kept"; exit 0
fi
mariadb --socket="$sock" -uroot <<SQL
DROP DATABASE IF EXISTS \`$EMS_DB_NAME\`;
CREATE DATABASE \`$EMS_DB_NAME\` CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS '$EMS_DB_USER'@'127.0.0.1' IDENTIFIED BY '$EMS_DB_PASS';
CREATE USER IF NOT EXISTS '$EMS_DB_USER'@'localhost' IDENTIFIED BY '$EMS_DB_PASS';
GRANT ALL ON *.* TO '$EMS_DB_USER'@'127.0.0.1';
GRANT ALL ON *.* TO '$EMS_DB_USER'@'localhost';
SQL
if [ -f "$EMS_ROOT/EMSWS/db/schema.sql" ]; then
  mariadb --socket="$sock" -uroot "$EMS_DB_NAME" < "$EMS_ROOT/EMSWS/db/schema.sql"
fi
echo "MariaDB on 127.0.0.1:$EMS_DB_PORT, database $EMS_DB_NAME"
