#!/usr/bin/env bash
# Installs what is missing, builds the solution, starts the services the tests need and runs
# every test. Usage: scripts/test.sh
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/install.sh
dotnet build EMS.sln
scripts/db-start.sh
trap 'scripts/stop.sh' EXIT
scripts/start.sh
# One test project at a time: several of them write the school row (syscon) of the one database.
status=0
for project in tests/*/*.Tests.csproj; do
  timeout 1200 xvfb-run -a dotnet test "$project" --no-build || status=1
done
exit $status
