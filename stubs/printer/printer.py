#!/usr/bin/env python3
# Stand-in for a network receipt printer (ESC/POS over TCP, like port 9100 of a real one).
# Listens on 127.0.0.1:<port> and appends every byte it receives to a file.
#   python3 printer.py [--port 9100] [--out /tmp/printer.bin]
# Set the printer in the client to type NET, name 127.0.0.1:<port>. Read the file with escpos_read.py.
import argparse
import socket
import threading

ap = argparse.ArgumentParser()
ap.add_argument("--port", type=int, default=9100)
ap.add_argument("--out", default="/tmp/printer.bin")
args = ap.parse_args()
lock = threading.Lock()


def serve(conn):
    with conn:
        while True:
            data = conn.recv(65536)
            if not data:
                break
            with lock, open(args.out, "ab") as f:
                f.write(data)


srv = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
srv.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
srv.bind(("127.0.0.1", args.port))
srv.listen(8)
print(f"printer stand-in on 127.0.0.1:{args.port}, writing {args.out}", flush=True)
while True:
    c, _ = srv.accept()
    threading.Thread(target=serve, args=(c,), daemon=True).start()
