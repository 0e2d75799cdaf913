#!/usr/bin/env bash
# Prepares the database and the stand-in servers, builds, and starts the program on a display.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/prepare.sh
bash scripts/servicios.sh
dotnet build src/Presentation.csproj
export MONO_IOMAP=all
# The program's amounts and dates are written for a Mexican Spanish desktop.
export LANG=es_MX.UTF-8
if [ -n "${DISPLAY:-}" ]; then
  mono src/bin/Debug/net48/Presentation.exe
else
  xvfb-run -a mono src/bin/Debug/net48/Presentation.exe
fi
