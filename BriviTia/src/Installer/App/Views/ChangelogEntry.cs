/*
 * Pairs a line of text with a flag marking it as new.
 */
namespace BriviTia.Installer.App.Views;

/// <summary>
/// As a record, entries with equal Text and IsNew compare equal.
/// </summary>
public sealed record ChangelogEntry(string Text, bool IsNew);
