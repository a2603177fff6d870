#!/usr/bin/env bash
# Starts the server on 127.0.0.1 (what is already running is left as it is): MariaDB (data kept),
# the stand-ins of the outside servers (SMS gateway, SMTP sink, activation server), fastcgi-mono-server4
# with the site EMSWS/src under /EMSWS/, and nginx at http://127.0.0.1:$EMS_WEB_PORT/EMSWS/.
# Files, logs and pids go under $EMS_RUN; scripts/stop.sh stops them.
set -euo pipefail
. "$(dirname "$0")/env.sh"
EMS_DB_KEEP=1 "$EMS_ROOT/scripts/db-start.sh"
mkdir -p "$EMS_RUN/nginx"
cd "$EMS_RUN"
start() {
  local name=$1; shift
  [ -f "$name.pid" ] && kill -0 "$(cat "$name.pid")" 2>/dev/null && return
  "$@" >"$name.log" 2>&1 &
  echo $! >"$name.pid"
}
start sms-gateway /usr/bin/python3 "$EMS_ROOT/stubs/sms-gateway/sms_gateway.py" "$EMS_SMS_PORT" "$EMS_RUN/sms-messages.jsonl" ems ems 100
start activation /usr/bin/python3 "$EMS_ROOT/stubs/activation/activation.py" "$EMS_ACT_PORT"
start smtp /usr/bin/python3 -m aiosmtpd -n -l "127.0.0.1:$EMS_SMTP_PORT" -c aiosmtpd.handlers.Mailbox "$EMS_RUN/mail"
start fastcgi fastcgi-mono-server4 --applications="/EMSWS:$EMS_ROOT/EMSWS/src" --socket="tcp:127.0.0.1:$EMS_FCGI_PORT"
n="$EMS_RUN/nginx"
cat >"$n/nginx.conf" <<CONF
daemon off;
pid $n/nginx.pid;
error_log $n/error.log;
events {}
http {
  access_log $n/access.log;
  client_body_temp_path $n/body; fastcgi_temp_path $n/fastcgi; proxy_temp_path $n/proxy;
  uwsgi_temp_path $n/uwsgi; scgi_temp_path $n/scgi;
  server {
    listen 127.0.0.1:$EMS_WEB_PORT;
    location /EMSWS/ {
      alias $EMS_ROOT/EMSWS/src/;
      fastcgi_pass 127.0.0.1:$EMS_FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$request_filename;
    }
  }
}
CONF
start nginx nginx -c "$n/nginx.conf"
for i in $(seq 1 120); do
  case "$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$EMS_WEB_PORT/EMSWS/Global.asax")" in
    000|502|503|504) sleep 0.5 ;;
    *) echo "EMSWS at http://127.0.0.1:$EMS_WEB_PORT/EMSWS/"; exit 0 ;;
  esac
done
echo "EMSWS did not answer; see $EMS_RUN/*.log" >&2; exit 1
