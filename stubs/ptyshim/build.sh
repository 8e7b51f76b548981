#!/usr/bin/env bash
# Builds libptyshim.so, the modem-line ioctl stand-in preloaded into Mono (LD_PRELOAD) so that
# SerialPort opens the wrench stand-in's pseudo-terminal (see ptyshim.c and stubs/wrench/).
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -Wall -o libptyshim.so ptyshim.c -ldl
