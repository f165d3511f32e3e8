namespace BriviTia.Installer.App.ViewModels;

/// <summary>Zustand einer Zeile im Download-Fenster; Pending ist der Startwert.</summary>
public enum ItemState
{
    Pending,
    Running,
    Done,
    Failed,
    Skipped
}
