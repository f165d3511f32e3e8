/*
 * Finds a World of Tanks install folder, either from a launcher's preferences.xml or from the
 * registry entry for replay file icons. It also records in Form1.WOTPLATFORM which launcher
 * supplied the path. In WGC mode the Steam launcher folder is checked first, then the plain
 * launcher folder, and a later match overwrites an earlier one. If nothing is found, it returns a
 * message string instead of a path.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BriviTia.My;
using System;
using System.Runtime.CompilerServices;
using System.Xml;

#nullable disable
namespace BriviTia
{
  [StandardModule]
  internal sealed class mod_wot_path
  {
    /// <summary>
    /// mode is compared case-sensitively against "WGC" and "REGISTRY"; any other value returns the
    /// fallback message unchanged.
    /// </summary>
    public static string Get_WOT_Path(string mode)
    {
      string result = "Couldnt find WoT installation.";
      string wgcPath = "";
      if (Operators.CompareString(mode, "WGC", false) == 0)
      {
        string wgcFolder = "GameCenter";
        if (System.IO.File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Wargaming.net\\GameCenter for Steam\\wgc.exe"))
        {
          wgcFolder = "GameCenter for Steam";
          // The .dat file's whole text is taken as the launcher folder, with nothing trimmed.
          wgcPath = System.IO.File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Wargaming.net\\" + wgcFolder + "\\data\\wgc_path.dat");
          if ((wgcPath != null) && System.IO.File.Exists(wgcPath + "\\preferences.xml"))
          {
            // With XmlResolver set to null, the reader does not fetch external resources that the
            // file references.
            using (XmlReader reader = new XmlTextReader(wgcPath + "\\preferences.xml") { XmlResolver = null })
            {
              while (reader.Read())
              {
                if (reader.NodeType == XmlNodeType.Element)
                {
                  if (Operators.CompareString(reader.Name, "WOT", false) == 0)
                  {
                    // Each WOT element overwrites result, so the last one in the file wins.
                    result = reader.ReadInnerXml().ToString();
                    Form1.WOTPLATFORM = "STEAM";
                  }
                  else
                    wgcFolder = "GameCenter";
                }
              }
            }
          }
        }
        if (System.IO.File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Wargaming.net\\" + wgcFolder + "\\data\\wgc_path.dat"))
          wgcPath = System.IO.File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Wargaming.net\\" + wgcFolder + "\\data\\wgc_path.dat");
        if ((wgcPath != null) && System.IO.File.Exists(wgcPath + "\\preferences.xml"))
        {
          using (XmlReader reader = new XmlTextReader(wgcPath + "\\preferences.xml") { XmlResolver = null })
          {
            while (reader.Read())
            {
              if (reader.NodeType == XmlNodeType.Element && Operators.CompareString(reader.Name, "WOT", false) == 0)
              {
                result = reader.ReadInnerXml().ToString();
                Form1.WOTPLATFORM = "WGC";
              }
            }
          }
        }
      }
      else if (Operators.CompareString(mode, "REGISTRY", false) == 0)
        result = Strings.Replace(Strings.Replace(Strings.Replace(Strings.Replace(Strings.Replace(Strings.Replace(Conversions.ToString(RuntimeHelpers.GetObjectValue(MyProject.Computer.Registry.GetValue("HKEY_CLASSES_ROOT\\.wotreplay\\DefaultIcon", "", null))), "\"", "", 1, -1, CompareMethod.Binary), ",1", "", 1, -1, CompareMethod.Binary), "\\worldoftanks.exe", "", 1, -1, CompareMethod.Binary), "\\WorldOfTanks.exe", "", 1, -1, CompareMethod.Binary), "\\win32", "", 1, -1, CompareMethod.Binary), "\\win64", "", 1, -1, CompareMethod.Binary);
      // In REGISTRY mode, quotes, ",1", the executable name and any win32 or win64 folder are
      // stripped, so "C:\Games\WoT\win64\WorldOfTanks.exe",1 becomes C:\Games\WoT.
      return result;
    }
  }
}
