using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace FlacDrop;

public partial class Settings {
    public Settings() {
        InitializeComponent();

        About1.Content = $"{Properties.Resources.ProgramName} Version {Properties.Resources.MajorVersion}.{Properties.Resources.MinorVersion}";
        About2.Content = $"©{Properties.Resources.PublicationYear} {Properties.Resources.Author} ({Properties.Resources.Company})";

        // -2 is the status stored at startup when flac.exe could not be run.
        if (Properties.Program.Default.Status == -2) {
            FlacVersion.Content = "flac.exe not found";
        }
        else {
            FlacVersion.Content = Properties.Program.Default.FlacVersion;
        }

        // Show compression level
        CompressionLevel.Value = Properties.User.Default.CompressionLevel;

        // Custom flac parameters
        CustomParameters.Text = Properties.User.Default.CustomParameters;

        CompressionLabel.Content = $"Compression level {Properties.User.Default.CompressionLevel}";

        // original file wether keep or delete
        DELETE.IsChecked = (Properties.User.Default.DeleteOriginalFile == true);
        KEEP.IsChecked = (Properties.User.Default.DeleteOriginalFile == false);
    }

    private void OriginalFile_Checked(object sender, System.Windows.RoutedEventArgs e)
    {
        // This depends on the x:Name in the XAML. Any button not named DELETE stores false.
        var deleteOriginalFile = (sender as RadioButton)!.Name == "DELETE"; // DELETE == true || KEEP == false

        // Save settings to file instead of memory to save options persistent limited to user
        Properties.User.Default.DeleteOriginalFile = deleteOriginalFile;
        // Save writes the user-scoped settings to disk, so the choice survives a restart.
        Properties.User.Default.Save();
    }

    private void SliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
        double value = ((Slider)sender).Value;

        // Save settings to file instead of memory to save options persistent limited to user
        Properties.User.Default.CompressionLevel = value;
        Properties.User.Default.Save();

        CompressionLabel.Content = $"Compression level {value}";
    }

    private void CustomParametersChanged(object sender, TextChangedEventArgs e)
    {
        SolidColorBrush disabledBrush = new(Colors.Gray);
        SolidColorBrush enabledBrush = new(Colors.Black);

        string parameters = (sender as TextBox)!.Text;

        // Save settings to file instead of memory to save options persistent limited to user
        Properties.User.Default.CustomParameters = parameters;
        Properties.User.Default.Save();

        // Highlight select options
        bool isEmpty = string.IsNullOrEmpty(parameters);

        // Non-empty custom parameters override level and delete options in the conversion, so
        // those controls are disabled to show that they are ignored.
        CompressionLevel.IsEnabled = isEmpty;
        DELETE.IsEnabled = isEmpty;
        KEEP.IsEnabled = isEmpty;

        CompressionLabel.Foreground = isEmpty ? enabledBrush : disabledBrush;
        DELETE.Foreground = isEmpty ? enabledBrush : disabledBrush;
        KEEP.Foreground = isEmpty ? enabledBrush : disabledBrush;
    }
}
