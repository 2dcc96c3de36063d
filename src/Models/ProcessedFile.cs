/*
 * ProcessedFile holds the raw result for one file, where Status 0 means success. ProcessedFileList
 * holds that same file as display strings built by FileResults.TableOutput.
 */
namespace FlacDrop.Models;

public class ProcessedFile
{
  public string? Filename { get; set; }
  public string? Path { get; set; }
  public int Status { get; set; }
  public string? Message { get; set; }
  public string? Arguments { get; set; }
  public long OriginalSize { get; set; }
  public long CompressedSize { get; set; }
}

public class ProcessedFileList
{
  public string? Filename { get; set; }
  public string? Status { get; set; }
  public string? OriginalSize { get; set; }
  public string? CompressedSize { get; set; }
  public string? CompressionRatio { get; set; }
}
