#!/usr/bin/env bash
# Builds everything, then runs all the tests in a private network namespace (loopback, and a veth pair so that
# Mono reports 10.77.0.1 for the host name) against a fresh private MariaDB, under Xvfb for the WinForms tests.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1 DOTNET_CLI_UI_LANGUAGE=en
dotnet build Allerex.sln -nologo -v q
exec unshare -n bash -c '
  set -euo pipefail
  ip link set lo up
  ip link add v0 type veth peer name v1; ip addr add 10.77.0.1/24 dev v0; ip link set v0 up; ip link set v1 up
  scripts/db.sh start
  trap "scripts/db.sh stop" EXIT
  LANG=zh_CN.UTF-8 MONO_IOMAP=all xvfb-run -a dotnet test tests/Allerex.Tests.csproj --no-build "$@"
' bash "$@"
