namespace FlacDrop.Classes;

internal class Humanize
{
  public static string ToFileSize(long Bytes)
  {
    string[] Units = ["B", "KB", "MB", "GB", "TB"];
    double Size = Bytes;
    int Unit = 0;

    // Steps of 1024 up to TB; larger sizes stay in TB.
    while (Size >= 1024 && Unit < Units.Length - 1)
    {
      Size /= 1024;
      Unit++;
    }

    return $"{Size:0.##} {Units[Unit]}";
  }
}
