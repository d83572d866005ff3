#!/usr/bin/env bash
# Starts one of the two programs with its stand-ins (see README.md): its web server on 127.0.0.1 and its instrument
# on a pty linked as $LINK (default /dev/ttyUSB0), then the program under Mono, on $DISPLAY or else on a virtual display.
# usage: ./start.sh DataTransfer|Refractometer [sample refractive index] [sample temperature in °C]
set -u
cd "$(dirname "$0")"
prog=${1:?DataTransfer or Refractometer}; ri=${2:-1.3478}; temp=${3:-25.0}; link=${LINK:-/dev/ttyUSB0}
[ -f stubs/ptyshim/ptyshim.so ] || gcc -shared -fPIC -o stubs/ptyshim/ptyshim.so stubs/ptyshim/ptyshim.c -ldl
[ -f 002_Refractometer/bin/$prog/Debug/$prog.exe ] || dotnet build Refractometer.slnx
trap 'kill $(jobs -p) 2>/dev/null' EXIT
if [ "$prog" = DataTransfer ]; then
  mono stubs/WebService/bin/WebService/Debug/WebService.exe 18080 &
  stubs/DataTransferDevice/start.sh "$link" "$ri" "$temp" &
else
  mono stubs/WebApi/bin/WebApi/Debug/WebApi.exe 18090 &
  stubs/RefractometerDevice/start.sh "$link" "$ri" "$temp" &
fi
sleep 2
cd 002_Refractometer/bin/$prog/Debug
# the language switch restarts the program (Utils/ApplicationHelper.cs): the stand-ins stay while the new instance runs
run=(env LD_PRELOAD="$OLDPWD/stubs/ptyshim/ptyshim.so" MONO_IOMAP=all bash -c 'mono "$0"; while pgrep -f "mono[^ ]* $PWD/$0" >/dev/null; do sleep 1; done' "$prog.exe")
if [ -n "${DISPLAY:-}" ]; then "${run[@]}"; else xvfb-run -a "${run[@]}"; fi
