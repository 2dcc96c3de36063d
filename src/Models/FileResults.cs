/*
 * Static state shared by one compression run: the settings, the total sizes and the list of
 * per-file results. TableOutput turns each result into a display row, mapping status 0 to OK and
 * any other status to Error.
 */
namespace FlacDrop.Models;

public static class FileResults
{
  public static bool DeleteOriginalFile { get; set; }
  public static double CompressionLevel { get; set; }
  public static string? CustomParameters { get; set; }
  public static long OriginalSize { get; set; }
  public static long CompressedSize { get; set; }
  public static List<ProcessedFile> ProcessedFiles = [];

  public static List<ProcessedFileList> TableOutput()
  {
    var table = new List<ProcessedFileList>();
    string status = string.Empty;

    foreach (var item in ProcessedFiles)
    {
      if (item.Status == 0)
      {
        status = "OK";
      }
      else
      {
        status = "Error";
      }

      // The ratio is the compressed size over the original size as a rounded percent, so 400 over
      // 1000 gives 40%. An original size of zero gives 0% instead of dividing by zero.
      table.Add(new ProcessedFileList
      {
        Filename = item.Filename,
        Status = status,
        OriginalSize = Classes.Humanize.ToFileSize(item.OriginalSize),
        CompressedSize = Classes.Humanize.ToFileSize(item.CompressedSize),
        CompressionRatio = $"{(item.OriginalSize > 0 ? (int)Math.Round(100 * (double)item.CompressedSize / item.OriginalSize) : 0)}%"
      });
    }

    return table;
  }
}
