#!/usr/bin/env bash
# Starts the program as its users run it: the stand-in SQL Server (unless one already listens on
# port 1433), then JalviLia.exe under Mono on the current DISPLAY.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all

dotnet build JalviLia.sln -v q -nologo
dotnet build -c Release stubs/SqlServer/SqlServer.csproj -v q -nologo

if ! (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; then
    mkdir -p .run/db
    dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll --port 1433 --data .run/db > .run/server.log 2>&1 &
    for _ in $(seq 1 120); do
        grep -q "listening" .run/server.log && break
        sleep 0.5
    done
fi

cd JalviLia.JalviLia/bin/Debug
exec mono JalviLia.exe
