#!/usr/bin/env bash
# Builds the whole solution (dotnet) and runs the tests under Mono with the xunit console runner.
# Usage: ./build.sh [extra xunit.console options]
set -euo pipefail
cd "$(dirname "$0")"

dotnet build Titanium.sln -nologo -clp:ErrorsOnly

pacotes=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
runner="$pacotes/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
mono "$runner" tests/Titanium.Tests/bin/Debug/Titanium.Tests.dll -noshadow -nocolor "$@"
