#!/bin/sh
# Builds everything and runs all the tests on a virtual display (xvfb-run), with the stand-in
# servers of stubs/servers serving folders under $STANDINS; stops them afterwards. The tasks
# folder, the trusted certificate and the program's settings live under $STANDINS too, so the
# user's own are not touched.
cd "$(dirname "$0")"
export STANDINS="$(mktemp -d)"
export XDG_DATA_HOME="$STANDINS/data" XDG_CONFIG_HOME="$STANDINS/config" MONO_IOMAP=all LC_ALL=C.UTF-8
trap 'kill $(cat "$STANDINS/pids"); rm -rf "$STANDINS"' EXIT
stubs/servers/start.sh "$STANDINS"
xvfb-run -a -s "-screen 0 1024x768x24" dotnet test PrileLin.slnx "$@"
