namespace BriviTia.Installer.Core.Services;

/// <summary>Fortschritt der laufenden Datei; Total = -1, wenn die Größe unbekannt ist.</summary>
public sealed record FileProgress(string Name, long BytesReceived, long Total, double MbPerSecond)
{
    /// <summary>0–100, negativ bei unbekannter Größe.</summary>
    public double Percent => Total > 0 ? BytesReceived * 100.0 / Total : -1;
}
