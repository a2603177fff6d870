# Sourced by the scripts: where the services keep their files and listen.
EMS_ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
EMS_RUN="${EMS_RUN:-$EMS_ROOT/.run}"
EMS_DB_PORT="${EMS_DB_PORT:-13306}"
EMS_DB_NAME="${EMS_DB_NAME:-ems}"
EMS_DB_USER="${EMS_DB_USER:-ems}"
EMS_DB_PASS="${EMS_DB_PASS:-ems}"
# The server (scripts/start.sh) and its stand-ins; EMSWS/src/web.config names the same ports.
EMS_WEB_PORT=8080 EMS_FCGI_PORT=9001 EMS_SMS_PORT=8081 EMS_ACT_PORT=8082 EMS_SMTP_PORT=2525
export EMS_ROOT EMS_RUN EMS_DB_PORT EMS_DB_NAME EMS_DB_USER EMS_DB_PASS
export EMS_WEB_PORT EMS_FCGI_PORT EMS_SMS_PORT EMS_ACT_PORT EMS_SMTP_PORT
mkdir -p "$EMS_RUN"
