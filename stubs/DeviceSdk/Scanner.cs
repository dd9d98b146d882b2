// Part of the stand-in for the device SDK (see ESCPOSPrinter.cs): a barcode scanner reached over
// TCP that sends each code as one line. A reader thread raises the events.
using System;
using System.Collections.Generic;
using System.Threading;

namespace com.citizen.sdk
{
    public delegate void StatusUpdateEventHandler(int status);
    public delegate void DataEventHandler(byte[] data);

    public class Scanner : IDisposable
    {
        public event StatusUpdateEventHandler StatusUpdateEvent;
        public event DataEventHandler DataEvent;

        private Link link;

        /// <summary>
        /// Connects and starts the reader: STAT_ONLINE first, one DataEvent per line without its
        /// line end, STAT_OFFLINE when the scanner closes the connection.
        /// </summary>
        public int Connect(int type, string address, int port)
        {
            if (link != null) return (int)ResultCodes.ERR_CONNECTED;
            Link l = Link.Open(address, port, 5000);
            if (l == null) return (int)ResultCodes.ERR_CONNECT;
            link = l;
            new Thread(() => Read(l)) { IsBackground = true }.Start();
            return (int)ResultCodes.SUCCESS;
        }

        /// <summary>
        /// Closes the connection, which ends the reader thread. It is not waited for: the thread
        /// may be inside a handler that waits for the caller's UI thread. After this no event is raised.
        /// </summary>
        public int Disconnect()
        {
            if (link == null) return (int)ResultCodes.ERR_NOT_CONNECTED;
            Link l = link;
            link = null;
            l.Close();
            return (int)ResultCodes.SUCCESS;
        }

        public void Dispose()
        {
            Disconnect();
        }

        private void Read(Link l)
        {
            try
            {
                Raise(l, () => StatusUpdateEvent?.Invoke((int)StatusUpdate.STAT_ONLINE));
                List<byte> line = new List<byte>();
                for (int b = l.Stream.ReadByte(); b >= 0; b = l.Stream.ReadByte())
                {
                    if (b == '\r') continue;
                    if (b != '\n') { line.Add((byte)b); continue; }
                    byte[] data = line.ToArray();
                    line.Clear();
                    Raise(l, () => DataEvent?.Invoke(data));
                }
                Raise(l, () => StatusUpdateEvent?.Invoke((int)StatusUpdate.STAT_OFFLINE));
            }
            catch (Exception)
            {
                // The connection was closed by Disconnect, or the handler's form is gone.
            }
        }

        private void Raise(Link l, Action raise)
        {
            if (link == l) raise();
        }
    }
}
