#!/usr/bin/env python3
# Reader for the bytes the printer stand-in (printer.py) saved: prints the ESC/POS text as GBK
# text and shows the commands as [tags] (size, align, barcode, QR, feed, cut, cash drawer).
#   python3 escpos_read.py [/tmp/printer.bin]
import sys


def read(data):
    out, text, i, n = [], bytearray(), 0, len(data)

    def flush():
        if text:
            out.append(text.decode("gbk", "replace"))
            text.clear()

    while i < n:
        b = data[i]
        if b == 0x0A:
            flush(); out.append("\n"); i += 1
        elif b == 0x1B and i + 1 < n:
            c = data[i + 1]
            flush()
            if c == 0x40: i += 2
            elif c == 0x61: out.append(["", "[center]", "[right]"][data[i + 2] % 3] if data[i + 2] else ""); i += 3
            elif c == 0x64: out.append("\n" * data[i + 2]); i += 3
            elif c == 0x70: out.append("[open cash box]"); i += 5
            else: i += 3
        elif b == 0x1C and i + 1 < n and data[i + 1] == 0x26:
            i += 2
        elif b == 0x1D and i + 1 < n:
            c = data[i + 1]
            flush()
            if c == 0x21:
                s = data[i + 2]
                if s: out.append(f"[x{(s & 0x0F) + 1}]")
                i += 3
            elif c == 0x56: out.append("[cut]\n"); i += 4 if data[i + 2] in (0x41, 0x42) else 3
            elif c == 0x6B:
                m, ln = data[i + 2], data[i + 3]
                out.append(f"[barcode {data[i + 4:i + 4 + ln].decode('ascii', 'replace').lstrip('{B')}]")
                i += 4 + ln
            elif c == 0x28 and data[i + 2] == 0x6B:
                ln = data[i + 3] + data[i + 4] * 256
                body = data[i + 5:i + 5 + ln]
                if body[:2] == b"\x31\x50":
                    out.append(f"[qrcode {body[3:].decode('utf-8', 'replace')}]")
                i += 5 + ln
            else: i += 3
        else:
            text.append(b); i += 1
    flush()
    return "".join(out)


if __name__ == "__main__":
    path = sys.argv[1] if len(sys.argv) > 1 else "/tmp/printer.bin"
    sys.stdout.write(read(open(path, "rb").read()))
