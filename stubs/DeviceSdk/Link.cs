// Part of the stand-in for the device SDK (see ESCPOSPrinter.cs): one TCP connection to a
// device, with the reads and writes that the printer, the display and the scanner share.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace com.citizen.sdk
{
    internal class Link
    {
        // Settings: the hosts that a search asks, and the printer port used by the search, by the
        // two-argument Connect and by the interfaces other than the network (reached on 127.0.0.1).
        internal static string[] SearchHosts =
            (Environment.GetEnvironmentVariable("DEVICE_SDK_HOSTS") ?? "127.0.0.1").Split(',');
        internal static int PrinterPort =
            int.Parse(Environment.GetEnvironmentVariable("DEVICE_SDK_PORT") ?? "9100");

        private TcpClient client;
        internal NetworkStream Stream;

        /// <summary>Opens a connection; null when it is refused or not answered in time.</summary>
        internal static Link Open(string host, int port, int milliseconds)
        {
            TcpClient c = new TcpClient();
            try
            {
                IAsyncResult ar = c.BeginConnect(host, port, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(milliseconds)) { c.Close(); return null; }
                c.EndConnect(ar);
                c.NoDelay = true;
                return new Link { client = c, Stream = c.GetStream() };
            }
            catch (Exception)
            {
                c.Close();
                return null;
            }
        }

        internal bool Write(byte[] data)
        {
            try { Stream.Write(data, 0, data.Length); return true; }
            catch (Exception) { return false; }
        }

        /// <summary>Reads up to count bytes, waiting at most milliseconds for each.</summary>
        internal byte[] Read(int count, int milliseconds)
        {
            List<byte> got = new List<byte>();
            client.ReceiveTimeout = milliseconds;
            try
            {
                while (got.Count < count)
                {
                    int b = Stream.ReadByte();
                    if (b < 0) break;
                    got.Add((byte)b);
                }
            }
            catch (IOException) { }
            return got.ToArray();
        }

        /// <summary>Throws away what the device sent unasked, so that the next answer is fresh.</summary>
        internal void Drain()
        {
            while (client.Available > 0) Stream.ReadByte();
        }

        /// <summary>
        /// Sends a request line to the device stand-in and returns its answer: lines up to the
        /// first empty one.
        /// </summary>
        internal string[] Ask(string request, int milliseconds)
        {
            List<string> lines = new List<string>();
            if (!Write(Encoding.UTF8.GetBytes(request + "\n"))) return lines.ToArray();
            List<byte> line = new List<byte>();
            for (byte[] b = Read(1, milliseconds); b.Length == 1; b = Read(1, milliseconds))
            {
                if (b[0] != '\n') { line.Add(b[0]); continue; }
                if (line.Count == 0) break;
                lines.Add(Encoding.UTF8.GetString(line.ToArray()));
                line.Clear();
            }
            return lines.ToArray();
        }

        internal void Close()
        {
            client.Close();
        }
    }
}
