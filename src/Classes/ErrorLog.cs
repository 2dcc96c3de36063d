/*
 * Writes a plain-text error log covering every processed file whose status is nonzero, taken from
 * the shared FileResults list. Each entry gives the file's path, name, status, message and the
 * flac command line. When no file failed, no log file is created.
 */
using System.IO;
using System.Text;

namespace FlacDrop.Classes;

internal class ErrorLog
{
  public static void Write(string Filename)
  {
    // This query is deferred, so it is evaluated against ProcessedFiles twice: once by Any and
    // once by the loop.
    var FailedFiles = Models.FileResults.ProcessedFiles.Where(n => n.Status != 0);

    if (FailedFiles.Any())
    {
      StringBuilder log = new StringBuilder();
      DateTime CurrentDate = DateTime.Now;

      log.AppendLine($"FlacDrop error log {CurrentDate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)}");
      log.AppendLine();

      foreach (Models.ProcessedFile item in FailedFiles)
      {
        log.AppendLine($"Path     : {item.Path}");
        log.AppendLine($"Filename : {item.Filename}");
        log.AppendLine($"Status   : {item.Status}");
        log.AppendLine($"Message  : {item.Message}");
        log.AppendLine($"Command  : flac {item.Arguments}");
        log.AppendLine(Environment.NewLine);
      }

      // Replaces any existing file at this path.
      File.WriteAllText(Filename, log.ToString());
    }
  }
}
