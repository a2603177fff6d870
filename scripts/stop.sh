#!/usr/bin/env bash
# Stops what scripts/start.sh started, by pid, and the MariaDB.
. "$(dirname "$0")/env.sh"
for name in nginx fastcgi smtp activation sms-gateway; do
  [ -f "$EMS_RUN/$name.pid" ] && kill "$(cat "$EMS_RUN/$name.pid")" 2>/dev/null
  rm -f "$EMS_RUN/$name.pid"
done
"$EMS_ROOT/scripts/db-stop.sh"
