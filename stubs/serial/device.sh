#!/usr/bin/env bash
# Stand-in for a light controller on a serial port (a device): not the platform's own code.
# device.sh NAME: in the working folder, links one end of a socat pty pair as NAME (e.g. COM5,
# the port name the settings file holds) and the other end as NAME.dev, and appends all that
# arrives at NAME.dev to NAME.log. Bytes written to NAME.dev reach the program as a reply.
# Runs until stopped (TERM or INT), then removes the links.
set -eu
name=$1
rm -f "$name" "$name.dev"
socat pty,raw,echo=0,link="$name" pty,raw,echo=0,link="$name.dev" &
socat_pid=$!
trap 'kill $socat_pid ${cat_pid:-} 2>/dev/null; rm -f "$name" "$name.dev"' EXIT
trap 'exit 0' TERM INT
while [ ! -e "$name.dev" ] || [ ! -e "$name" ]; do sleep 0.05; done
cat "$name.dev" >> "$name.log" &
cat_pid=$!
echo "device on $name"
wait
