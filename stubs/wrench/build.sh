#!/usr/bin/env bash
# Builds bin/wrench.exe, the stand-in wrench (run with mono; see Wrench.cs and start.sh).
set -e
cd "$(dirname "$0")"
mkdir -p bin
mcs -nologo -r:Mono.Posix.dll -out:bin/wrench.exe Wrench.cs
