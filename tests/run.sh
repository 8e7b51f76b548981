#!/usr/bin/env bash
# Builds everything and runs all tests under Mono and Xvfb; the last line is "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
bash stubs/build.sh || exit 1
for p in tests/*/*.csproj; do
  dotnet build "$p" -nologo -v q || exit 1
done
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe
export MONO_IOMAP=all
# Mono's SerialPort.Open needs the modem-line shim on the stand-in wrench's pseudo-terminal.
shim=$PWD/stubs/ptyshim/libptyshim.so
passed=0; failed=0
for p in tests/*/*.csproj; do
  name=$(basename "$p" .csproj)
  dir=$(dirname "$p")/bin/Debug/net48
  (cd "$dir" && LD_PRELOAD=$shim xvfb-run -a mono "$runner" "$name.dll" -noshadow -xml "$name.xml")
  read -r t f s <<<"$(python3 - "$dir/$name.xml" <<'PY'
import sys, xml.etree.ElementTree as E
try:
    a = E.parse(sys.argv[1]).getroot().find('assembly')
    print(a.get('total'), a.get('failed'), a.get('skipped'))
except Exception:
    print(0, 1, 0)
PY
)"
  passed=$((passed + t - f - s)); failed=$((failed + f))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
