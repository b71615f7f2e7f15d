#!/usr/bin/env bash
# Builds ptyshim.so when needed and prints its path, for LD_PRELOAD: Mono's SerialPort.Open fails on
# a pseudo-terminal without it.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
[ "$here/ptyshim.so" -nt "$here/ptyshim.c" ] || gcc -shared -fPIC -O2 -o "$here/ptyshim.so" "$here/ptyshim.c" -ldl
echo "$here/ptyshim.so"
