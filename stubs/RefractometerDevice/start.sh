#!/bin/sh
# Starts the refractometer device stand-in: a socat pty pair whose app end is linked as LINK
# (default /dev/ttyUSB0), and refractometer_device.py on the other end.
# Usage: start.sh [link] [ri] [temp]   (stdin: "ri <value>" / "temp <value>" lines change the sample)
LINK=${1:-/dev/ttyUSB0}
RI=${2:-1.33299}
TEMP=${3:-20}
DEV=/tmp/refrdev.$(basename "$LINK").$$
socat pty,raw,echo=0,link="$LINK" pty,raw,echo=0,link="$DEV" &
SOCAT=$!
trap 'kill $SOCAT $PY 2>/dev/null' EXIT
trap 'exit 0' INT TERM
while [ ! -e "$DEV" ] || [ ! -e "$LINK" ]; do kill -0 $SOCAT 2>/dev/null || exit 1; sleep 0.05; done
exec 3<&0
python3 "$(dirname "$0")/refractometer_device.py" "$DEV" --ri "$RI" --temp "$TEMP" <&3 &
PY=$!
wait $PY
