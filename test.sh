#!/usr/bin/env bash
# Builds everything, starts what the tests need on test ports, runs every test under Mono with the
# xunit console runner, stops what it started, and ends with the line "N passed, N failed".
set -u
cd "$(dirname "$0")"
export WWB_ROOT=$PWD
mkdir -p run
if ! dotnet build WebWatchBot.slnx -nologo -v q > run/build.log 2>&1; then
    grep -E "error" run/build.log | sort -u | head -50
    echo "0 passed, 1 failed"
    exit 1
fi
# The site and its SQL Server stand-in on test ports with a fresh database (start.sh), stopped on exit.
rm -rf run/test
export WWB_RUN=run/test WWB_PORT=${WWB_TEST_PORT:-18080} WWB_SQL_PORT=${WWB_TEST_SQL_PORT:-14330} \
    WWB_FCGI_PORT=${WWB_TEST_FCGI_PORT:-19000} WWB_SMTP_PORT=${WWB_TEST_SMTP_PORT:-12525} \
    WWB_SERVICE_PORT=${WWB_TEST_SERVICE_PORT:-12626} WWB_DETACH=1 WWB_SKIP_BUILD=1
trap 'kill $(cat run/test/pids 2> /dev/null) 2> /dev/null' EXIT
./start.sh > run/start.log 2>&1 || { cat run/start.log; echo "0 passed, 1 failed"; exit 1; }
export WWB_TEST_URL="http://127.0.0.1:$WWB_PORT"
export WWB_TEST_SQL="Server=127.0.0.1,$WWB_SQL_PORT;Database=WebWatchBot;User ID=sa;Password=webwatchbot;Pooling=false"
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Debug/net48/Tests.dll -parallel none -noappdomain "$@" 2>&1 | tee run/test.log
summary=$(grep -E "Total: [0-9]+" run/test.log | tail -1)
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$summary" ]; then total=0; failed=1; errors=0; skipped=0; fi
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$total" -gt 0 ]
