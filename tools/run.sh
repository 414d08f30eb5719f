#!/usr/bin/env bash
# Builds the program, starts MariaDB and the stand-in training office service, then the program.
set -e
here=$(cd "$(dirname "$0")/.." && pwd)
export MONO_IOMAP=all LANG=${LANG:-C.UTF-8}
dotnet build "$here/Project_AutoPoint/Project_AutoPoint.csproj" -v q -nologo
dotnet build "$here/stubs/DaotaoServer/DaotaoServer.csproj" -v q -nologo
"$here/tools/start-db.sh"
if ! (exec 3<>/dev/tcp/127.0.0.1/8081) 2>/dev/null; then
  mono "$here/stubs/DaotaoServer/bin/Debug/net48/DaotaoServer.exe" 8081 &
  sleep 2
fi
cd "$here/Project_AutoPoint/bin/Debug/net48"
exec mono Project_AutoPoint.exe
