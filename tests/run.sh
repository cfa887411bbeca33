#!/usr/bin/env bash
# Runs the xunit tests under Mono on a virtual display; the last line reads "N passed, N failed".
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
out=tests/bin/Debug/net48
# The runner sits beside tests.dll, so Application.StartupPath (where db_config.ini is read) is that folder.
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/* "$out/"
log=$(mktemp)
xvfb-run -a mono "$out/xunit.console.exe" "$out/tests.dll" -parallel none 2>&1 | tee "$log"
sum=$(grep -E "Total: [0-9]+" "$log" | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$sum"); failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$sum")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$sum"); skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$sum")
[ -n "$sum" ] || { echo "0 passed, 1 failed"; exit 1; }
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ]
