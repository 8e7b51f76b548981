#!/usr/bin/env bash
# Builds libuser32.so, the FindWindow/SendMessage stand-in for user32 (see user32.c; ValreRa.Libs.csproj
# copies it next to ValreRa.Libs.dll, where Mono looks for DllImport("user32")), and SISTTSServer.exe,
# the stand-in speech server window (run with mono; see SISTTSServer.cs).
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -Wall -o libuser32.so user32.c
mcs -nologo -r:System.Windows.Forms.dll -r:Mono.Posix.dll -out:SISTTSServer.exe SISTTSServer.cs
