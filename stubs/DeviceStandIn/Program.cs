// Device stand-in: one console program that plays the receipt printer, the customer line display
// and the barcode scanner on 127.0.0.1, since the real devices cannot be had here.
//   printer (port 9100): writes each connection's print data to a file job-N.prn in --out;
//     answers DLE EOT 1, 2 and 4 from --cover-open, --paper-empty and --offline; answers a first
//     line "?SEARCH type" with its identity on that interface, and "?OPEN type name [comm]" for the
//     interfaces that are not the network, which only this stand-in can answer for.
//   display (port 9200): a 20 by 2 screen kept from the commands it receives; both rows are
//     printed after each change.
//   scanner (port 9210): each line typed on standard input is sent to the connected scanner;
//     the end of standard input takes the scanner away.
// Options: --printer=N --display=N --scanner=N --out=DIR --cover-open --paper-empty --offline,
// and the identity: --macAddress= --printerModel= --usb= --com= --lpt= --bdAddress= --btName=
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

static class Program
{
    static Dictionary<string, string> options = new Dictionary<string, string>
    {
        { "printer", "9100" }, { "display", "9200" }, { "scanner", "9210" }, { "out", "printer-jobs" },
        { "macAddress", "02:00:00:00:91:00" }, { "printerModel", "Receipt Printer" },
        { "usb", "USB001" }, { "com", "COM1" }, { "lpt", "LPT1" },
        { "bdAddress", "02:00:00:00:b7:01" }, { "btName", "Receipt Printer BT" },
    };
    static Encoding shiftJis = Encoding.GetEncoding("Shift_JIS");
    static int jobs;
    static TcpClient scannerClient;

    static void Main(string[] args)
    {
        foreach (string a in args)
        {
            string[] kv = a.TrimStart('-').Split(new[] { '=' }, 2);
            options[kv[0]] = kv.Length > 1 ? kv[1] : "yes";
        }
        Directory.CreateDirectory(options["out"]);
        TcpListener scanner = Listen("scanner");
        Serve(Listen("printer"), Printer);
        Serve(Listen("display"), Display);
        Serve(scanner, c => { scannerClient = c; while (c.GetStream().ReadByte() >= 0) { } });
        Console.WriteLine("ready: printer {0}, display {1}, scanner {2}", options["printer"], options["display"], options["scanner"]);
        for (string line = Console.ReadLine(); line != null; line = Console.ReadLine())
        {
            byte[] data = Encoding.UTF8.GetBytes(line + "\r\n");
            try { scannerClient?.GetStream().Write(data, 0, data.Length); }
            catch (Exception) { }
        }
        Console.WriteLine("scanner: gone");
        scanner.Stop();
        scannerClient?.Close();
        Thread.Sleep(Timeout.Infinite);
    }

