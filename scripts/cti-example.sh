#!/usr/bin/env bash
# Starts the message and call-centre server stand-in (stubs/CtiServer) and the seat example (examples/SeatHost)
# in a private network namespace where this machine is 10.77.0.1 (shared/DESIGN.md), under xvfb-run when there
# is no DISPLAY. Lines typed here go to the stand-in's telephone side: "offhook 5" (lift the handset, then
# 外呼 works), "ring 13900001111" (an inbound call), "hangup 5" (the far end hangs up).
# Usage: scripts/cti-example.sh [port] [channel] [DN]
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
port=${1:-9400}
if [ "${CTI_EXAMPLE_NETNS:-}" != 1 ]; then
  dotnet build -v q -nologo "$root/examples/SeatHost/SeatHost.csproj" >/dev/null
  dotnet build -v q -nologo "$root/stubs/CtiServer/CtiServer.csproj" >/dev/null
  exec unshare -n env CTI_EXAMPLE_NETNS=1 "$0" "$@"
fi
ip link set lo up
ip link add v0 type veth peer name v1
ip addr add 10.77.0.1/24 dev v0
ip link set v0 up
ip link set v1 up
if locale -a | grep -qi "^zh_CN.utf-\?8$"; then export LANG=zh_CN.UTF-8; else export LANG=C.UTF-8; fi
export MONO_IOMAP=all
mono "$root/stubs/CtiServer/bin/Debug/net48/CtiServer.exe" "$port" <&0 &
server=$!
trap 'kill $server' EXIT
sleep 1
host=(mono "$root/examples/SeatHost/bin/Debug/net48/SeatHost.exe" 127.0.0.1 "$port" "${2:-5}" "${3:-8001}" 1)
if [ -z "${DISPLAY:-}" ]; then host=(xvfb-run -a "${host[@]}"); fi
"${host[@]}" </dev/null
