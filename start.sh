#!/usr/bin/env bash
# Starts solbeNo mobile as a user would here: gpsd reading a FIFO fed once a second from a track
# file (the sample track by default, or the file given), the guide server stand-in as the
# program's HTTP proxy, an X display when none is set, then the program itself. What it started
# is stopped when the program ends. Build first (README).
#   ./start.sh [TRACK.nmea]
# Settings: SOLBENO_STORAGE_CARD (default ./card), GUIDE_SERVER_PORT (8740), GPSD_PORT (2947).
set -u
here=$(cd "$(dirname "$0")" && pwd)
track=$(realpath "${1:-$here/stubs/track.nmea}")
card=${SOLBENO_STORAGE_CARD:-$here/card}
serverport=${GUIDE_SERVER_PORT:-8740}
export GPSD_PORT=${GPSD_PORT:-2947}
work=$(mktemp -d)
pids=()
stop() {
	kill "${pids[@]}" 2>/dev/null
	rm -rf "$work"
}
trap stop EXIT
mkdir -p "$card"
chmod 755 "$work"
mkfifo -m 666 "$work/gps"
gpsd -N -n -S "$GPSD_PORT" "$work/gps" & pids+=($!)
sleep 1 # gpsd refuses a device that another process has open
"$here/stubs/gpsfeed.sh" "$track" > "$work/gps" & pids+=($!)
python3 "$here/stubs/guideserver/server.py" "$serverport" 2> "$work/server.log" & pids+=($!)
if [ -z "${DISPLAY:-}" ]; then
	export DISPLAY=:47
	Xvfb "$DISPLAY" -screen 0 480x640x24 -nolisten tcp & pids+=($!)
	sleep 1
	matchbox-window-manager -use_titlebar no & pids+=($!)
fi
cd "$here/src/bin/Debug/net48"
MONO_IOMAP=all http_proxy=http://127.0.0.1:$serverport SOLBENO_STORAGE_CARD=$card mono solbeNo.exe
