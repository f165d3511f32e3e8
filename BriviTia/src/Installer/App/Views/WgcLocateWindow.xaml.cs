using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;
using BriviTia.Installer.App.Localization;

namespace BriviTia.Installer.App.Views
{
    /// <summary>
    /// Asks the user to locate wgc.exe when the standard Wargaming
    /// GameCenter data folder doesn't contain it. Exposes the chosen
    /// executable via SelectedPath; DialogResult is true if the user
    /// found it, false if they skipped.
    /// </summary>
    public partial class WgcLocateWindow : Window
    {
        public string? SelectedPath { get; private set; }

        public WgcLocateWindow()
        {
            InitializeComponent();
        }

        private void Browse_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new OpenFileDialog
            {
                Title            = Loc.I["Wgc_DialogTitle"],
                Filter           = Loc.I["Wgc_Filter"] + "|wgc.exe",
                CheckFileExists  = true
            };

            // Pre-point at the standard Wargaming GameCenter location when
            // it exists, even if it's missing wgc.exe itself — gives the
            // user a head start.
            string stdDir = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "Wargaming.net", "GameCenter");
            if (Directory.Exists(stdDir))
                dlg.InitialDirectory = stdDir;

            // Cancelling the file dialog leaves this window open and unchanged.
            if (dlg.ShowDialog(this) != true) return;

            var path = dlg.FileName;
            // A typed file name can get past the filter, so the name is checked again, ignoring
            // case. On a mismatch the window stays open for another browse.
            if (!string.Equals(Path.GetFileName(path), "wgc.exe",
                               StringComparison.OrdinalIgnoreCase))
            {
                ErrorText.Text = Loc.I["Wgc_WrongFile"];
                ErrorText.Visibility = Visibility.Visible;
                return;
            }

            SelectedPath = path;
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Closing without setting DialogResult makes ShowDialog return false, so both ✕ and Skip
        /// report a skip and SelectedPath stays null.
        /// </summary>
        private void Skip_Click(object sender, RoutedEventArgs e) => Close();

        private void TitleBar_Drag(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down. WindowStyle None removes the system
            // title bar, so this grid does the dragging.
            if (e.ChangedButton == MouseButton.Left)
                DragMove();
        }
    }
}
