/*
 * Runs the bundled flac encoder through Run.Flac, whose Item1 is the status and Item2 the output
 * text. It expects 0 on success, nonzero for bad input, and -2 with exception text when the
 * executable is missing; inputs are generated in temporary folders.
 */
using FlacDrop.Classes;
using Xunit;

// The working folder and lib/flac.exe are process-wide, and FileResults.ProcessedFiles is one
// static list: no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FlacDrop.Tests;

public class RunTests
{
  // 16-bit mono PCM, a sine tone, as a plain RIFF/WAVE file.
  private static void WriteWav(string path, int samples)
  {
    using var writer = new BinaryWriter(File.Create(path));
    writer.Write("RIFF"u8);
    // The RIFF size counts the bytes after this field: 4 for "WAVE", 24 for the fmt chunk, 8 for
    // the data header, plus two bytes per sample.
    writer.Write(36 + samples * 2);
    writer.Write("WAVEfmt "u8);
    writer.Write(16);
    writer.Write((short)1);
    writer.Write((short)1);
    // 44100 Hz; the byte rate is the rate times 2-byte blocks, followed by block align 2 and 16
    // bits per sample.
    writer.Write(44100);
    writer.Write(44100 * 2);
    writer.Write((short)2);
    writer.Write((short)16);
    writer.Write("data"u8);
    writer.Write(samples * 2);
    for (int i = 0; i < samples; i++)
    {
      // A 440 Hz tone at amplitude 8000 of the 16-bit range; 6000 samples give 12000 data bytes.
      writer.Write((short)(8000 * Math.Sin(i * 2 * Math.PI * 440 / 44100)));
    }
  }

  [Fact]
  public void EncodesEachWavBesideItWithTheDefaultArguments()
  {
    var folder = Directory.CreateTempSubdirectory("FlacDrop");
    try
    {
      foreach (string name in new[] { "one.wav", "two.wav" })
      {
        string wav = Path.Combine(folder.FullName, name);
        WriteWav(wav, 6000);

        // As MainWindow builds them when no custom parameters are set.
        var result = Run.Flac($"-5 --keep-foreign-metadata \"{wav}\"");

        Assert.Equal(0, result.Item1);
        var flac = new FileInfo(Path.ChangeExtension(wav, ".flac"));
        Assert.True(flac.Exists);
        // A pure tone compresses well, so the .flac written beside the input must be smaller.
        Assert.True(flac.Length < new FileInfo(wav).Length);
      }
    }
    finally
    {
      folder.Delete(true);
    }
  }

  [Fact]
  public void VersionProbeFindsTheEncoderFromAnyWorkingFolder()
  {
    string workingFolder = Directory.GetCurrentDirectory();
    var folder = Directory.CreateTempSubdirectory("FlacDrop");
    try
    {
      // The temporary folder holds no lib folder, yet the test expects flac.exe still to be found.
      Directory.SetCurrentDirectory(folder.FullName);

      var result = Run.Flac("--version");

      Assert.Equal(0, result.Item1);
      Assert.StartsWith("flac ", result.Item2);
    }
    finally
    {
      Directory.SetCurrentDirectory(workingFolder);
      folder.Delete(true);
    }
  }

  [Fact]
  public void WavWithoutAudioGivesNonzeroStatus()
  {
    var folder = Directory.CreateTempSubdirectory("FlacDrop");
    try
    {
      string wav = Path.Combine(folder.FullName, "empty.wav");
      File.WriteAllText(wav, "no audio here");

      Assert.NotEqual(0, Run.Flac($"-5 --keep-foreign-metadata \"{wav}\"").Item1);
    }
    finally
    {
      folder.Delete(true);
    }
  }

  [Fact]
  public void MissingEncoderGivesStatusMinusTwoWithTheExceptionText()
  {
    string flac = Path.Combine(AppContext.BaseDirectory, "lib/flac.exe");
    // Renaming the executable hides it; finally moves it back so later tests still find it.
    File.Move(flac, flac + ".hidden");
    try
    {
      var result = Run.Flac("--version");

      Assert.Equal(-2, result.Item1);
      Assert.Contains("Exception", result.Item2);
    }
    finally
    {
      File.Move(flac + ".hidden", flac);
    }
  }
}
