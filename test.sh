#!/usr/bin/env bash
# Builds every part and runs the tests under Mono; prints "N passed, N failed" and keeps dotnet test's exit code.
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build WinKart.sln -nologo -v q || exit 1
# The tests run on the SQL Server stand-in, with the schema loaded into a new data folder.
export SQLDATA=$(mktemp -d)/sqldata
if (exec 3<>/dev/tcp/127.0.0.1/${SQLPORT:-14330}) 2>/dev/null; then echo "port ${SQLPORT:-14330} is in use: stop that server first" >&2; exit 1; fi
./start.sh sqlserver || exit 1
dotnet test tests/Tests.csproj --no-build -nologo "$@" 2>&1 | tee run-tests.log; rc=${PIPESTATUS[0]}
grep -E '^(Passed|Failed)!' run-tests.log | sed -E 's/.*Failed: +([0-9]+), Passed: +([0-9]+), Skipped: +([0-9]+).*/\2 \1 \3/' \
  | awk '{p+=$1;f+=$2;s+=$3} END{printf "%d passed, %d failed, %d skipped\n",p,f,s}'
rm -f run-tests.log
kill "$(cat run/sqlserver.pid)" 2>/dev/null; rm -rf "$(dirname "$SQLDATA")"
exit $rc
