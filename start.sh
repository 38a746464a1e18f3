#!/usr/bin/env bash
# Builds and starts the program: on the current DISPLAY, or in a virtual one when there is none.
set -e
cd "$(dirname "$0")"
bash setup.sh
# Help and Purchase... hand their pages to xdg-open, which needs a web browser.
if ! command -v x-www-browser >/dev/null; then
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends dillo >/dev/null
fi
exe=src/CB_BarCodeGenerator/bin/Debug/net48/CB_BarCodeGenerator.exe
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then
  exec mono "$exe"
fi
exec xvfb-run -a mono "$exe"
