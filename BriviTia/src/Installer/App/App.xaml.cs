/*
 * Starts the installer: it first installs handlers that show any unhandled UI, app-domain or
 * background-task exception in a message box, then loads the saved language. After that it picks a
 * flow from the command-line arguments. "--uninstall" shows only the uninstall dialog and then
 * quits. Otherwise the self-update dialog runs first, followed by the mod selection, the launcher
 * or the setup window. Shutdown mode stays explicit while modal dialogs run and switches to
 * last-window-close once the start window is shown. On exit, pending shortcuts are applied.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using BriviTia.Installer.App.Views;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // Globale Fehlerbehandlung: Ein unerwarteter Fehler beendet den
            // Installer nicht mehr stillschweigend, sondern wird dem Nutzer
            // angezeigt (mehrsprachig, je nach gewählter Sprache).
            DispatcherUnhandledException += (_, args) =>
            {
                Report(args.Exception, Localization.Loc.I.Language == "en" ? "User interface error" : "Fehler in der Oberfläche");
                // Marking the exception handled keeps the application running after the message
                // box instead of letting the dispatcher terminate it.
                args.Handled = true;
            };
            AppDomain.CurrentDomain.UnhandledException += (_, args) =>
                Report(args.ExceptionObject as Exception, Localization.Loc.I.Language == "en" ? "Unhandled error" : "Unbehandelter Fehler");
            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += (_, args) =>
            {
                Report(args.Exception, Localization.Loc.I.Language == "en" ? "Error in a background task" : "Fehler in einer Hintergrundaufgabe");
                // Observing the exception keeps an unobserved task fault from being escalated
                // after it has been reported.
                args.SetObserved();
            };

            // Sprache früh setzen, damit auch die ersten Fehler korrekt kommen.
            string lang = "de";
            // A failed settings read or a null language code falls back to "de", so localization
            // is always initialized before any window opens.
            try { lang = new InstallerSettingsStore().Load().LanguageCode ?? "de"; } catch { }
            Localization.Loc.I.Initialize(lang);

            base.OnStartup(e);

            if (e.Args.Any(a => string.Equals(a, "--uninstall", StringComparison.OrdinalIgnoreCase)))
            {
                // In explicit mode, closing the dialog does not end the app by itself; Shutdown
                // ends it, and return skips the normal startup path.
                ShutdownMode = ShutdownMode.OnExplicitShutdown;
                new UninstallWindow().ShowDialog();
                Shutdown();
                return;
            }

            // The core launcher calls this when it needs a path from the user. The window gets the
            // main window as owner only when that window is visible, and the callback returns
            // whatever path the window reports.
            WotLauncher.AskForWgc = () =>
            {
                var win = new WgcLocateWindow();
                var owner = Application.Current?.MainWindow;
                if (owner != null && owner.IsVisible && !ReferenceEquals(owner, win)) win.Owner = owner;
                win.ShowDialog();
                return win.SelectedPath;
            };
            LauncherSetup.CleanupOld();
            InstallerSelfUpdate.CleanupOld();

            // SelfUpdateWindow läuft zuerst. Danach öffnet --selection die
            // Mod-Auswahl, --launcher den Launcher, sonst den Installer-Dialog.
            ShutdownMode = ShutdownMode.OnExplicitShutdown;
            var updateWin = new SelfUpdateWindow(e.Args);
            updateWin.ShowDialog();

            bool wantsLauncher = e.Args.Any(a =>
                string.Equals(a, "--launcher", StringComparison.OrdinalIgnoreCase));
            // "--selection" takes precedence, so passing both "--selection" and "--launcher" opens
            // the mod selection.
            Window startWindow = e.Args.Any(a => string.Equals(a, "--selection", StringComparison.OrdinalIgnoreCase))
                ? BuildSelectionWindow()
                : wantsLauncher
                    ? new LauncherWindow()
                    : new SetupWindow();
            MainWindow = startWindow;
            startWindow.Show();
            // From here on, closing the start window and any later windows ends the application.
            ShutdownMode = ShutdownMode.OnLastWindowClose;
        }

        protected override void OnExit(ExitEventArgs e)
        {
            // Shortcut changes deferred during the session are written before the base exit
            // handling runs.
            LauncherSetup.ApplyPendingShortcuts();
            base.OnExit(e);
        }

        /// <summary>
        /// Öffnet die Mod-Auswahl direkt - nur möglich nach einem ersten Lauf,
        /// sonst gibt es kein Ziel.
        /// </summary>
        private static Window BuildSelectionWindow()
        {
            try
            {
                InstallerSettings settings = new InstallerSettingsStore().Load();
                string target = settings.LastInstallationPath;
                // A blank saved path, or a path that fails validation, leaves install null.
                WotInstallation install = string.IsNullOrWhiteSpace(target)
                    ? null
                    : WotInstallationService.Validate(target, "selection");

                if (install == null)
                {
                    // Kein bekanntes Ziel: der Weg führt über den Installer-Dialog.
                    return new SetupWindow();
                }

                string serverBaseUrl = LauncherWindow.ResolveServerBaseUrl(settings.ContentServerId);
                BriviTiaPaths paths = new BriviTiaPaths(install.Path, install.Version);
                InstallProfile profile = new InstallProfileStore(paths).Load();
                return new ModSelectionWindow(
                    "https://brivitia.example/brivitia/catalog/mods.json",
                    settings.LanguageCode ?? "de",
                    serverBaseUrl,
                    install,
                    profile.CleanInstall);
            }
            catch
            {
                // Any failure while loading settings, validating or reading the profile falls back
                // to the setup dialog instead of crashing at startup.
                return new SetupWindow();
            }
        }

        private static void Report(Exception ex, string title)
        {
            // Null occurs when the app-domain exception object is not an Exception.
            if (ex == null) return;
            var sb = new StringBuilder();
            // Walks the inner-exception chain; an exception wrapping one inner exception produces
            // two blocks of type, message and stack trace.
            for (var inner = ex; inner != null; inner = inner.InnerException)
            {
                sb.AppendLine(inner.GetType().Name + ": " + inner.Message);
                sb.AppendLine(inner.StackTrace);
                sb.AppendLine();
            }
            MessageBox.Show(sb.ToString(), title, MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
