/*
 * Checks that ErrorLog.Write logs only the failed entries of the shared FileResults.ProcessedFiles
 * list, and writes no file when none failed. Each test clears the list before filling it.
 */
using FlacDrop.Classes;
using FlacDrop.Models;
using Xunit;

namespace FlacDrop.Tests;

public class ErrorLogTests
{
  private static ProcessedFile Entry(string name, int status, string message) =>
    new() { Filename = name, Path = "/music", Status = status, Message = message, Arguments = $"-5 --keep-foreign-metadata \"/music/{name}\"" };

  [Fact]
  public void LogHoldsOneBlockForEachFailedFileOnly()
  {
    string log = Path.GetTempFileName();
    FileResults.ProcessedFiles.Clear();
    FileResults.ProcessedFiles.Add(Entry("good.wav", 0, ""));
    FileResults.ProcessedFiles.Add(Entry("bad.wav", 1, "broken header"));
    FileResults.ProcessedFiles.Add(Entry("gone.wav", -2, "not found"));
    try
    {
      ErrorLog.Write(log);
      string text = File.ReadAllText(log);

      Assert.StartsWith("FlacDrop error log ", text);
      Assert.Contains("Path     : /music", text);
      // Line endings are normalised so the block matches on any platform; Command is "flac "
      // followed by the entry's Arguments.
      Assert.Contains("Filename : bad.wav\nStatus   : 1\nMessage  : broken header\nCommand  : flac -5 --keep-foreign-metadata \"/music/bad.wav\"", text.ReplaceLineEndings("\n"));
      Assert.Contains("Filename : gone.wav\nStatus   : -2\nMessage  : not found\nCommand  : flac -5 --keep-foreign-metadata \"/music/gone.wav\"", text.ReplaceLineEndings("\n"));
      // Status 0 counts as success, so good.wav must not appear, while both 1 and -2 count as
      // failures.
      Assert.DoesNotContain("good.wav", text);
    }
    finally
    {
      File.Delete(log);
    }
  }

  [Fact]
  public void NoLogIsWrittenWithoutFailedFiles()
  {
    // A unique name that is never created, so File.Exists stays false unless Write made the file.
    string log = Path.Combine(Path.GetTempPath(), $"FlacDrop-{Guid.NewGuid()}.log");
    FileResults.ProcessedFiles.Clear();
    FileResults.ProcessedFiles.Add(Entry("good.wav", 0, ""));

    ErrorLog.Write(log);

    Assert.False(File.Exists(log));
  }
}
