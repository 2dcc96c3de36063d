/*
 * Runs lib/flac.exe from the application directory with the given arguments and returns its exit
 * code and captured standard output as a tuple.
 */
using System.Diagnostics;
using System.IO;

namespace FlacDrop.Classes;

internal class Run
{
  public static Tuple<int, string?> Flac(string? Arguments)
  {
    int ExitCode = -1;
    string? OutputData = string.Empty;

    try
    {
      Process P = new Process()
      {
        StartInfo = new ProcessStartInfo()
        {
          FileName = Path.Combine(AppContext.BaseDirectory, "lib/flac.exe"), Arguments = Arguments, UseShellExecute = false, RedirectStandardOutput = true, WindowStyle = ProcessWindowStyle.Hidden, CreateNoWindow = true
        }
      };

      P.Start();
      // Output is read to the end before waiting, so a full pipe cannot stall the child process.
      OutputData = P.StandardOutput.ReadToEnd();
      P.WaitForExit();
      ExitCode = P.ExitCode;
      P.Close();
    }
    catch (Exception ex)
    {
      // An exit code of -2 marks an exception, and its text replaces the output.
      ExitCode = -2;
      OutputData = ex.ToString();
    }

    return new Tuple<int, string?>(ExitCode, OutputData);
  }
}
