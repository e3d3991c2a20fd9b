#!/usr/bin/env bash
# Stand-in for the GPS receiver's serial line: writes the NMEA track file $1 to standard output,
# one fix a second (each RMC sentence with the sentences after it), over and over. gpsd reads it
# from a FIFO.
while :; do
	while IFS= read -r line; do
		case $line in '$GPRMC'*) sleep 1 ;; esac
		printf '%s\n' "$line"
	done < "$1"
done
