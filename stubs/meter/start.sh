#!/usr/bin/env bash
# Starts the GrassMaster meter stand-in on a pseudo-terminal made by socat, its other end linked
# as $METER_PORT (default /dev/ttyUSB7), a name that Mono's SerialPort.GetPortNames lists.
# Arguments go to meter.py: --model PRO|II|I, --version, --farm FILE, --flash FILE.
# GrassTrack opens that port only with the shim that shim.sh builds in LD_PRELOAD.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
exec socat PTY,link="${METER_PORT:-/dev/ttyUSB7}",raw,echo=0 EXEC:"python3 $here/meter.py${*:+ $*}"
