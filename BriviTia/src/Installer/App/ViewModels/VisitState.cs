namespace BriviTia.Installer.App.ViewModels;

/// <summary>Markierung einer Kategorie: nicht besucht, besucht mit noch offenen Optionen, erledigt.</summary>
public enum VisitState
{
    NotVisited,
    SomeOpen,
    Done
}
