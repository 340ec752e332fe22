#!/usr/bin/env bash
# README's test command: builds the program, the stand-ins and the tests, then runs the tests with
# xunit's console runner under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/MR300_SWDL.Tests/MR300_SWDL.Tests.csproj -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
exe_dir=$PWD/bin/Debug/net48
xvfb-run -a env LD_PRELOAD="$exe_dir/libserialpins.so" LD_LIBRARY_PATH="$exe_dir" MONO_IOMAP=all \
  mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/MR300_SWDL.Tests/bin/Debug/net48/MR300_SWDL.Tests.dll "$@"
