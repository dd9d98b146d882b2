// Stand-in for the device SDK that the three Form1 files import: the real SDK is outside code
// that cannot be had here. It does the SDK's work for real over TCP: each call becomes ESC/POS
// command bytes, a transaction is buffered from TransactionPrint(11) to TransactionPrint(12),
// and every result code comes from what happened on the connection or from the printer's answer.
// The interfaces other than the network (USB 3, COM 4, LPT 5, Bluetooth 1) cannot exist here:
// they are reached through the device stand-in (stubs/DeviceStandIn) on 127.0.0.1, which answers
// for them under the names that its search answer gives.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace com.citizen.sdk
{
    public class ESCPOSPrinter : IDisposable
    {
        private Link link;
        private Encoding encoding = Encoding.UTF8;
        private MemoryStream transaction;
        private int status;
        private string commProperties = "";
        // What the printer is set to now, so that a command is sent only when a value changes.
        private int font, align, bold, underline, size;

        public int Connect(int type, string address)
        {
            return Connect(type, address, Link.PrinterPort);
        }

        public int Connect(int type, string address, int port)
        {
            if (link != null) return (int)ResultCodes.ERR_CONNECTED;
            link = Link.Open(type == 0 ? address : "127.0.0.1", type == 0 ? port : Link.PrinterPort, 5000);
            if (link == null) return (int)ResultCodes.ERR_CONNECT;
            string[] answer = type == 0 ? new[] { "OK" }
                : link.Ask("?OPEN " + type + " " + address + (type == 4 ? " " + commProperties : ""), 5000);
            if (answer.Length == 0 || answer[0] != "OK")
            {
                Disconnect();
                return (int)ResultCodes.ERR_CONNECT;
            }
            font = align = bold = underline = size = -1;
            return (int)ResultCodes.SUCCESS;
        }

        public int Disconnect()
        {
            if (link == null) return (int)ResultCodes.ERR_NOT_CONNECTED;
            link.Close();
            link = null;
            transaction = null;
            return (int)ResultCodes.SUCCESS;
        }

        public void Dispose()
        {
            Disconnect();
        }

        /// <summary>
        /// Asks each host of the DEVICE_SDK_HOSTS setting (127.0.0.1 unless set) on the printer port
        /// for the printers it has on the given interface. Nothing is broadcast.
        /// </summary>
        public CitizenPrinterInfo[] SearchCitizenPrinter(int type, int timeoutSeconds, ref int result)
        {
            List<CitizenPrinterInfo> found = new List<CitizenPrinterInfo>();
            foreach (string host in Link.SearchHosts)
            {
                Link l = Link.Open(host, Link.PrinterPort, timeoutSeconds * 1000);
                if (l == null) continue;
                string[] answer = l.Ask("?SEARCH " + type, timeoutSeconds * 1000);
                l.Close();
                if (answer.Length == 0) continue;
                CitizenPrinterInfo info = new CitizenPrinterInfo();
                if (type == 0) info.ipAddress = host;
                foreach (string line in answer)
                {
                    string[] kv = line.Split(new[] { '=' }, 2);
                    typeof(CitizenPrinterInfo).GetField(kv[0])?.SetValue(info, kv[1]);
                }
                found.Add(info);
            }
            result = found.Count > 0 ? (int)ResultCodes.SUCCESS : (int)ResultCodes.ERR_NO_TARGET;
            return found.ToArray();
        }

        /// <summary>Sent with a COM connection: baud rate, parity and flow control.</summary>
        public int SetCommProperties(int baudRate, int parity, int flowControl)
        {
            commProperties = baudRate + "," + parity + "," + flowControl;
            return (int)ResultCodes.SUCCESS;
        }

        /// <summary>Asks the printer for its state (DLE EOT 1, 2 and 4) and keeps it for Status().</summary>
        public int PrinterCheck()
        {
            if (link == null) return (int)ResultCodes.ERR_NOT_CONNECTED;
            link.Drain();
            link.Write(new byte[] { 0x10, 0x04, 1, 0x10, 0x04, 2, 0x10, 0x04, 4 });
            byte[] answer = link.Read(3, 3000);
            if (answer.Length < 3) return (int)ResultCodes.ERR_NO_RESPONSE;
            status = ((answer[0] & 0x08) != 0 ? (int)PrinterStatusBits.STATUS_OFF_LINE : 0)
                | ((answer[1] & 0x04) != 0 ? (int)PrinterStatusBits.STATUS_COVER_OPEN : 0)
                | ((answer[2] & 0x60) != 0 ? (int)PrinterStatusBits.STATUS_RECEIPT_EMPTY : 0);
            return (int)ResultCodes.SUCCESS;
        }

        public int Status()
        {
            return status;
        }

        public int SetEncoding(string name)
        {
            try { encoding = Encoding.GetEncoding(name); }
            catch (ArgumentException) { return (int)ResultCodes.ERR_PARAM; }
            return (int)ResultCodes.SUCCESS;
        }

        /// <summary>
        /// 11 starts buffering what is printed; 12 sends the buffer, then asks the printer and
        /// reports its state: cover open, paper out or offline.
        /// </summary>
        public int TransactionPrint(int control)
        {
            if (link == null) return (int)ResultCodes.ERR_NOT_CONNECTED;
            if (control == (int)ActionTypes.NORMAL)
            {
                transaction = new MemoryStream();
                return (int)ResultCodes.SUCCESS;
            }
            if (control != (int)ActionTypes.DOUBLE || transaction == null) return (int)ResultCodes.ERR_PARAM;
            byte[] data = transaction.ToArray();
            transaction = null;
            if (!link.Write(data)) return (int)ResultCodes.ERR_FAILURE;
            int result = PrinterCheck();
            if (result != (int)ResultCodes.SUCCESS) return result;
            if ((status & (int)PrinterStatusBits.STATUS_COVER_OPEN) != 0) return (int)ResultCodes.ERR_COVER_OPEN;
            if ((status & (int)PrinterStatusBits.STATUS_RECEIPT_EMPTY) != 0) return (int)ResultCodes.ERR_PAPER_OUT;
            if ((status & (int)PrinterStatusBits.STATUS_OFF_LINE) != 0) return (int)ResultCodes.ERR_OFFLINE;
            return (int)ResultCodes.SUCCESS;
        }

        /// <summary>
        /// Font 0, 1 or 2 (A, B, C). Alignment 0 left, 8 centre, 16 right, with 128 for underline.
        /// Style 1 bold, 16 underlined.
        /// </summary>
        public int PrintText(string data, int font, int alignment, int style)
        {
            return Text(data, font, Align(alignment), style & 1,
                (style & (int)PrinterStyle.UNDERLINED) != 0 || (alignment & 128) != 0 ? 1 : 0, 0);
        }

        /// <summary>
        /// Prints data padded with spaces, or cut, to width columns of the given character size
        /// (GS ! : 16 double width, 1 double height), a full-width character taking two. Side 0
        /// puts the text on the left, 1 on the right.
        /// </summary>
        public int PrintPaddingText(string data, int font, int size, int width, int side)
        {
            StringBuilder text = new StringBuilder();
            int columns = 0;
            foreach (char c in data)
            {
                int w = c < 0x100 || (c >= 0xFF61 && c <= 0xFF9F) ? 1 : 2;
                if (columns + w > width) break;
                text.Append(c);
                columns += w;
            }
            string pad = new string(' ', width - columns);
            return Text(side == 0 ? text + pad : pad + text, font, align, 0, 0, size);
        }

        /// <summary>Prints data as it is, in the current font and size.</summary>
        public int PrintNormal(string data)
        {
            return Send(encoding.GetBytes(data));
        }

        public int PrintData(byte[] data)
        {
            return Send(data);
        }

        /// <summary>
        /// Draws data with a font of this machine (System.Drawing) and prints it as a raster image.
        /// style is a FontStyle (1 bold); attribute holds the alignment as in PrintText; the size
        /// is in points at the printer's 203 dpi, scaled by widthPercent and heightPercent.
        /// </summary>
        public int PrintTextPCFont(string data, int style, string fontName, int points, int attribute,
            int widthPercent, int heightPercent)
        {
            string text = data.TrimEnd('\n');
            using (Font f = new Font(fontName, points * 203f / 72f, (FontStyle)style, GraphicsUnit.Pixel))
            using (Bitmap probe = new Bitmap(1, 1))
            {
                SizeF measured;
                using (Graphics g = Graphics.FromImage(probe)) measured = g.MeasureString(text, f);
                int w = Math.Max(1, (int)(measured.Width * widthPercent / 100));
                int h = Math.Max(1, (int)(measured.Height * heightPercent / 100));
                using (Bitmap image = new Bitmap(w, h))
                {
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        g.Clear(Color.White);
                        g.ScaleTransform(widthPercent / 100f, heightPercent / 100f);
                        g.DrawString(text, f, Brushes.Black, 0, 0);
                    }
                    return Raster(image, Align(attribute));
                }
            }
        }

        /// <summary>
        /// Reads a bitmap file and prints it as a raster image, at its own width (-11) or scaled
        /// to width dots. A Windows path (.\name) is read as a path of this machine.
        /// </summary>
        public int PrintBitmap(string fileName, int width, int alignment, int mode)
        {
            string path = fileName.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path)) return (int)ResultCodes.ERR_NO_FILE;
            Bitmap bitmap;
            try { bitmap = new Bitmap(path); }
            catch (Exception) { return (int)ResultCodes.ERR_UNSUPPORTED; }
            using (bitmap)
            {
                if (width == -11) return Raster(bitmap, Align(alignment));
                using (Bitmap scaled = new Bitmap(bitmap, width, Math.Max(1, bitmap.Height * width / bitmap.Width)))
                    return Raster(scaled, Align(alignment));
            }
        }

        /// <summary>GS k with the symbology, after its height, module width, HRI position and alignment.</summary>
        public int PrintBarCode(string data, int symbology, int height, int width, int alignment, int hri)
        {
            int m;
            switch (symbology)
            {
                case (int)BarCodeType.UPCA: m = 65; break;
                case (int)BarCodeType.JAN13: m = 67; break;
                case (int)BarCodeType.CODE39: m = 69; break;
                case (int)BarCodeType.CODABAR: m = 71; break;
                case (int)BarCodeType.CODE128: m = 73; data = "{B" + data; break;
                default: return (int)ResultCodes.ERR_PARAM;
            }
            List<byte> b = new List<byte> { 0x1D, 0x68, (byte)height, 0x1D, 0x77, (byte)width, 0x1D, 0x48, (byte)hri };
            Command(b, ref align, Align(alignment), 0x1B, 0x61);
            b.AddRange(new byte[] { 0x1D, 0x6B, (byte)m, (byte)data.Length });
            b.AddRange(Encoding.ASCII.GetBytes(data));
            return Send(b.ToArray());
        }

        /// <summary>GS ( k: model 2, module size, error correction level (48 to 51), store and print.</summary>
        public int PrintQRCode(string data, int moduleSize, int ecc, int alignment)
        {
            byte[] d = encoding.GetBytes(data);
            List<byte> b = new List<byte>();
            Command(b, ref align, Align(alignment), 0x1B, 0x61);
            b.AddRange(new byte[] { 0x1D, 0x28, 0x6B, 4, 0, 49, 65, 50, 0 });
            b.AddRange(new byte[] { 0x1D, 0x28, 0x6B, 3, 0, 49, 67, (byte)moduleSize });
            b.AddRange(new byte[] { 0x1D, 0x28, 0x6B, 3, 0, 49, 69, (byte)ecc });
            b.AddRange(new byte[] { 0x1D, 0x28, 0x6B, (byte)((d.Length + 3) % 256), (byte)((d.Length + 3) / 256), 49, 80, 48 });
            b.AddRange(d);
            b.AddRange(new byte[] { 0x1D, 0x28, 0x6B, 3, 0, 49, 81, 48 });
            return Send(b.ToArray());
        }

        /// <summary>Feeds and cuts: a full cut for FULL_CUT, a partial cut otherwise.</summary>
        public int CutPaper(int type)
        {
            return Send(new byte[] { 0x1D, 0x56, (byte)(type == (int)Cutting.FULL_CUT ? 65 : 66), 0 });
        }

        /// <summary>1 enters page mode, 2 prints the page and stays, 3 prints it and leaves, 4 cancels it.</summary>
        public int PageModePrint(int control)
        {
            switch (control)
            {
                case 1: return Send(new byte[] { 0x1B, 0x4C });
                case 2: return Send(new byte[] { 0x1B, 0x0C });
                case 3: return Send(new byte[] { 0x0C });
                case 4: return Send(new byte[] { 0x18 });
            }
            return (int)ResultCodes.ERR_PARAM;
        }

        /// <summary>The print area as "x,y,width,height" in dots (ESC W).</summary>
        public int SetPageModePrintArea(string area)
        {
            List<byte> b = new List<byte> { 0x1B, 0x57 };
            foreach (string n in area.Split(','))
            {
                if (!int.TryParse(n, out int v)) return (int)ResultCodes.ERR_PARAM;
                b.Add((byte)(v % 256));
                b.Add((byte)(v / 256));
            }
            return b.Count == 10 ? Send(b.ToArray()) : (int)ResultCodes.ERR_PARAM;
        }

        public int SetPageModeVerticalPosition(int position)
        {
            return Send(new byte[] { 0x1D, 0x24, (byte)(position % 256), (byte)(position / 256) });
        }

        public int SetPageModeHorizontalPosition(int position)
        {
            return Send(new byte[] { 0x1B, 0x24, (byte)(position % 256), (byte)(position / 256) });
        }

        /// <summary>1 left to right, 2 bottom to top, 3 right to left, 4 top to bottom (ESC T 0 to 3).</summary>
        public int SetPageModePrintDirection(int direction)
        {
            return Send(new byte[] { 0x1B, 0x54, (byte)(direction - 1) });
        }

        /// <summary>Line spacing in dots (ESC 3).</summary>
        public int SetRecLineSpacing(int spacing)
        {
            return Send(new byte[] { 0x1B, 0x33, (byte)spacing });
        }

        /// <summary>0, 1, 2 as ESC a; or 8 centre and 16 right, as PrintText takes them.</summary>
        private static int Align(int value)
        {
            return (value & (int)Alignment.CENTER) != 0 ? 1 : (value & 16) != 0 ? 2 : value & 3;
        }

        private int Text(string data, int font, int align, int bold, int underline, int size)
        {
            List<byte> b = new List<byte>();
            Command(b, ref this.font, font, 0x1B, 0x4D);
            Command(b, ref this.align, align, 0x1B, 0x61);
            Command(b, ref this.bold, bold, 0x1B, 0x45);
            Command(b, ref this.underline, underline, 0x1B, 0x2D);
            Command(b, ref this.size, size, 0x1D, 0x21);
            b.AddRange(encoding.GetBytes(data));
            return Send(b.ToArray());
        }

        private static void Command(List<byte> b, ref int current, int value, byte c1, byte c2)
        {
            if (current == value) return;
            b.AddRange(new[] { c1, c2, (byte)value });
            current = value;
        }

        /// <summary>GS v 0: a dot is printed where the image is darker than middle grey.</summary>
        private int Raster(Bitmap image, int alignment)
        {
            int bytesWide = (image.Width + 7) / 8;
            List<byte> b = new List<byte>();
            Command(b, ref align, alignment, 0x1B, 0x61);
            b.AddRange(new byte[] { 0x1D, 0x76, 0x30, 0, (byte)(bytesWide % 256), (byte)(bytesWide / 256),
                (byte)(image.Height % 256), (byte)(image.Height / 256) });
            for (int y = 0; y < image.Height; y++)
                for (int x = 0; x < bytesWide * 8; x += 8)
                {
                    int bits = 0;
                    for (int i = 0; i < 8; i++)
                        if (x + i < image.Width && image.GetPixel(x + i, y).GetBrightness() < 0.5f) bits |= 0x80 >> i;
                    b.Add((byte)bits);
                }
            return Send(b.ToArray());
        }

        /// <summary>Into the open transaction, or straight to the printer outside one.</summary>
        private int Send(byte[] data)
        {
            if (link == null) return (int)ResultCodes.ERR_NOT_CONNECTED;
            if (transaction != null) transaction.Write(data, 0, data.Length);
            else if (!link.Write(data)) return (int)ResultCodes.ERR_FAILURE;
            return (int)ResultCodes.SUCCESS;
        }
    }
}
