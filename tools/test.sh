#!/usr/bin/env bash
# Builds everything and runs all tests (MariaDB must be running: tools/start-db.sh).
set -e
here=$(cd "$(dirname "$0")/.." && pwd)
export MONO_IOMAP=all LANG=${LANG:-C.UTF-8}
# The score sheet opens its PDF through xdg-open; with no desktop, that must not start a browser.
export BROWSER=true
dotnet build "$here/tests/Project_AutoPoint.Tests/Project_AutoPoint.Tests.csproj" -v q -nologo
cd "$here/tests/Project_AutoPoint.Tests/bin/Debug/net48"
xvfb-run -a mono xunit.console.exe Project_AutoPoint.Tests.dll -noappdomain
