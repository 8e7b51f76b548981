#!/usr/bin/env bash
# Builds libkernel32.so, the INI stand-in for kernel32 (see ini.c). ValreRa.Libs.csproj copies it
# next to ValreRa.Libs.dll, where Mono looks for DllImport("kernel32").
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -Wall -o libkernel32.so ini.c
