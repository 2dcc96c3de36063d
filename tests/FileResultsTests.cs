/*
 * Checks how FileResults.TableOutput turns each ProcessedFiles entry into display strings, and how
 * Humanize.ToFileSize scales byte counts.
 */
using FlacDrop.Classes;
using FlacDrop.Models;
using Xunit;

namespace FlacDrop.Tests;

public class FileResultsTests
{
  [Fact]
  public void TableShowsStatusSizesAndRatioOfEachFile()
  {
    FileResults.ProcessedFiles.Clear();
    FileResults.ProcessedFiles.Add(new() { Filename = "good.wav", Status = 0, OriginalSize = 1000, CompressedSize = 600 });
    FileResults.ProcessedFiles.Add(new() { Filename = "bad.wav", Status = 1, OriginalSize = 2048, CompressedSize = 0 });

    var table = FileResults.TableOutput();

    Assert.Equal(2, table.Count);
    // The ratio is compressed over original size as a percentage: 600 / 1000 gives "60%".
    Assert.Equal(("good.wav", "OK", "1000 B", "600 B", "60%"),
      (table[0].Filename, table[0].Status, table[0].OriginalSize, table[0].CompressedSize, table[0].CompressionRatio));
    // Status 1 shows as "Error"; 2048 / 1024 = 2 gives "2 KB", and a zero compressed size gives
    // "0%".
    Assert.Equal(("bad.wav", "Error", "2 KB", "0 B", "0%"),
      (table[1].Filename, table[1].Status, table[1].OriginalSize, table[1].CompressedSize, table[1].CompressionRatio));
  }

  [Fact]
  public void FileSizeStepsThroughTheUnits()
  {
    Assert.Equal("400 B", Humanize.ToFileSize(400));
    Assert.Equal("1023 B", Humanize.ToFileSize(1023));
    Assert.Equal("1.5 KB", Humanize.ToFileSize(1536));
    Assert.Equal("5 MB", Humanize.ToFileSize(5L * 1024 * 1024));
    // 1234567 / 1024 / 1024 ≈ 1.177, rounded to two decimals.
    Assert.Equal("1.18 MB", Humanize.ToFileSize(1234567));
    Assert.Equal("3 GB", Humanize.ToFileSize(3L << 30));
    Assert.Equal("2 TB", Humanize.ToFileSize(2L << 40));
    // 2^51 bytes divided four times by 1024 is 2048, and the loop stops at TB.
    Assert.Equal("2048 TB", Humanize.ToFileSize(2L << 50));
  }
}
