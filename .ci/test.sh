#!/bin/bash
# Builds the whole solution and runs the xunit tests under Mono (headless, Xvfb).
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build MaintenanceTool.sln -nologo -v:q -clp:NoSummary
cd tests/bin
export MONO_IOMAP=all
xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" MaintenanceTool.Tests.dll -noshadow -parallel none "$@"
