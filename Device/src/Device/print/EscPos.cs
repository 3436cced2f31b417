/*
 * Builds one ESC/POS byte stream in a MemoryStream from a list of PrintData items. The constructor
 * writes the reset and Chinese-mode header; build walks the list, finishes any open line,
 * optionally feeds and cuts, and returns the bytes. Text is encoded as GBK and laid out by hand
 * with spaces, while column tracks how many columns the current line holds. Barcodes, QR codes and
 * whole-line text always start on a fresh line through endLine, and items that change alignment or
 * size restore left and size 1 afterwards. The stream is never cleared, so a second build returns
 * the earlier bytes followed by the new ones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Device.print
{
    /// <summary>
    /// 把模板项排成 ESC/POS 指令：GBK 文字、字号、对齐、条码、二维码、走纸、开钱箱、切纸。
    /// 列宽按 GBK 字节计（一个汉字两列），58mm 纸 32 列，80mm 纸 48 列。
    /// </summary>
    public class EscPos
    {
        public const int COLUMNS_58 = 32;
        public const int COLUMNS_80 = 48;

        private static readonly Encoding gbk = Encoding.GetEncoding(936);
        private MemoryStream stream = new MemoryStream();
        private int lineWidth;
        /// <summary>
        /// 当前行已排的列数
        /// </summary>
        private int column;

        public EscPos(int lineWidth = COLUMNS_58)
        {
            this.lineWidth = lineWidth;
            // ESC @ 初始化，FS & 进入汉字模式
            write(0x1B, 0x40, 0x1C, 0x26);
        }

        /// <summary>
        /// Column width of a string is its GBK byte count, so an ASCII letter counts 1 and a
        /// Chinese character counts 2. Example: "合计:" is 5, and null or empty gives 0.
        /// </summary>
        public static int getLength(string s)
        {
            return string.IsNullOrEmpty(s) ? 0 : gbk.GetByteCount(s);
        }

        public byte[] build(List<PrintData> list, bool cut = true)
        {
            addList(list);
            // A line left open by inline text is ended so the feed and cut start below it.
            if (column > 0)
            {
                newLine();
            }
            if (cut)
            {
                // 走纸 3 行后半切
                write(0x1B, 0x64, 3, 0x1D, 0x56, 0x42, 0);
            }
            return stream.ToArray();
        }

        private void addList(List<PrintData> list)
        {
            foreach (PrintData data in list)
            {
                // Null items and items with IsPrint false are skipped, and types not listed in the
                // switch produce no output.
                if (data == null || !data.IsPrint)
                {
                    continue;
                }
                switch (data.Type)
                {
                    case PrintDataType.TEXT:
                        addText(data);
                        break;
                    case PrintDataType.BAR_CODE:
                        addBarCode(data);
                        break;
                    case PrintDataType.QR_CODE:
                        addQrCode(data);
                        break;
                    case PrintDataType.LIST:
                        // Nested lists are laid out inline through recursion and share the same
                        // column state.
                        addList(data.ListData);
                        break;
                    case PrintDataType.SPACE1_ROW:
                        // The current line is finished first, so FeedPaperCount 2 adds exactly two
                        // blank lines and 0 adds none.
                        endLine();
                        for (int i = 0; i < data.FeedPaperCount; i++)
                        {
                            newLine();
                        }
                        break;
                    case PrintDataType.OPEN_CASH_BOX:
                        // ESC p 0 t1 t2：钱箱脚 2 脉冲
                        write(0x1B, 0x70, 0, 25, 250);
                        break;
                }
            }
        }

        private void addText(PrintData data)
        {
            // Text and Value print together except in the LEFT_SIDE branch, which places them
            // apart.
            string text = (data.Text ?? "") + (data.Value ?? "");
            // Font is the size multiplier, at least 1. It also multiplies the column count, since
            // a double-size character takes twice the columns.
            int size = Math.Max(1, (int)data.Font);
            // With no Width and any alignment other than LEFT_SIDE, the item gets a line to itself
            // and the printer's alignment command positions it, so no column counting is needed.
            if (data.Width <= 0 && data.Align != Align.LEFT_SIDE)
            {
                // 整行：由打印机对齐
                endLine();
                setAlign(data.Align);
                setSize(size);
                writeText(text);
                setSize(1);
                setAlign(Align.LEFT);
                newLine();
                return;
            }
            // From here on, layout is done with spaces, so printer alignment is forced to left; no
            // Width means the full line.
            int width = data.Width > 0 ? data.Width : lineWidth;
            setAlign(Align.LEFT);
            if (data.Align == Align.LEFT_SIDE)
            {
                // 左右两端：Text 靠左，Value 靠右，占满 Width 后换行
                int textLength = getLength(data.Text) * size;
                int valueLength = getLength(data.Value) * size;
                setSize(size);
                writeText(data.Text);
                setSize(1);
                // Spaces are written at size 1, so each fills one column. Example: width 32, Text
                // "Total" and Value "12.00" at size 1 leave 32 - 5 - 5 = 22 spaces; when the two
                // are wider than the width, no space is written.
                writeSpace(width - textLength - valueLength);
                setSize(size);
                writeText(data.Value);
                setSize(1);
                newLine();
                return;
            }
            int length = getLength(text) * size;
            int blank = Math.Max(0, width - length);
            // Example: width 10, text "ab" at size 1 and CENTER give length 2 and blank 8, with 4
            // spaces before and 4 after; right puts all 8 before, and LEFT puts all 8 after.
            int left = data.Align == Align.CENTER ? blank / 2 : data.Align == Align.right ? blank : 0;
            writeSpace(left);
            setSize(size);
            writeText(text);
            setSize(1);
            writeSpace(blank - left);
            // The item advances column by its full slot, max(width, length), which is 10 in the
            // example above. Once the line is full, or IsLn asks for it, a line feed resets
            // column.
            column += left + length + blank - left;
            if (data.IsLn || column >= lineWidth)
            {
                newLine();
            }
        }

        private void addBarCode(PrintData data)
        {
            string code = data.Value;
            if (string.IsNullOrEmpty(code))
            {
                return;
            }
            // Empty values return before this and leave the current line untouched; otherwise the
            // barcode starts on a fresh line with its own alignment.
            endLine();
            setAlign(data.Align);
            // "{B" is sent ahead of the code and counted in the length byte; Encoding.ASCII turns
            // any non-ASCII character into '?'.
            byte[] bytes = Encoding.ASCII.GetBytes("{B" + code);
            // GS h 高度，GS w 模块宽，GS H 2 条码下方印数字，GS k 73 CODE128
            write(0x1D, 0x68, 80, 0x1D, 0x77, 2, 0x1D, 0x48, 2, 0x1D, 0x6B, 73, (byte)bytes.Length);
            write(bytes);
            newLine();
            // Alignment returns to left after the feed so later inline text isn't affected.
            setAlign(Align.LEFT);
        }

        private void addQrCode(PrintData data)
        {
            string code = data.Value;
            if (string.IsNullOrEmpty(code))
            {
                return;
            }
            endLine();
            setAlign(data.Align);
            // QR data is encoded as UTF-8, unlike the GBK used for text.
            byte[] bytes = Encoding.UTF8.GetBytes(code);
            // 模块点数按宽度（像素）估算：150 → 4 … 350 → 8
            int module = Math.Min(16, Math.Max(3, (data.Width > 0 ? data.Width : 200) / 40));
            // QrErrorLevel is clamped to 0..3 and sent as a byte from 48 to 51.
            int level = 48 + Math.Min(3, Math.Max(0, data.QrErrorLevel));
            write(0x1D, 0x28, 0x6B, 4, 0, 0x31, 0x41, 0x32, 0);
            write(0x1D, 0x28, 0x6B, 3, 0, 0x31, 0x43, (byte)module);
            write(0x1D, 0x28, 0x6B, 3, 0, 0x31, 0x45, (byte)level);
            // The length counts the three bytes after the length field plus the data, and is
            // written low byte first. Example: 10 data bytes give len 13, sent as 13, 0; 300 bytes
            // give 303, sent as 47, 1.
            int len = bytes.Length + 3;
            write(0x1D, 0x28, 0x6B, (byte)(len % 256), (byte)(len / 256), 0x31, 0x50, 0x30);
            write(bytes);
            write(0x1D, 0x28, 0x6B, 3, 0, 0x31, 0x51, 0x30);
            newLine();
            setAlign(Align.LEFT);
        }

        private void setAlign(Align align)
        {
            // CENTER maps to 1, right to 2, and everything else, LEFT and LEFT_SIDE included, to
            // 0.
            byte n = (byte)(align == Align.CENTER ? 1 : align == Align.right ? 2 : 0);
            write(0x1B, 0x61, n);
        }

        /// <summary>
        /// GS ! n：n 倍宽高（1..8）
        /// </summary>
        private void setSize(int size)
        {
            int n = Math.Min(8, Math.Max(1, size)) - 1;
            // The same value goes into the high and low nibble so width and height scale equally.
            // Example: size 2 gives n = 1 and the byte 0x11, and sizes above 8 are capped at 8.
            write(0x1D, 0x21, (byte)((n << 4) | n));
        }

        private void writeSpace(int count)
        {
            // Zero or negative counts write nothing, which absorbs layouts where the content is
            // wider than the slot.
            if (count > 0)
            {
                writeText(new string(' ', count));
            }
        }

        private void writeText(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                write(gbk.GetBytes(text));
            }
        }

        private void endLine()
        {
            // Breaks only when something is on the line, so consecutive block items don't leave
            // blank lines between them.
            if (column > 0)
            {
                newLine();
            }
        }

        private void newLine()
        {
            // Line feed; the column count restarts at 0.
            write(0x0A);
            column = 0;
        }

        private void write(params byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
