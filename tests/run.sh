#!/usr/bin/env bash
# Builds the program and runs every test against a fresh database in the stand-in SQL Server
# (stubs/SqlServer), on port 1433 as the Data layer's connection string expects. Arguments go to
# dotnet test (e.g. --filter Name~ProgramTests).
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all

dotnet build JalviLia.sln
dotnet build -c Release stubs/SqlServer/SqlServer.csproj

data=$(mktemp -d)
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll --port 1433 --data "$data" --fresh > "$data/server.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
for _ in $(seq 1 120); do
    grep -q "listening" "$data/server.log" && break
    kill -0 $server 2>/dev/null || { cat "$data/server.log"; exit 1; }
    sleep 0.5
done

set +e
# A fresh home for the program under test: Mono's file dialogs keep their last folder there and
# start in ~/Desktop, which must exist.
mkdir -p "$data/home/Desktop"
HOME="$data/home" xvfb-run -a dotnet test JalviLia.sln --no-build "$@" 2>&1 | tee "$data/test.log"
status=${PIPESTATUS[0]}
set -e
summary=$(grep -E "Failed: +[0-9]+, Passed: +[0-9]+" "$data/test.log" | tail -1)
failed=$(sed -E 's/.*Failed: +([0-9]+).*/\1/' <<<"$summary")
passed=$(sed -E 's/.*Passed: +([0-9]+).*/\1/' <<<"$summary")
echo "${passed:-0} passed, ${failed:-0} failed"
exit $status
