#!/usr/bin/env bash
# Builds everything and runs all tests (MariaDB must be running: tools/start-db.sh).
set -e -o pipefail
here=$(cd "$(dirname "$0")/.." && pwd)
export MONO_IOMAP=all LANG=${LANG:-C.UTF-8}
# The score sheet opens its PDF through xdg-open; with no desktop, that must not start a browser.
export BROWSER=true
dotnet build "$here/tests/Project_AutoPoint.Tests/Project_AutoPoint.Tests.csproj" -v q -nologo
cd "$here/tests/Project_AutoPoint.Tests/bin/Debug/net48"
xvfb-run -a mono xunit.console.exe Project_AutoPoint.Tests.dll -noappdomain | tee test-output.txt
# The runner's summary as one plain line: "N passed, N failed".
awk '/Total: / { gsub(",", ""); for (i = 1; i < NF; i++) { if ($i == "Total:") t = $(i+1); if ($i == "Failed:" || $i == "Errors:") f += $(i+1) } }
     END { print t - f " passed, " f " failed" }' test-output.txt
