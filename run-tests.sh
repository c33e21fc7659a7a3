#!/usr/bin/env bash
# Builds the three parts, the stand-ins and the tests, then runs the tests under Mono with a
# virtual display. Ends with the line "N passed, N failed".
set -eo pipefail
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -nologo -v q
# Mono takes its culture from LC_ALL, then LANG; under C or C.UTF-8 it is the invariant culture, which
# Configuration.Initialize cannot turn into a language.
unset LC_ALL
export MONO_IOMAP=all LANG=en_US.UTF-8
# The forms' font, Microsoft Sans Serif, is Liberation Sans here (003_GARDAREN/fonts.conf), so they keep their size.
export FONTCONFIG_FILE="$PWD/003_GARDAREN/fonts.conf"
if [ -z "$DISPLAY" ]; then
    Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    XVFB=$!
    trap 'kill $XVFB' EXIT
    export DISPLAY=:97
    sleep 1
fi
set +e
timeout 1800 mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe tests/bin/Debug/net48/Tests.dll -noshadow | tee /tmp/ejviewer-tests.txt
status=${PIPESTATUS[0]}
summary=$(grep -E "Total: [0-9]+" /tmp/ejviewer-tests.txt | tail -1)
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $status
