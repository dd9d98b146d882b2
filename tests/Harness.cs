using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Shows a real Form1 on one UI thread and works it as a user would: clicks its buttons, fills its
/// boxes, and answers the message boxes and dialogs that it opens.
/// </summary>
public sealed class FormDriver : IDisposable
{
    private static Control ui;
    public readonly Form Form;
    private Exception failure;
    public Form SearchDialog;

    static FormDriver()
    {
        // The UI thread must not touch this class's statics before this constructor has ended.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StandIn).TypeHandle);
        ManualResetEvent ready = new ManualResetEvent(false);
        Control marshal = null;
        Exception failed = null;
        Thread t = new Thread(() =>
        {
            try
            {
                marshal = new Control();
                marshal.CreateControl();
            }
            catch (Exception e) { failed = e; }
            ready.Set();
            if (failed == null) Application.Run();
        }) { IsBackground = true };
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        ready.WaitOne();
        if (failed != null) throw new Exception("Windows Forms could not start", failed);
        ui = marshal;
    }

    public static T OnUi<T>(Func<T> f) => (T)ui.Invoke(f);

    public FormDriver(Func<Form> create)
    {
        Form = OnUi(() => { Form f = create(); f.Show(); return f; });
    }

    /// <summary>A device control sample with its three addresses and ports set to the stand-in's.</summary>
    public static FormDriver Sample(Func<Form> create, StandIn device)
    {
        FormDriver d = new FormDriver(create);
        d["TxtAddress1"] = d["TxtAddress2"] = d["TxtAddress3"] = "127.0.0.1";
        d["TxtPort1"] = StandIn.PrinterPort.ToString();
        d["TxtPort2"] = device.DisplayPort.ToString();
        d["TxtPort3"] = device.ScannerPort.ToString();
        return d;
    }

    public T Field<T>(string name) =>
        (T)Form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

    public string this[string box]
    {
        get => OnUi(() => Field<Control>(box).Text);
        set => OnUi(() => Field<Control>(box).Text = value);
    }

    /// <summary>Clicks a button; the returned event is set when its handler has returned.</summary>
    public ManualResetEvent Click(string button)
    {
        ManualResetEvent done = new ManualResetEvent(false);
        Button b = Field<Button>(button);
        Form.BeginInvoke((Action)(() =>
        {
            try { b.PerformClick(); }
            catch (Exception e) { failure = e; }
            finally { done.Set(); }
        }));
        return done;
    }

    /// <summary>Clicks a button and returns the text of each message box it shows, closing them.</summary>
    public string[] ClickExpecting(string button, int messages = 1)
    {
        ManualResetEvent done = Click(button);
        string[] texts = Enumerable.Range(0, messages).Select(_ => Message()).ToArray();
        Finish(done);
        return texts;
    }

    public void Finish(ManualResetEvent done)
    {
        Assert.True(done.WaitOne(30000), "the handler did not return");
        if (failure != null) throw new Exception("the handler failed", failure);
    }

    /// <summary>Waits for the next message box, closes it and returns its text.</summary>
    public string Message()
    {
        string text = null;
        Dialog(f => f.GetType().Name == "MessageBoxForm", f =>
        {
            text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            f.Close();
        });
        return text;
    }

    /// <summary>Waits for an open form that matches, and acts on it on the UI thread.</summary>
    public void Dialog(Func<Form, bool> match, Action<Form> act)
    {
        bool found = Wait.For(() => OnUi(() =>
        {
            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x != Form && x.Visible && match(x));
            if (f != null) act(f);
            return f != null;
        }));
        if (!found) throw new TimeoutException("no dialog appeared");
    }

    /// <summary>
    /// Answers the search dialog: chooses the first row and presses OK, or presses Cancel. Returns
    /// the rows it listed, and keeps the dialog in SearchDialog.
    /// </summary>
    public string[][] AnswerSearch(bool chooseFirst)
    {
        string[][] rows = null;
        Dialog(f => f.GetType().Name == "fSearch", f =>
        {
            SearchDialog = f;
            ListView list = f.Controls.OfType<ListView>().Single();
            rows = list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToArray()).ToArray();
            if (chooseFirst) list.Items[0].Selected = true;
            f.Controls.OfType<Button>().Single(b => b.Text == (chooseFirst ? "OK" : "Cancel")).PerformClick();
        });
        return rows;
    }

    /// <summary>Waits until a condition on the form holds, checked on the UI thread.</summary>
    public void Until(Func<bool> condition, string what)
    {
        Assert.True(Wait.For(() => OnUi(condition)), what);
    }

    public void Dispose()
    {
        OnUi(() => { Form.Close(); Form.Dispose(); return 0; });
    }
}

