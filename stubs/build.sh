#!/bin/bash
# Builds the native stand-ins (stubs/native) into stubs/native/lib, from where CashierNew.csproj
# copies them next to CashierNew.exe: libwinapi.so (user32/kernel32/gdi32) and
# libwxpayfacepos.so (LibWxpayFacePos.dll). CashierNew.exe.config maps the DLL names to them.
# libptyserial.so is preloaded (LD_PRELOAD) so that Mono's SerialPort opens a pty.
set -euo pipefail
cd "$(dirname "$0")/native"
mkdir -p lib
gcc -shared -fPIC -O2 -Wall -o lib/libwinapi.so winapi.c -ldl
gcc -shared -fPIC -O2 -Wall -o lib/libwxpayfacepos.so wxpayfacepos.c
gcc -shared -fPIC -O2 -Wall -o lib/libptyserial.so ptyserial.c -ldl