    static TcpListener Listen(string device)
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, int.Parse(options[device]));
        l.Start();
        return l;
    }

    static void Serve(TcpListener listener, Action<TcpClient> handle)
    {
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    TcpClient c = listener.AcceptTcpClient();
                    new Thread(() => { try { handle(c); } catch (Exception) { } finally { c.Close(); } }) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
        }) { IsBackground = true }.Start();
    }

    static bool Flag(string name) => options.ContainsKey(name);

    static void Printer(TcpClient c)
    {
        NetworkStream s = c.GetStream();
        int first = s.ReadByte();
        if (first == '?')
        {
            string[] request = ReadLine(s).Split(' ');
            string answer = request[0] == "SEARCH" ? Identity(request[1]) : Open(request);
            byte[] a = Encoding.UTF8.GetBytes(answer + "\n");
            s.Write(a, 0, a.Length);
            // The caller closes first, after a search too, so that this port is free again at once.
            first = s.ReadByte();
        }
        FileStream job = null;
        int n = 0;
        for (int b = first; b >= 0; b = s.ReadByte())
        {
            if (b == 0x10)
            {
                int b2 = s.ReadByte(), b3 = b2 == 0x04 ? s.ReadByte() : -1;
                if (b3 >= 0)
                {
                    // What came before is on disk before the printer answers.
                    job?.Flush();
                    s.WriteByte(Status(b3));
                    continue;
                }
                Write(ref job, b, ref n);
                b = b2;
                if (b < 0) break;
            }
            Write(ref job, b, ref n);
        }
        if (job != null)
        {
            job.Close();
            Console.WriteLine("printer: {0} bytes in {1}", n, job.Name);
        }
    }

    static void Write(ref FileStream job, int b, ref int n)
    {
        if (job == null) job = File.Create(Path.Combine(options["out"], "job-" + Interlocked.Increment(ref jobs) + ".prn"));
        job.WriteByte((byte)b);
        n++;
    }

    /// <summary>The answer to DLE EOT n: 1 printer (offline 0x08), 2 offline cause (cover 0x04), 4 paper (0x60).</summary>
    static byte Status(int n)
    {
        int bits = 0x12;
        if (n == 1 && Flag("offline")) bits |= 0x08;
        if (n == 2 && Flag("cover-open")) bits |= 0x04;
        if (n == 2 && Flag("paper-empty")) bits |= 0x20;
        if (n == 4 && Flag("paper-empty")) bits |= 0x60;
        return (byte)bits;
    }

    /// <summary>Its identity on an interface: 0 network, 1 Bluetooth, 3 USB, 4 COM, 5 LPT.</summary>
    static string Identity(string type)
    {
        switch (type)
        {
            case "0": return "macAddress=" + options["macAddress"] + "\nprinterModel=" + options["printerModel"] + "\n";
            case "1": return "bdAddress=" + options["bdAddress"] + "\ndeviceName=" + options["btName"] + "\n";
            case "3": return "deviceName=" + options["usb"] + "\nprinterModel=" + options["printerModel"] + "\n";
            case "4": return "deviceName=" + options["com"] + "\n";
            case "5": return "deviceName=" + options["lpt"] + "\n";
        }
        return "";
    }

    static string Open(string[] request)
    {
        string name = request[1] == "1" ? "bdAddress" : request[1] == "3" ? "usb" : request[1] == "4" ? "com" : "lpt";
        bool ok = request.Length > 2 && request[2] == options[name];
        Console.WriteLine("printer: open {0} {1}{2}: {3}", name, request.ElementAtOrDefault(2),
            request.Length > 3 ? " (baud, parity, flow control: " + request[3] + ")" : "", ok ? "OK" : "no such device");
        return ok ? "OK\n" : "NG\n";
    }

    static string ReadLine(Stream s)
    {
        List<byte> line = new List<byte>();
        for (int b = s.ReadByte(); b >= 0 && b != '\n'; b = s.ReadByte()) line.Add((byte)b);
        return Encoding.UTF8.GetString(line.ToArray());
    }

    static void Display(TcpClient c)
    {
        NetworkStream s = c.GetStream();
        char[][] screen = { new string(' ', 20).ToCharArray(), new string(' ', 20).ToCharArray() };
        int x = 0, y = 0;
        bool blink = false;
        byte[] buffer = new byte[1024];
        for (int got = s.Read(buffer, 0, buffer.Length); got > 0; got = s.Read(buffer, 0, buffer.Length))
        {
            Queue<byte> q = new Queue<byte>(buffer.Take(got));
            Func<int> next = () => q.Count > 0 ? q.Dequeue() : s.ReadByte();
            while (q.Count > 0)
            {
                int b = q.Dequeue();
                if (b == 0x0C) { foreach (char[] row in screen) for (int i = 0; i < 20; i++) row[i] = ' '; x = y = 0; }
                else if (b == 0x10 && next() == 0x04) { next(); s.WriteByte(0x12); }
                else if (b == 0x1F)
                {
                    int cmd = next();
                    if (cmd == '$') { x = next() - 1; y = next() - 1; }
                    else if (cmd == 'E') blink = next() != 0;
                    else if (cmd == '\n') y = Math.Max(0, y - 1);
                }
                else if (b == '\b') x = Math.Max(0, x - 1);
                else if (b == '\t') x = Math.Min(19, x + 1);
                else if (b == '\n') y = Math.Min(1, y + 1);
                else if (b == '\r') x = 0;
                else if (b >= 0x20)
                {
                    bool lead = (b >= 0x81 && b <= 0x9F) || (b >= 0xE0 && b <= 0xFC);
                    string ch = shiftJis.GetString(lead ? new[] { (byte)b, (byte)next() } : new[] { (byte)b });
                    if (x >= 0 && x < 20 && y >= 0 && y < 2) screen[y][x] = ch[0];
                    if (++x == 20) { x = 0; y = (y + 1) % 2; }
                }
            }
            Console.WriteLine("display: |{0}|{1}\ndisplay: |{2}|", new string(screen[0]), blink ? " (blinking)" : "", new string(screen[1]));
        }
    }
}
