#!/usr/bin/env bash
# Builds the program and its tests and runs the tests under Mono in a virtual X display.
set -eo pipefail
cd "$(dirname "$0")"
bash setup.sh tests/CB_BarCodeGenerator.Tests/CB_BarCodeGenerator.Tests.csproj
# The tests type keys through the X server.
command -v xdotool >/dev/null || DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends xdotool >/dev/null
out=tests/CB_BarCodeGenerator.Tests/bin/Debug/net48
log=$(mktemp)
status=0
MONO_IOMAP=all xvfb-run -a mono "$out/xunit.console.exe" "$out/CB_BarCodeGenerator.Tests.dll" -noappdomain | tee "$log" || status=$?
# The runner's summary as a plain closing line.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" |
  { read -r total errors failed skipped && echo "tests: $((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"; }
rm -f "$log"
exit $status
