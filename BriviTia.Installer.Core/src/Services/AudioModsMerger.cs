/*
 * Merges XML audio patch entries found inside .wotmod zip archives under the mods folder into one
 * audio_mods.xml. Merge collects and sorts all readable patches, loads the existing target or a
 * fresh skeleton, and records the priority of every named entry already present. Each patch
 * section is matched by element name to a root section, which is created if absent. Its entries
 * are then added, kept or replaced by case-insensitive key and priority. Counters and errors for
 * each patch go into the returned list, and the file is written only when at least one patch
 * parsed.
 */
using System.IO.Compression;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Fuehrt die Audio-Patches (<c>*.audio_mods_patch</c>) aus den
/// <c>.wotmod</c>-Archiven im Mods-Ordner in
/// <c>res_mods/&lt;build&gt;/audioww/audio_mods.xml</c> zusammen.
///
/// Die Patches werden nach Aenderungszeit des Archivs und danach nach Namen
/// sortiert verarbeitet. Regeln:
/// <list type="bullet">
///   <item>Gleicher Name (<c>name</c> innerhalb des Abschnitts): der mit der
///     hoeheren Prioritaet gewinnt, bei gleicher Prioritaet der spaetere Patch.</item>
///   <item>Ohne <c>name</c>: wird angehaengt, sofern kein gleicher Eintrag
///     schon vorhanden ist.</item>
///   <item>Prioritaet: die eigene des Eintrags, sonst die hoechste der
///     <c>loadBanks</c>-Eintraege des Patches.</item>
/// </list>
/// Vorhandene Eintraege der Zieldatei zaehlen mit ihrer eigenen Prioritaet.
/// </summary>
public sealed class AudioModsMerger(BriviTiaPaths paths)
{
    /// <summary>
    /// Matched case-insensitively against the full path of each zip entry, so patches in subfolders
    /// of an archive are found too.
    /// </summary>
    private const string PatchEnding = ".audio_mods_patch";

    /// <summary>Datei, in die die Patches zusammengefuehrt werden.</summary>
    public string TargetFile =>
        Path.Combine(paths.ResMods, "audioww", "audio_mods.xml");

    /// <summary>Sucht alle Patches, vereint sie und schreibt die Zieldatei.
    /// Liefert je Patch, was uebernommen, ersetzt oder verworfen wurde.</summary>
    public IReadOnlyList<AudioPatchResult> Merge()
    {
        // Gets one item for every patch entry, failed ones included, plus one for each archive
        // that could not be opened; only parsed patches come back in found.
        var results = new List<AudioPatchResult>();
        var found = CollectPatches(results);
        if (found.Count is 0)
            return results;

        var doc = LoadBase();
        var root = doc.Root!;

        // vorhandene Eintraege der Zieldatei zaehlen mit ihrer eigenen Prioritaet
        // und stehen vor allen Patches.
        var own = new Dictionary<string, (int priority, int index)>(StringComparer.OrdinalIgnoreCase);
        // Target entries get index -1, so a patch (index 0 or higher) with equal priority beats
        // them. Entries without a readable priority count as 0, and a duplicate key in the target
        // keeps the last one's priority.
        foreach (var section in root.Elements())
        foreach (var entry in section.Elements())
            if (Key(section, entry) is { } ownKey)
                own[ownKey] = (OwnPriority(entry) ?? 0, -1);

        for (var i = 0; i < found.Count; i++)
        {
            var (patch, result) = found[i];
            // Computed once per patch from its loadBanks section and used for each entry that has
            // no priority of its own.
            var patchPriority = PatchPriority(patch.Root!);
            foreach (var section in patch.Root!.Elements())
            {
                var target = root.Element(section.Name);
                if (target is null)
                {
                    target = new XElement(section.Name);
                    root.Add(target);
                }

                foreach (var entry in section.Elements())
                {
                    var key = Key(section, entry);
                    var priority = OwnPriority(entry) ?? patchPriority;

                    if (key is null)
                    {
                        // Unnamed entries have no key, so only a structurally identical element
                        // counts as already present; anything else is appended.
                        if (target.Elements().Any(e => XNode.DeepEquals(e, entry)))
                            result.Kept++;
                        else
                        {
                            target.Add(new XElement(entry));
                            result.Added++;
                        }
                        continue;
                    }

                    // The key includes the section name, so comparing target elements with the
                    // patch section's key works because both sections share that name.
                    var existing = target.Elements()
                        .FirstOrDefault(e => string.Equals(Key(section, e), key, StringComparison.OrdinalIgnoreCase));
                    if (existing is null)
                    {
                        target.Add(new XElement(entry));
                        // Recording the new entry lets later patches in this run compete against
                        // it.
                        own[key] = (priority, i);
                        result.Added++;
                        continue;
                    }

                    var (ownPriority, ownIndex) = own.TryGetValue(key, out var info) ? info : (0, -1);
                    // Example: target priority 5 at index -1; patch 0 with loadBanks max 3 keeps
                    // it (3 < 5); patch 1 with priority 5 replaces it (1 > -1). A second entry
                    // with the same key in the same patch and equal priority is kept, since i
                    // equals ownIndex.
                    if (priority > ownPriority || (priority == ownPriority && i > ownIndex))
                    {
                        existing.ReplaceWith(new XElement(entry));
                        own[key] = (priority, i);
                        result.Replaced++;
                    }
                    else
                        result.Kept++;
                }
            }
        }

        Save(doc);
        return results;
    }

