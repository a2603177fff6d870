#!/usr/bin/env bash
# Stops the MariaDB that db-start.sh started.
. "$(dirname "$0")/env.sh"
pidfile="$EMS_RUN/mariadb/mariadbd.pid"
[ -f "$pidfile" ] && kill "$(cat "$pidfile")" 2>/dev/null || true
