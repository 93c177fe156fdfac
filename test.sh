#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono (under Xvfb, since they make forms).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
# The program assumes the Polish culture; Mono takes it (and the text files' encoding) from LANG.
export LANG=pl_PL.UTF-8
dotnet build tests/Dokumenty.Tests/Dokumenty.Tests.csproj -c Release -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
timeout 1800 xvfb-run -a mono "$runner" tests/Dokumenty.Tests/bin/Release/net48/Dokumenty.Tests.dll -parallel none "$@"
