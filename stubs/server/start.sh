#!/usr/bin/env bash
# Starts the merchant back-end stand-in (stubs/server) under Mono in the background.
# Builds it first if needed. Env: CASHIER_SERVER_RUN (dir for pid and log, default <repo>/run),
# CASHIER_SERVER_DATA (seed data file, default data.json next to the program), BUILD_SLOT.
# Usage: start.sh [stop]
set -e
here="$(cd "$(dirname "$0")" && pwd)"
repo="$(cd "$here/../.." && pwd)"
run="${CASHIER_SERVER_RUN:-$repo/run}"
mkdir -p "$run"
pidfile="$run/server.pid"
log="$run/server.log"
if [ -f "$pidfile" ] && kill -0 "$(cat "$pidfile")" 2>/dev/null; then
  if [ "$1" = "stop" ]; then kill "$(cat "$pidfile")"; rm -f "$pidfile"; echo "server stopped"; exit 0; fi
  echo "server already running (pid $(cat "$pidfile"))"; exit 0
fi
[ "$1" = "stop" ] && { echo "server not running"; exit 0; }
out="$here/bin/${BUILD_SLOT:-Debug}/net48"
exe="$out/CashierServer.exe"
newest="$(find "$here" -maxdepth 1 \( -name '*.cs' -o -name '*.csproj' -o -name 'data.json' \) -newer "$exe" 2>/dev/null | head -1)"
if [ ! -f "$exe" ] || [ -n "$newest" ]; then
  dotnet build "$here/Server.csproj" -v q -nologo >"$run/server-build.log" 2>&1 || { cat "$run/server-build.log"; exit 1; }
fi
cd "$out"
TZ=Asia/Shanghai nohup mono CashierServer.exe >"$log" 2>&1 &
echo $! >"$pidfile"
for i in $(seq 1 50); do
  grep -q "listening" "$log" 2>/dev/null && { echo "server started (pid $(cat "$pidfile")), log $log"; exit 0; }
  kill -0 "$(cat "$pidfile")" 2>/dev/null || { cat "$log"; exit 1; }
  sleep 0.2
done
echo "server did not report listening; see $log"; exit 1
