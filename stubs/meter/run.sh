#!/bin/bash
# Stand-in for the meters: builds the pty shim, links a pseudo-terminal as COM1 in the program's
# folder with socat and answers Modbus requests on it with meter.py (pass --32 for 32-bit mode).
# Start the program from that folder with the shim preloaded, as this script prints.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
prog="${PROG_DIR:-$here/../../src/bin/Debug/net48}"
prog="$(cd "$prog" && pwd)"
mkdir -p "$here/bin"
gcc -shared -fPIC -O2 -o "$here/bin/ptyshim.so" "$here/ptyshim.c" -ldl
echo "meter stand-in on $prog/COM1; start the program with:"
echo "  cd $prog && LD_PRELOAD=$here/bin/ptyshim.so MONO_IOMAP=all mono MeterManager.exe"
exec socat PTY,link="$prog/COM1",raw,echo=0 EXEC:"python3 $here/meter.py $*"
