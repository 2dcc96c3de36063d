using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace FlacDrop;

public partial class MainWindow
{

#pragma warning disable CA1416

    private BackgroundWorker? worker;
    private string flacVersion = string.Empty;

    // Start of the settings window close button features
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    private static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);
    private const uint SC_CLOSE = 0xF060;
    private const uint MF_GRAYED = 1;
    private const uint MF_ENABLED = 0x00000000;
    // End of the settings window close button features

    public MainWindow()
    {
        InitializeComponent();

        // Prüfung, ob flac.exe vorhanden ist
        Tuple<int,string> result = Classes.Run.Flac("--version");
        // Status -2 means flac.exe was not found. It is stored in the settings object so the drop
        // handler and the Settings window can both read it without running flac again.
        Properties.Program.Default.Status = result.Item1;
        Properties.Program.Default.FlacVersion = result.Item2;
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        // The click handler already runs on the UI thread, so this Invoke runs synchronously. The
        // Results window opens here with whatever files were finished up to now.
        Dispatcher.Invoke(() =>
        {
            MainLabel.Content = Properties.Resources.DefaultMessage;
            StatusText.Content = "Cancelled!";

            Results results = new();

            results.Show();         // show results screen when aborted
        });

        // Cancellation is only checked between files, so the file being encoded still finishes and
        // is added to the results.
        worker!.CancelAsync();
    }

    private void OpenSettingsWindow(object sender, MouseButtonEventArgs e)
    {
        // Question: What is a handle?
        // Answer:   https://learn.microsoft.com/en-us/windows/win32/winmsg/windows#window-handles

        // The idea is to prevent the user from opening several settings windows and
        // to bring the existing window to the front or, if in doubt, to open one.
        if (Models.SettingsWindow.Handle is null)
        {
            // While a settings window is open, the main window's close command is greyed out
            // through its system menu. The Closing handler below turns it back on.
            var hWnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            IntPtr hSystemMenu = GetSystemMenu(hWnd, false);
            EnableMenuItem(hSystemMenu, SC_CLOSE, MF_GRAYED);   // disable close button

            Models.SettingsWindow.Handle = new Settings();
            Models.SettingsWindow.Handle.Topmost = true;
            Models.SettingsWindow.Handle.Closing += (s, e) =>
            {
                // Clearing the handle lets the next click open a fresh settings window instead of
                // trying to close this one.
                Models.SettingsWindow.Handle = null;
                EnableMenuItem(hSystemMenu, SC_CLOSE, MF_ENABLED);  // enable close button
            };

            // Settingswindow in die Mitte platzieren
            Models.SettingsWindow.Handle.Left = this.Left + (this.Width - Models.SettingsWindow.Handle.Width) / 2;
            Models.SettingsWindow.Handle.Top = this.Top + (this.Height - Models.SettingsWindow.Handle.Height) / 2;

            Models.SettingsWindow.Handle.Show();
        }
        else
        {
            // A second click on the icon closes the open settings window, and its Closing handler
            // clears the handle.
            Models.SettingsWindow.Handle.Close();
        }
    }

    private void FileDropHandler(object sender, DragEventArgs e)
    {
        if (Properties.Program.Default.Status == -2)
        {
            MessageBox.Show("flac.exe not found! Cannot process files!");
            return;
        }

        // One conversion at a time: all runs share the static results in Models.FileResults.
        if (worker?.IsBusy == true)
        {
            MessageBox.Show("A conversion is still running!");
            return;
        }

        // Dropped items can be files or folders. Folders are expanded below.
        string[] data = (string[])e.Data.GetData(DataFormats.FileDrop, false);

        List<string> fileCollection = new();
        List<string> argumentList = new();
        int done = 0;
        double totalNumberOfItems = 0;
        // This starts longer than any real directory, so the first dropped item always replaces
        // it. In the end it holds the shortest parent directory, or a dropped drive itself, which is
        // where the error log is written.
        string shortestPath = new('a', 4096);

        Dispatcher.Invoke(() =>
        {
            MainLabel.Content = "Converting to FLAC";
            StatusText.Content = string.Empty;
        });

        // DisplayProgressAndCancel
        Cancel.Visibility = System.Windows.Visibility.Visible;
        ProgressBar.Visibility = System.Windows.Visibility.Visible;
        ProgressBar.Value = 0;

        // aus Dateien und Ordnern eine Liste erstellen
        for (int i = 0; i < data.Length; i++)
        {
            // get shortestPath
            if ((System.IO.Path.GetDirectoryName(data[i]) ?? data[i]).Length < shortestPath.Length)
            {
                shortestPath = System.IO.Path.GetDirectoryName(data[i]) ?? data[i];
            }

            if (Directory.Exists(data[i]))
            {
                // This collects every file in every subfolder. Only .wav and .aiff files are kept
                // later, inside the worker.
                string[] files = Directory.GetFiles(data[i], "*.*", SearchOption.AllDirectories);
                fileCollection.AddRange(files);
            }
            else
            {
                fileCollection.Add(data[i]);
            }
        }

        worker = new BackgroundWorker();
        worker.DoWork += (s, n) =>
        {
            BackgroundWorker? sender = s as BackgroundWorker;


            // create a list with all CD formats WAV and AIFF
            List<string> workerFileCollection = fileCollection.Where(n => n.ToLower().EndsWith(".wav") || n.ToLower().EndsWith(".aiff")).ToList();
            // This is set on the worker thread but read by ProgressChanged and RunWorkerCompleted.
            // It stays 0 when nothing matched.
            totalNumberOfItems = workerFileCollection.Count();

            Tuple<int,string> result;

            long originalfilesize = 0;
            long compressedfilesize = 0;

            // settings
            Models.FileResults.CompressionLevel = Properties.User.Default.CompressionLevel;
            Models.FileResults.DeleteOriginalFile = Properties.User.Default.DeleteOriginalFile;
            Models.FileResults.CustomParameters = Properties.User.Default.CustomParameters;

            // reset combined sizes
            Models.FileResults.OriginalSize = 0;
            Models.FileResults.CompressedSize = 0;

            // clear results of the previous run
            Models.FileResults.ProcessedFiles.Clear();

            foreach (string currentFile in workerFileCollection)
            {
                // Check if the CancelButton was triggedred
                if (sender?.CancellationPending == true)
                {
                    n.Cancel = true;
                    return;
                }

                // The same list is reused for every file, so it has to be emptied before each
                // file's arguments are built.
                argumentList.Clear();

                // construct parameters for flac
                // preferring custom parameters
                if (!string.IsNullOrEmpty(Properties.User.Default.CustomParameters))
                {
                    // Custom parameters replace the compression, delete and metadata flags
                    // completely. Only the quoted file path is still appended.
                    argumentList.Add(Properties.User.Default.CustomParameters);
                }
                else
                {
                    // Delete file, by default no
                    if (Properties.User.Default.DeleteOriginalFile)
                    {
                        argumentList.Add("--delete-input-file");
                    }

                    // Compression level -0 to -8
                    argumentList.Add($"-{Properties.User.Default.CompressionLevel}");

                    // Keep foreign metadata chunks
                    argumentList.Add("--keep-foreign-metadata");
                }

                // append full path to the filename
                argumentList.Add($"\"{currentFile}\"");


                Dispatcher.Invoke(() =>
                {
                    StatusText.Content = Path.GetFileName(currentFile);
                });

                // get original file size
                originalfilesize = new FileInfo(currentFile).Length;

                // Runs Flac.exe with the given parameters
                string arguments = string.Join(' ', argumentList);
                result = Classes.Run.Flac(arguments);


                if (result.Item1 == 0)
                {
                    // Get the file size of the compressed file
                    compressedfilesize = new FileInfo(Path.ChangeExtension(currentFile, ".flac")).Length;

                    Models.FileResults.OriginalSize += originalfilesize;
                    Models.FileResults.CompressedSize += compressedfilesize;
                }
                else
                {
                    compressedfilesize = 0;
                }


                // Fill out the table final results
                Models.FileResults.ProcessedFiles.Add(new()
                {
                    Filename = Path.GetFileName(currentFile),
                    Path = Path.GetDirectoryName(currentFile),
                    Status = result.Item1,
                    Message = result.Item2,
                    Arguments = arguments,
                    OriginalSize = originalfilesize,        // Cd wav file size
                    CompressedSize = compressedfilesize     // Flac file size
                });

                // Advance progress bar
                sender!.ReportProgress(++done);
            }

        };

        worker.ProgressChanged += (s, n) =>
        {
            // Example: 3 of 12 files done gives 3 / 12 * 100 = 25.
            int current = (int)Math.Round(n.ProgressPercentage / totalNumberOfItems * 100);
            ProgressBar!.Value = current;
        };

        worker.RunWorkerCompleted += (s, n) =>
        {
            // Finally hide DisplayProgressAndCancel
            Cancel.Visibility = System.Windows.Visibility.Hidden;
            ProgressBar.Visibility = System.Windows.Visibility.Hidden;

            // When cancelled, the Results window was already shown by the Cancel button, so only
            // the status text changes here.
            if (n.Cancelled)    // conversion aborted
            {
                Dispatcher.Invoke(() =>
                {
                    MainLabel.Content = Properties.Resources.DefaultMessage;
                    StatusText.Content = "Conversion was canceled!";
                });
                return;
            }
            // With no matching files, the run ends here, and no log is written and no results are
            // shown.
            if (totalNumberOfItems == 0) // no file found for conversion to flac
            {
                Dispatcher.Invoke(() =>
                {
                    MainLabel.Content = Properties.Resources.DefaultMessage;
                    StatusText.Content = "No wav files found!";
                });
                return;
            }

            // Write a error log
            if (Properties.User.Default.WriteErrorLog)
            {
                // The log goes into the shortest dropped directory, with a backslash as the
                // separator.
                Classes.ErrorLog.Write($"{shortestPath}\\FlacDrop.log");
            }

            Dispatcher.Invoke(() =>
            {
                MainLabel.Content = Properties.Resources.DefaultMessage;
                StatusText.Content = "Conversion done!";

                Results results = new Results();

                results.Show();         // show results screen
            });
        };

        // Both flags must be set before RunWorkerAsync. Without them, ReportProgress and
        // CancelAsync throw InvalidOperationException.
        worker.WorkerReportsProgress = true;
        worker.WorkerSupportsCancellation = true;

        worker.RunWorkerAsync();
    }

    private void Window_DragEnter(object sender, DragEventArgs e)
    {

    }
}
