#!/usr/bin/env bash
# Starts two stand-in wrenches (see Wrench.cs) on /dev/ttyUSB0 and /dev/ttyUSB1, then the program
# under Mono with the modem-line shim preloaded (see stubs/ptyshim), and stops the stand-ins when
# the program exits. Builds the stand-ins and the program first; needs DISPLAY.
set -e
root=$(cd "$(dirname "$0")/../.." && pwd)
bash "$root/stubs/build.sh"
dotnet build "$root/ETWDMS" -nologo -v q
wrench="$root/stubs/wrench"
mono "$wrench/bin/wrench.exe" /dev/ttyUSB0 ETW-Alpha 2301001 "$wrench/seed-a.txt" &
alpha=$!
mono "$wrench/bin/wrench.exe" /dev/ttyUSB1 ETW-Bravo 2301002 "$wrench/seed-b.txt" &
bravo=$!
trap 'kill $alpha $bravo' EXIT
for i in $(seq 50); do
  [ -e /dev/ttyUSB0 ] && [ -e /dev/ttyUSB1 ] && break
  sleep 0.1
done
cd "$root/ETWDMS/bin/Debug/net48"
LD_PRELOAD="$root/stubs/ptyshim/libptyshim.so" MONO_IOMAP=all mono ETWDMS.exe
