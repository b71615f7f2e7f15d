#!/usr/bin/env bash
# Builds and runs the tests. Run it on an X display: xvfb-run -a bash tests/run.sh
# Each run gets its own empty settings and data folders, so settings saved by one run never reach
# the next (Mono takes them from XDG_CONFIG_HOME and XDG_DATA_HOME), and its own copy of the web
# stand-in's files, which the tests change. The meter stand-ins are started by the tests.
set -euo pipefail
cd "$(dirname "$0")/.."
# Restore and build first: the package restore would follow http_proxy to the web stand-in.
dotnet build -nologo -v quiet tests/GrassTrack.Tests
XDG_CONFIG_HOME=$(mktemp -d)
XDG_DATA_HOME=$(mktemp -d)
WEB_SITE=$(mktemp -d)
WEB_LOG=$WEB_SITE/reports.log
WEB_PORT=8732
export XDG_CONFIG_HOME XDG_DATA_HOME WEB_SITE WEB_LOG WEB_PORT
cp -r stubs/web/site/. "$WEB_SITE"
web=$(bash stubs/web/start.sh)
trap 'kill $web; rm -rf "$XDG_CONFIG_HOME" "$XDG_DATA_HOME" "$WEB_SITE"' EXIT
LD_PRELOAD=$(bash stubs/meter/shim.sh) http_proxy=http://127.0.0.1:$WEB_PORT dotnet test --no-build tests/GrassTrack.Tests "$@"
