#!/usr/bin/env bash
# Builds everything, then runs the tests under Mono and Xvfb with the xunit console runner. The
# licence trial record gets a fresh home, as on a new PC.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build RibbonDXNet.sln
export XDG_DATA_HOME="$(mktemp -d)"
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow -parallel none "$@"
