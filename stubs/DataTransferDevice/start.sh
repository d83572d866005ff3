#!/usr/bin/env bash
# Starts the DataTransfer refractometer stand-in (device.py) on the far end of a pty pair made by socat, with the
# program's end linked as <link> (e.g. /dev/ttyUSB0). socat ends when the program closes the port, so it is started
# again; the device keeps its state in <state> (default /tmp/dtdevice-<link name>.json) across restarts.
# usage: start.sh <link> <ri> <temp_C> [state] [more device.py options]   (runs until killed)
link=$1; ri=$2; temp=$3; state=${4:-/tmp/dtdevice-$(basename "$1").json}; shift 4 2>/dev/null || shift $#
dir=$(cd "$(dirname "$0")" && pwd)
trap 'kill $(jobs -p) 2>/dev/null; rm -f "$link"; exit 0' INT TERM
while true; do
  socat pty,raw,echo=0,link="$link" EXEC:"python3 -u $dir/device.py $ri $temp --state $state $*" &
  wait $!
  sleep 0.2
done
