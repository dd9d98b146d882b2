// Part of the stand-in for the device SDK (see ESCPOSPrinter.cs): a customer line display reached
// over TCP, driven with ESC/POS display commands.
using System;
using System.Text;

namespace com.citizen.sdk
{
    public class LineDisplay : IDisposable
    {
        private Link link;
        private Encoding encoding = Encoding.UTF8;

        public int Connect(int type, string address, int port)
        {
            if (link != null) return (int)ResultCodes.ERR_CONNECTED;
            link = Link.Open(address, port, 5000);
            return link == null ? (int)ResultCodes.ERR_CONNECT : (int)ResultCodes.SUCCESS;
        }

        public int Disconnect()
        {
            if (link == null) return (int)ResultCodes.ERR_NOT_CONNECTED;
            link.Close();
            link = null;
            return (int)ResultCodes.SUCCESS;
        }

        public void Dispose()
        {
            Disconnect();
        }

        /// <summary>Asks the display for its state (DLE EOT 1) and reports whether it answered.</summary>
        public int DisplayCheck()
        {
            if (link == null) return (int)ResultCodes.ERR_NOT_CONNECTED;
            link.Drain();
            int result = Send(new byte[] { 0x10, 0x04, 1 });
            if (result != (int)ResultCodes.SUCCESS) return result;
            return link.Read(1, 3000).Length == 1 ? (int)ResultCodes.SUCCESS : (int)ResultCodes.ERR_NO_RESPONSE;
        }

        public int SetEncoding(string name)
        {
            try { encoding = Encoding.GetEncoding(name); }
            catch (ArgumentException) { return (int)ResultCodes.ERR_PARAM; }
            return (int)ResultCodes.SUCCESS;
        }

        /// <summary>CLR: blank screen, cursor home.</summary>
        public int ClearDisplay()
        {
            return Send(new byte[] { 0x0C });
        }

        public int DisplayText(string text)
        {
            return Send(encoding.GetBytes(text));
        }

        /// <summary>With blink set, the display blinks (US E) while this text is shown.</summary>
        public int DisplayText(string text, bool blink)
        {
            int result = Send(new byte[] { 0x1F, 0x45, (byte)(blink ? 50 : 0) });
            return result != (int)ResultCodes.SUCCESS ? result : DisplayText(text);
        }

        /// <summary>US $: column and row counted from 1.</summary>
        public int SetCursorPosition(int column, int row)
        {
            return Send(new byte[] { 0x1F, 0x24, (byte)column, (byte)row });
        }

        /// <summary>Moves the cursor from where it is: HT right, BS left, LF down, US LF up.</summary>
        public int MoveCursor(int columns, int rows)
        {
            StringBuilder b = new StringBuilder();
            b.Append(columns > 0 ? '\t' : '\b', Math.Abs(columns));
            b.Insert(b.Length, rows > 0 ? "\n" : "\x1F\n", Math.Abs(rows));
            return Send(Encoding.ASCII.GetBytes(b.ToString()));
        }

        private int Send(byte[] data)
        {
            if (link == null) return (int)ResultCodes.ERR_NOT_CONNECTED;
            return link.Write(data) ? (int)ResultCodes.SUCCESS : (int)ResultCodes.ERR_FAILURE;
        }
    }
}
