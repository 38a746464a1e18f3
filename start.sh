#!/usr/bin/env bash
# Builds and starts the program: on the current DISPLAY, or in a virtual one when there is none.
set -e
cd "$(dirname "$0")"
bash setup.sh
exe=src/CB_BarCodeGenerator/bin/Debug/net48/CB_BarCodeGenerator.exe
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then
  exec mono "$exe"
fi
exec xvfb-run -a mono "$exe"
