#!/usr/bin/env bash
# Builds and runs the tests. Run it on an X display: xvfb-run -a bash tests/run.sh
# Each run gets its own empty settings and data folders, so settings saved by one run never reach
# the next (Mono takes them from XDG_CONFIG_HOME and XDG_DATA_HOME).
set -euo pipefail
cd "$(dirname "$0")/.."
XDG_CONFIG_HOME=$(mktemp -d)
XDG_DATA_HOME=$(mktemp -d)
export XDG_CONFIG_HOME XDG_DATA_HOME
trap 'rm -rf "$XDG_CONFIG_HOME" "$XDG_DATA_HOME"' EXIT
LD_PRELOAD=$(bash stubs/meter/shim.sh)
export LD_PRELOAD
dotnet test tests/GrassTrack.Tests "$@"