/// <summary>The device stand-in from stubs/, started as its own process on 127.0.0.1.</summary>
public sealed class StandIn : IDisposable
{
    /// <summary>
    /// Ports outside the range the system hands out to clients. The printer's is one for the whole
    /// run, since the SDK's setting is read once; display and scanner get new ones each time, since
    /// the port of a connection that the stand-in closed first stays taken for a while.
    /// </summary>
    public const int PrinterPort = 19100;
    private static int started;
    public readonly int DisplayPort = 19200 + started, ScannerPort = 19300 + started++;

    static StandIn()
    {
        Environment.SetEnvironmentVariable("DEVICE_SDK_PORT", PrinterPort.ToString());
    }

    private readonly Process process;
    public readonly string Out = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
    private readonly List<string> lines = new List<string>();

    public StandIn(params string[] options)
    {
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceStandIn.exe");
        process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --out=" + Out + " --printer=" + PrinterPort + " --display=" + DisplayPort
            + " --scanner=" + ScannerPort + " " + string.Join(" ", options))
        {
            UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
        });
        process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
        process.BeginOutputReadLine();
        WaitFor(l => l.StartsWith("ready"));
    }

    /// <summary>Waits for a console line of the stand-in that matches, and returns it.</summary>
    public string WaitFor(Func<string, bool> match)
    {
        string l = null;
        if (!Wait.For(() => { lock (lines) return (l = lines.FirstOrDefault(match)) != null; }))
            throw new TimeoutException("the stand-in did not print the line waited for");
        return l;
    }

    /// <summary>Waits until the two rows that the display part printed last are these.</summary>
    public void Screen(string row1, string row2)
    {
        string[] shown = null;
        Wait.For(() =>
        {
            lock (lines)
            {
                List<string> rows = lines.Where(l => l.StartsWith("display: |")).Select(l => l.Substring(10, 20)).ToList();
                shown = rows.Skip(rows.Count - 2).ToArray();
            }
            return shown.SequenceEqual(new[] { row1, row2 });
        }, 100);
        Assert.Equal(new[] { row1, row2 }, shown);
    }

    /// <summary>Everything that reached the printer part, in the order of its job files.</summary>
    public byte[] Printed()
    {
        if (!Directory.Exists(Out)) return new byte[0];
        return Directory.GetFiles(Out).OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f).Substring(4)))
            .SelectMany(f => { using (FileStream s = new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) { byte[] b = new byte[s.Length]; s.Read(b, 0, b.Length); return b; } }).ToArray();
    }

    public string PrintedText(string encoding) => Encoding.GetEncoding(encoding).GetString(Printed());

    /// <summary>Types a line on the stand-in's standard input: the scanner sends it.</summary>
    public void Scan(string code) => process.StandardInput.WriteLine(code);

    /// <summary>Ends the stand-in's standard input, which takes its scanner away.</summary>
    public void EndInput() => process.StandardInput.Close();

    public void Dispose()
    {
        if (!process.HasExited) process.Kill();
        process.WaitForExit();
        if (Directory.Exists(Out)) Directory.Delete(Out, true);
    }
}

public static class Wait
{
    /// <summary>Checks every 100 ms, at most tries times, until done holds; false if it never did.</summary>
    public static bool For(Func<bool> done, int tries = 300)
    {
        for (int i = 0; i < tries; i++, Thread.Sleep(100))
            if (done()) return true;
        return false;
    }
}

public static class Bytes
{
    public static bool Contains(byte[] data, params byte[] part)
    {
        for (int i = 0; i + part.Length <= data.Length; i++)
        {
            int j = 0;
            while (j < part.Length && data[i + j] == part[j]) j++;
            if (j == part.Length) return true;
        }
        return false;
    }
}
