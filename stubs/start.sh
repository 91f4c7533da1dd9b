#!/usr/bin/env bash
# Builds the device stand-in (dsp1x2) and the pty shim (ptyshim.so) into stubs/bin,
# then joins the stand-in to the pseudo-terminal /tmp/ttyDSP with socat, in the background.
# The stand-in's log (every frame, decoded) goes to stubs/bin/dsp1x2.log.
# "start.sh build" only builds.
set -e
cd "$(dirname "$0")"
mkdir -p bin
gcc -O2 -Wall -o bin/dsp1x2 dsp1x2.c
gcc -O2 -Wall -shared -fPIC -o bin/ptyshim.so ptyshim.c -ldl
[ "$1" = build ] && exit 0
pkill -f "link=/tmp/ttyDSP EXEC" || true
rm -f /tmp/ttyDSP
nohup socat pty,raw,echo=0,link=/tmp/ttyDSP EXEC:"$PWD/bin/dsp1x2" 2>bin/dsp1x2.log >/dev/null </dev/null &
for i in $(seq 50); do [ -e /tmp/ttyDSP ] && exit 0; sleep 0.1; done
echo "socat did not make /tmp/ttyDSP" >&2
exit 1
