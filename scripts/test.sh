#!/usr/bin/env bash
# Builds everything and runs all tests (under Mono, on a virtual display).
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/prepare.sh
bash scripts/servicios.sh
dotnet build src/Presentation.csproj
xvfb-run -a dotnet test tests/Tests.csproj
