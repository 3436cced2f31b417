#!/usr/bin/env bash
# Builds CashierNew, starts the stand-ins (server, network receipt printer; the scanner service is
# started by the client itself) and runs CashierNew.exe under Mono (on Xvfb when there is no display).
#   ./start.sh          log in as admin / 123456 (or cashier / 123456)
#   ./start.sh stop     stops the stand-ins
set -e
repo="$(cd "$(dirname "$0")" && pwd)"
run="$repo/run"
mkdir -p "$run"
export TZ=Asia/Shanghai MONO_IOMAP=all SCAN_CODES_FILE="$run/scan_codes.txt"
if [ "$1" = "stop" ]; then
  bash "$repo/stubs/server/start.sh" stop || true
  [ -f "$run/printer.pid" ] && kill "$(cat "$run/printer.pid")" 2>/dev/null; rm -f "$run/printer.pid"
  exit 0
fi
bash "$repo/stubs/build.sh"
dotnet build "$repo/CashierNew.sln" -v q -nologo
app="$repo/CashierNew/bin/Debug/net48"
cp "$repo"/stubs/scanner/bin/Debug/net48/*.exe "$repo"/stubs/scanner/bin/Debug/net48/*.dll "$app"/ 2>/dev/null || true
touch "$SCAN_CODES_FILE"
bash "$repo/stubs/server/start.sh"
if ! { [ -f "$run/printer.pid" ] && kill -0 "$(cat "$run/printer.pid")" 2>/dev/null; }; then
  nohup python3 "$repo/stubs/printer/printer.py" --port 9100 --out "$run/printer.bin" >"$run/printer.log" 2>&1 &
  echo $! >"$run/printer.pid"
fi
echo "printer stand-in: 127.0.0.1:9100 -> $run/printer.bin (read: python3 stubs/printer/escpos_read.py $run/printer.bin)"
echo "scanner stand-in: echo <code> >> $SCAN_CODES_FILE"
export FACE_CODES_FILE="$run/face_codes.txt"  # the face-pay terminal stand-in takes pay codes from it
# Mono's SerialPort opens a pty (socat's COM port stand-in) only with this preloaded (stubs/native/ptyserial.c).
export LD_PRELOAD="$repo/stubs/native/lib/libptyserial.so"
cd "$app"
if [ -z "$DISPLAY" ]; then
  exec xvfb-run -a -s "-screen 0 1366x768x24" mono CashierNew.exe
fi
exec mono CashierNew.exe
