/*
 * Finds the game version of an installation folder by reading its version.xml. Validate checks
 * that the directory exists, then calls ReadVersionFromXml, which passes the first "version"
 * element's content to ExtractVersion for cleanup. Every failure ends in null rather than an
 * exception, so callers only need a null check.
 */
using System.IO;
using System.Xml;

namespace BriviTia.Installer.Core.Services;

public sealed class WotInstallationService
{
    public static string ExtractVersion(string raw)
    {
        if (string.IsNullOrWhiteSpace(raw))
        {
            return string.Empty;
        }

        var value = raw.Trim();

        // For " v.1.2.3 #45", the text after "v." is "1.2.3 #45", cutting at '#' leaves "1.2.3 ",
        // and the final step trims it and removes all spaces, giving "1.2.3". Text without "v." or
        // '#' is only trimmed and stripped of spaces.
        var vIndex = value.IndexOf("v.", StringComparison.OrdinalIgnoreCase);
        if (vIndex >= 0 && vIndex + 2 <= value.Length)
        {
            value = value[(vIndex + 2)..];
        }

        var hashIndex = value.IndexOf('#');
        if (hashIndex >= 0)
        {
            value = value[..hashIndex];
        }

        return value.Trim().Replace(" ", string.Empty);
    }

    public static string? ReadVersionFromXml(string wotPath)
    {
        var versionXmlPath = Path.Combine(wotPath, "version.xml");

        if (!File.Exists(versionXmlPath))
        {
            return null;
        }

        try
        {
            // FileShare.ReadWrite lets the file open even while another process holds it open for
            // writing.
            using var stream = new FileStream(
                versionXmlPath,
                FileMode.Open,
                FileAccess.Read,
                FileShare.ReadWrite);

            var settings = new XmlReaderSettings { IgnoreWhitespace = true };

            using var reader = XmlReader.Create(stream, settings);

            while (reader.Read())
            {
                // Matches the element name case-insensitively and stops at the first match,
                // returning its inner XML. A file with no such element falls through to null.
                if (reader.NodeType == XmlNodeType.Element &&
                    reader.Name.Equals("version", StringComparison.OrdinalIgnoreCase))
                {
                    return ExtractVersion(reader.ReadInnerXml());
                }
            }
        }
        catch (Exception)
        {
            return null;
        }

        return null;
    }

    public static WotInstallation? Validate(string? path, string source = "manual")
    {
        if (string.IsNullOrWhiteSpace(path) || !Directory.Exists(path))
        {
            return null;
        }

        var version = ReadVersionFromXml(path);

        // A folder whose version is missing or blank is rejected, so every returned installation
        // carries a non-empty version.
        if (!string.IsNullOrWhiteSpace(version))
        {
            return new WotInstallation(path, version, source);
        }

        return null;
    }
}
