#!/usr/bin/env bash
# Starts the program on a clean checkout: builds it, starts a fresh private MariaDB (scripts/db.sh, on
# 127.0.0.1:3316, where the program's App.config points) and runs Allerex.SMS.Win under Mono, signed in as USER
# with PASSWORD; under xvfb-run where there is no display. The database stops when the program ends.
# Usage: scripts/start.sh USER PASSWORD   (the seeded administrator is admin / admin)
set -euo pipefail
[ $# -eq 2 ] || { echo "usage: $0 USER PASSWORD" >&2; exit 2; }
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
dotnet build Allerex.SMS.Win/Allerex.SMS.Win.csproj -nologo -v q
scripts/db.sh start
trap 'scripts/db.sh stop' EXIT
run=(mono Allerex.SMS.Win/bin/Debug/net48/Allerex.SMS.Win.exe "$1" "$2")
[ -n "${DISPLAY:-}" ] || run=(xvfb-run -a "${run[@]}")
LANG=zh_CN.UTF-8 MONO_IOMAP=all "${run[@]}"
