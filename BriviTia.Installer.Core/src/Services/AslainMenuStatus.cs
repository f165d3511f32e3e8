namespace BriviTia.Installer.Core.Services;

/// <summary>Ausgang von <see cref="AslainMenuDefaults.Apply"/>.</summary>
public enum AslainMenuStatus { Written, Unchanged, NoFile, GameRunning, Invalid, Error }
