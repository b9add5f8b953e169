#!/bin/bash
# Starts the calendar server stand-in (stubs/gcal_server.py) on 127.0.0.1:8931 with the page size
# given first, runs the rest of the line with GCAL_SERVER pointing at it, then stops the server.
port=8931
python3 "$(dirname "$0")/gcal_server.py" "$port" "$1" &
server=$!
trap 'kill $server' EXIT
shift
for i in $(seq 50); do (echo >/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.1; done
GCAL_SERVER=http://127.0.0.1:$port "$@"
