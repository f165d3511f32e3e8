namespace BriviTia.Installer.Core.Services;

/// <summary>Leert einen Cache-Ordner; gesperrte Dateien bleiben liegen.</summary>
public static class CacheCleaner
{
    /// <summary>Löscht den Inhalt von <paramref name="dir"/>, der Ordner selbst bleibt.</summary>
    public static void Clean(string dir)
    {
        if (!Directory.Exists(dir)) return;
        foreach (var file in Directory.EnumerateFiles(dir, "*", SearchOption.AllDirectories).ToList())
        {
            try
            {
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }
            catch { /* gesperrt — beim nächsten Lauf */ }
        }
        foreach (var sub in Directory.EnumerateDirectories(dir).ToList())
        {
            try { Directory.Delete(sub, recursive: true); } catch { }
        }
    }
}
