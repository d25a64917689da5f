#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb, xdotool), builds the program and its tests, and runs the tests under
# Xvfb. Prints "N passed, N failed" and fails when a test fails.
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null || ! command -v xdotool >/dev/null; then
    sudo=""
    [ "$(id -u)" -eq 0 ] || sudo="sudo"
    $sudo apt-get update -qq
    DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq mono-complete xvfb xauth xdotool >/dev/null
fi

dotnet build tests/LANNOLOR.Flooding.GUI.Tests -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"

export MONO_IOMAP=all
# Mono's file dialogs open in the desktop folder when the last folder used is gone; without one
# they stop on a message box.
mkdir -p "$HOME/Desktop"
# Now and then Mono's libgdiplus aborts in native code on freeing a font ("double free or
# corruption"), and its crash reporter then hangs: a run that ends with no summary runs once more.
for attempt in 1 2; do
    set +e
    output=$(cd tests/LANNOLOR.Flooding.GUI.Tests/bin/Debug/net48 && timeout 600 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" LANNOLOR.Flooding.GUI.Tests.dll 2>&1)
    status=$?
    set -e
    echo "$output"
    summary=$(echo "$output" | grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" | tail -1)
    [ -n "$summary" ] && break
done
if [ -z "$summary" ]; then
    echo "0 passed, 1 failed (the test run did not finish)"
    exit 1
fi
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$status" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$errors" -eq 0 ]
