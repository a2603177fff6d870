#!/usr/bin/env bash
# Installs what is missing, builds the solution, starts the services the tests need and runs
# every test. Usage: scripts/test.sh
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/install.sh
dotnet build EMS.sln
scripts/db-start.sh
trap 'scripts/db-stop.sh' EXIT
xvfb-run -a dotnet test EMS.sln --no-build
