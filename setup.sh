#!/usr/bin/env bash
# Installs what the program needs here when it is missing (Mono, libgdiplus, a font, Xvfb,
# xdg-utils for web pages, and the stand-in printer of stubs/printer), then builds the project
# given, by default the program.
set -e
cd "$(dirname "$0")"
missing=()
for package in mono-devel libgdiplus fonts-dejavu-core xvfb xauth xdg-utils; do
  dpkg -s "$package" >/dev/null 2>&1 || missing+=("$package")
done
if [ ${#missing[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends "${missing[@]}" >/dev/null
fi
bash stubs/printer/setup.sh
dotnet build "${1:-src/CB_BarCodeGenerator/CB_BarCodeGenerator.csproj}" -nologo -v q
