#!/usr/bin/env bash
# Builds everything and runs all tests (under Mono, on a virtual display), on a fresh database.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/prepare.sh --nueva
bash scripts/servicios.sh
dotnet build src/Presentation.csproj
set +e
xvfb-run -a dotnet test tests/Tests.csproj 2>&1 | tee /tmp/ventas-tests.log
rc=${PIPESTATUS[0]}
set -e
# The plain closing line: N passed, N failed
sed -nE 's/.*Failed: +([0-9]+), Passed: +([0-9]+), Skipped: +([0-9]+).*/\2 passed, \1 failed, \3 skipped/p' /tmp/ventas-tests.log | tail -n 1
exit $rc
