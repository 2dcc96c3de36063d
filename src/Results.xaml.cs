using System;
using System.Linq;

namespace FlacDrop;

public partial class Results : System.Windows.Window
{
    public Results()
    {
        InitializeComponent();

        var sb = new System.Text.StringBuilder();

        // This is the compressed size as a share of the original. Example: 400 MB to 240 MB gives
        // 60. The guard avoids dividing by zero when nothing succeeded.
        int percentage = Models.FileResults.OriginalSize > 0
            ? (int)Math.Round((double)(100 * Models.FileResults.CompressedSize) / Models.FileResults.OriginalSize)
            : 0;

        // Any nonzero flac exit status counts as an error.
        sb.AppendLine($"{Models.FileResults.ProcessedFiles.Count} files processed with {Models.FileResults.ProcessedFiles.Count(n => n.Status != 0)} errors.");
        sb.AppendLine($"Combined size of {Classes.Humanize.ToFileSize(Models.FileResults.OriginalSize)} compressed to {Classes.Humanize.ToFileSize(Models.FileResults.CompressedSize)} ({percentage}%)");
        sb.AppendLine();

        ResultText.Text = sb.ToString();
        ResultsTable.ItemsSource = Models.FileResults.TableOutput();
    }

    private void DataGrid_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {

    }
}
