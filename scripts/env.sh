# Sourced by the scripts: where the services keep their files and listen.
EMS_ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
EMS_RUN="${EMS_RUN:-$EMS_ROOT/.run}"
EMS_DB_PORT="${EMS_DB_PORT:-13306}"
EMS_DB_NAME="${EMS_DB_NAME:-ems}"
EMS_DB_USER="${EMS_DB_USER:-ems}"
EMS_DB_PASS="${EMS_DB_PASS:-ems}"
export EMS_ROOT EMS_RUN EMS_DB_PORT EMS_DB_NAME EMS_DB_USER EMS_DB_PASS
mkdir -p "$EMS_RUN"
