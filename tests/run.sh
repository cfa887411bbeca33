#!/usr/bin/env bash
# Runs the xunit tests under Mono on a virtual display, with the SQL Server and HTTP stand-ins
# started on free ports and fresh data folders; the last line reads "N passed, N failed".
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
out=tests/bin/Debug/net48
data=$(mktemp -d)
# The programs' settings folder (config.ini) is GetTempPath() with "Temp" replaced: under $data, not /tmp.
export TMPDIR=$data/Temp && mkdir -p "$TMPDIR"
port() { python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])'; }
export SQLSTUB_PORT=$(port) HTTPSTUB_PORT=$(port) HTTPSTUB_DATA=$data/http
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$SQLSTUB_PORT" "$data/sql" > "$data/sql.log" 2>&1 &
sql=$!
dotnet stubs/HttpApis/bin/Debug/net10.0/HttpApis.dll "$HTTPSTUB_PORT" "$HTTPSTUB_DATA" > "$data/http.log" 2>&1 &
http=$!
trap 'kill $sql $http 2>/dev/null' EXIT
for p in $SQLSTUB_PORT $HTTPSTUB_PORT; do
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$p) 2>/dev/null && break; sleep 0.2; done
done
# The runner sits beside tests.dll, so Application.StartupPath (where db_config.ini is read) is that folder.
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/* "$out/"
log=$(mktemp)
xvfb-run -a mono "$out/xunit.console.exe" "$out/tests.dll" -parallel none "$@" 2>&1 | tee "$log"
sum=$(grep -E "Total: [0-9]+" "$log" | tail -1)
[ -n "$sum" ] || { echo "0 passed, 1 failed"; exit 1; }
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$sum"); failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$sum")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$sum"); skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$sum")
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ]
