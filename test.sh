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
