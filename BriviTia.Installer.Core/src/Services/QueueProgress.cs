namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Progress update for a downloads-then-install queue (download all, then install all).
/// </summary>
public sealed record QueueProgress(
    int Completed,          // items finished so far (done / total)
    int Total,
    string CurrentMod,
    bool Installing = false,
    string? Phase = null)
{
    /// <summary>
    /// Zero or negative Total gives 0; 100L avoids int overflow; 3 of 8 truncates to 37.
    /// </summary>
    public int Percent => Total <= 0 ? 0 : (int)(Completed * 100L / Total);
}
