using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The far end of a port, as a process: stubs/device.py, or socat's two linked pseudo-terminals.
/// The lines it prints are kept.
/// </summary>
sealed class Peer : IDisposable
{
    readonly Process process;
    readonly List<string> lines = new List<string>();
    readonly string[] links;

    Peer(string file, string arguments, params string[] links)
    {
        this.links = links;
        process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
        process.OutputDataReceived += (s, e) => { lock (lines) if (e.Data != null) lines.Add(e.Data); };
        process.BeginOutputReadLine();
        Wait.Until(() => Array.TrueForAll(links, File.Exists));
    }

    /// <summary>
    /// stubs/device.py, the board, linked at path.
    /// </summary>
    public static Peer Board(string path)
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "stubs", "device.py")))
            root = Path.GetDirectoryName(root.TrimEnd('/'));
        return new Peer("python3", "-u " + Path.Combine(root, "stubs", "device.py") + " " + path, path);
    }

    /// <summary>
    /// Two linked raw lines whose reads time out after 0.1 s, as device.py's does.
    /// </summary>
    public static Peer Pair(string a, string b)
    {
        const string line = ",raw,echo=0,vmin=0,vtime=1";
        return new Peer("socat", "PTY,link=" + a + line + " PTY,link=" + b + line, a, b);
    }

    public bool Printed(string line)
    {
        lock (lines)
            return lines.Contains(line);
    }

    public void Dispose()
    {
        if (!process.HasExited)
            process.Kill();
        process.WaitForExit();
        foreach (string link in links)
            File.Delete(link);
    }
}

static class Wait
{
    /// <summary>
    /// Pumps this thread's window messages until condition holds; fails after ten seconds.
    /// </summary>
    public static void Until(Func<bool> condition)
    {
        var watch = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// Pumps window messages for a while, for what must not happen.
    /// </summary>
    public static void For(int milliseconds)
    {
        var watch = Stopwatch.StartNew();
        Until(() => watch.ElapsedMilliseconds >= milliseconds);
    }
}

/// <summary>
/// Reaches a control's designer fields and protected handlers, as the user's clicks do.
/// </summary>
static class Inside
{
    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    public static void Call(object target, string method, params object[] arguments)
    {
        target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, arguments);
    }
}
