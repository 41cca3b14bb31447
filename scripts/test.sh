#!/usr/bin/env bash
# Builds the project and its tests, starts the program (scripts/start.sh) and runs the tests.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -nologo -v q
scripts/start.sh
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" tests/bin/Tests.dll -appdomains required
