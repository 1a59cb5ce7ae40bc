#!/usr/bin/env bash
# Runs the program, or the command given, beside the signal generator stand-in (stubs/SigGenStub):
# in a new network namespace with only loopback, with Xvfb when no DISPLAY is set, the stand-in on
# 127.0.0.1 (it also answers Search), /dev/ttyUSB0 joined to it by socat and /dev/ttyUSB1, a port
# that never answers. Stops what it started. Usage: stubs/run.sh command [arguments...]
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
if [ -z "${SIGGEN_NAMESPACE:-}" ]; then
  dotnet build "$here/SigGenStub" -nologo -v q
  gcc -shared -fPIC -o "$here/SigGenStub/bin/ptyshim.so" "$here/ptyshim.c" -ldl
  exec unshare -n env SIGGEN_NAMESPACE=1 "$0" "$@"
fi
ip link set lo up
ip route add default dev lo
pids=()
display=$(mktemp)
trap 'kill "${pids[@]}" 2>/dev/null; rm -f /dev/ttyUSB0 /dev/ttyUSB1 "$display"' EXIT
if [ -z "${DISPLAY:-}" ]; then
  # Xvfb picks a free display and writes its number once it is ready.
  Xvfb -displayfd 3 -screen 0 1024x768x24 -nolisten tcp 3>"$display" 2>/dev/null & pids+=($!)
  until [ -s "$display" ]; do sleep 0.1; done
  export DISPLAY=":$(cat "$display")"
fi
# The unit's maker and model come from the program's own tables (the second model covers the
# designer's 8000 to 12000 MHz sweep); tests/FormDriver.cs expects its details.
form="$here/../src/Form1.cs"
maker=$(sed -n 's/.*globalUnitIdentify = "\(.*\)";/\1/p' "$form")
model=$(grep -A2 'deviceSupportList = {' "$form" | tail -n 1 | tr -d ' ",\r')
mono "$here/SigGenStub/bin/Debug/net48/SigGenStub.exe" 127.0.0.1 "$maker" "$model" 1234 6.12 3 2 INTLOCK 1 search & pids+=($!)
until (exec 3<>/dev/tcp/127.0.0.1/10001) 2>/dev/null; do sleep 0.2; done
socat PTY,link=/dev/ttyUSB0,raw,echo=0 TCP:127.0.0.1:10001 & pids+=($!)
socat PTY,link=/dev/ttyUSB1,raw,echo=0 SYSTEM:'cat >/dev/null' & pids+=($!)
until [ -e /dev/ttyUSB0 ] && [ -e /dev/ttyUSB1 ]; do sleep 0.2; done
LD_PRELOAD="$here/SigGenStub/bin/ptyshim.so" "$@"
