#!/bin/sh
# Builds everything and runs all the tests on a virtual display (xvfb-run). The tasks folder is a
# fresh one under a temporary XDG_DATA_HOME, so the user's own tasks are not touched.
cd "$(dirname "$0")"
export STANDINS="$(mktemp -d)"
export XDG_DATA_HOME="$STANDINS/data" MONO_IOMAP=all LC_ALL=C.UTF-8
trap 'rm -rf "$STANDINS"' EXIT
xvfb-run -a -s "-screen 0 1024x768x24" dotnet test PrileLin.slnx "$@"
