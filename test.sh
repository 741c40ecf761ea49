#!/bin/bash
# Builds both programs and the tests, then runs the tests under Mono on a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -c Release
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/nunit.consolerunner/3.16.3/tools)
cd tests/bin/Release
MONO_IOMAP=all xvfb-run -a mono "$runner/nunit3-console.exe" Tests.dll --noresult