    private List<(XDocument patch, AudioPatchResult result)> CollectPatches(List<AudioPatchResult> results)
    {
        // Stamp and order exist only for sorting and are dropped before returning.
        var found = new List<(XDocument patch, AudioPatchResult result, DateTime stamp, string order)>();
        if (!Directory.Exists(paths.Mods))
            return [];

        foreach (var file in Directory.EnumerateFiles(paths.Mods, "*.wotmod", SearchOption.AllDirectories))
        {
            var relative = Path.GetRelativePath(paths.Mods, file);
            DateTime stamp;
            try
            {
                stamp = File.GetLastWriteTimeUtc(file);
            }
            catch
            {
                // An unreadable timestamp sorts the archive first, giving it the lowest precedence
                // at equal priority.
                stamp = DateTime.MinValue;
            }
            try
            {
                using var zip = ZipFile.OpenRead(file);
                foreach (var entry in zip.Entries.Where(e => e.FullName.EndsWith(PatchEnding, StringComparison.OrdinalIgnoreCase)))
                {
                    var result = new AudioPatchResult { Wotmod = relative, Entry = entry.FullName };
                    results.Add(result);
                    try
                    {
                        using var stream = entry.Open();
                        var doc = XDocument.Load(stream);
                        if (doc.Root is null)
                            throw new InvalidDataException("leer");
                        found.Add((doc, result, stamp, relative + "|" + entry.FullName));
                    }
                    catch (Exception ex)
                    {
                        result.Error = ex.Message;           // defekter Patch: weg damit, nicht die Installation reissen
                    }
                }
            }
            catch (Exception ex)
            {
                // Archive-level failure: the result has no Entry, and the remaining archives are
                // still processed.
                results.Add(new AudioPatchResult { Wotmod = relative, Error = ex.Message });
            }
        }

        // Ties on write time fall back to archive path plus entry name, compared
        // case-insensitively.
        return found.OrderBy(f => f.stamp).ThenBy(f => f.order, StringComparer.OrdinalIgnoreCase)
                    .Select(f => (f.patch, f.result)).ToList();
    }

    private XDocument LoadBase()
    {
        try
        {
            // The target is reused only if it parses and has a root; otherwise the skeleton with
            // five empty sections is used.
            if (File.Exists(TargetFile) && XDocument.Load(TargetFile) is { Root: not null } doc)
                return doc;
        }
        catch
        {
            // kaputte Vorlage: neu anlegen, die Patches liegen noch da
        }
        return new XDocument(new XElement("audio_mods.xml",
            new XElement("loadBanks"), new XElement("events"), new XElement("switches"),
            new XElement("RTPCs"), new XElement("states")));
    }

    private void Save(XDocument doc)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(TargetFile)!);
        // No XML declaration, tab indentation, UTF-8 without byte order mark.
        var settings = new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true, IndentChars = "\t", Encoding = new UTF8Encoding(false) };
        using var writer = XmlWriter.Create(TargetFile, settings);
        doc.Root!.Save(writer);
    }

    private static string? Key(XElement section, XElement entry)
    {
        // The name is trimmed, so an empty or whitespace name counts as unnamed. Example: section
        // events, entry event, name " Boom " gives "events/event/Boom".
        var name = entry.Element("name")?.Value.Trim();
        return string.IsNullOrEmpty(name) ? null : $"{section.Name.LocalName}/{entry.Name.LocalName}/{name}";
    }

    /// <summary>
    /// A missing or non-integer priority yields null, so the caller falls back to the patch
    /// priority.
    /// </summary>
    private static int? OwnPriority(XElement entry)
        => int.TryParse(entry.Element("priority")?.Value.Trim(), out var p) ? p : null;

    /// <summary>
    /// Highest parsable priority among loadBanks children; e.g. 2, "x", 7 gives 7, and no parsable
    /// value gives 0.
    /// </summary>
    private static int PatchPriority(XElement root)
        => root.Element("loadBanks") is { } banks
            ? banks.Elements().Select(OwnPriority).Where(p => p is not null).Select(p => p!.Value).DefaultIfEmpty().Max()
            : 0;
}
