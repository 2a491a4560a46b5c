using System;
using System.Diagnostics;
using System.IO;

namespace Brimeto.Tests
{
  /// <summary>
  /// A stand-in from stubs/ run as its own process; its first output line (a URL, port or
  /// device path) is kept in FirstLine. Disposing ends it.
  /// </summary>
  public sealed class Stub : IDisposable
  {
    public static readonly string Root = FindRoot();

    readonly Process myProcess;
    public string FirstLine { get; private set; }

    Stub(Process process)
    {
      myProcess = process;
      FirstLine = process.StandardOutput.ReadLine();
    }

    public static Stub Start(string script, params string[] args)
    {
      ProcessStartInfo info = new ProcessStartInfo("python3") { RedirectStandardOutput = true, UseShellExecute = false };
      info.ArgumentList.Add(Path.Combine(Root, "stubs", script));
      foreach (string arg in args)
        info.ArgumentList.Add(arg);
      return new Stub(Process.Start(info));
    }

    static string FindRoot()
    {
      string dir = AppContext.BaseDirectory;
      while (!File.Exists(Path.Combine(dir, "Brimeto.sln")))
        dir = Path.GetDirectoryName(dir);
      return dir;
    }

    public void Dispose()
    {
      myProcess.Kill(true);
      myProcess.WaitForExit();
      myProcess.Dispose();
    }
  }
}
