#!/usr/bin/env bash
# Builds everything (managed code, stand-ins, native libraries) and runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Client.slnx -nologo -v q -clp:ErrorsOnly
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none -noshadow "$@"
