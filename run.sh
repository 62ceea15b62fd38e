#!/usr/bin/env bash
# run.sh: "bash run.sh test" builds everything and runs the tests on a fresh database;
# "bash run.sh [username]" starts the program (LoginCreation, or Questionare for that account).
# Both install what is missing, point sqlserver.example at this machine, and start Xvfb and the
# SQL Server stand-in of stubs/SqlServer where they are needed, stopping them afterwards.
set -eu
cd "$(dirname "$0")"

if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel xvfb
fi
grep -q 'sqlserver\.example' /etc/hosts || echo '127.0.0.1 sqlserver.example' >> /etc/hosts

started=()
trap 'for pid in ${started[@]+"${started[@]}"}; do kill "$pid" 2>/dev/null || true; done' EXIT
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :99 -screen 0 1024x768x24 >/dev/null 2>&1 &
    started+=($!)
    export DISPLAY=:99
fi
listening() { (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; }
start_stand_in() {
    dotnet build stubs/SqlServer
    dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$1" &
    started+=($!)
    until listening; do kill -0 $!; sleep 0.2; done
}

if [ "${1:-}" = test ]; then
    dotnet build tests
    if listening; then
        echo "port 1433 is taken: stop what listens there first" >&2
        exit 1
    fi
    database=$(mktemp -u /tmp/SQLManager-XXXXXX.db)
    start_stand_in "$database"
    runner=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
    status=0
    mono "$runner" tests/bin/Debug/net48/SQLManager.Tests.dll || status=$?
    rm -f "$database"
    exit $status
else
    dotnet build src
    if ! listening; then
        start_stand_in stubs/SqlServer/SQLManager.db
    fi
    mono src/bin/Debug/net48/SQLManager.exe "$@"
fi
