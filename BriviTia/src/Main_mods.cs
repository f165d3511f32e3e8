/*
 * Keeps the program's option fields in an XML file and holds German help texts for them. On first
 * access to the class, the static constructor reads each child element into the static field of
 * the same name, then registers a handler that writes every public static field back when the
 * application exits.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace BriviTia.Main_mods
{
    /// <summary>
    /// Options chosen on the final screen (Form6), kept in BriviTia\settings.xml under Form1.appData:
    /// read from there when first used, written there when the program ends.
    /// </summary>
    public static class ApplicationSettings
    {
        /// <summary>
        /// Field names double as XML element names, so renaming a field changes its stored key.
        /// </summary>
        public static bool Gain, Music, rndmusic, ArtyZoom, ArcadeZoom, Dynamiczoomsteps, stabilization, indicator,
            tankInfoPanel, createShortcut, sendstats, otheractions, autoaim, Reducecrit, TTextended, ArmorCalc,
            Battlebutton, HangarAce, MinimapTT, AutoEquip;
        public static int Zoomsteps;

        private static string SettingsFile => Path.Combine(Form1.appData, "BriviTia", "settings.xml");

        static ApplicationSettings()
        {
            if (File.Exists(SettingsFile))
                foreach (XElement value in XElement.Load(SettingsFile).Elements())
                {
                    // Each element name must match a public static field of this class.
                    var field = typeof(ApplicationSettings).GetField(value.Name.LocalName);
                    // Text is converted to the field's type, e.g. <Zoomsteps>5</Zoomsteps> sets
                    // Zoomsteps to 5 and <Gain>true</Gain> sets Gain to true.
                    field.SetValue(null, Convert.ChangeType(value.Value, field.FieldType));
                }
            Application.ApplicationExit += (sender, e) =>
            {
                // Creates the BriviTia folder so Save has a directory to write into; an existing
                // folder is left as is.
                Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
                // GetFields returns only public fields, so SettingsFile, a property, is never
                // written.
                new XElement("settings", typeof(ApplicationSettings).GetFields().Select(f => new XElement(f.Name, f.GetValue(null)))).Save(SettingsFile);
            };
        }
    }

    /// <summary>
    /// Help texts that Form6 appends to an option's label while its "?" button is hovered.
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// Each text begins with a dash so it can follow a label's own text; cAbout has none and
        /// reads on its own.
        /// </summary>
        public const string cSTAB = " – hält das Visier beim Fahren ruhig";
        public const string cDynamicCamInfo = " – Kamera folgt Treffern und Bewegung";
        public const string cPIndiInfo = " – färbt das Visier nach Durchschlag";
        public const string cInfoPanel = " – zeigt Daten des anvisierten Panzers";
        public const string infoArmorCalc = " – berechnet die effektive Panzerung";
        public const string cAbout = "Klick auf das Logo: Infos über BriviTia";
        public const string cAutoAim = " – Auto-Aim rastet am Umriss ein";
        public const string cReductionInfo = " – meldet beschädigte Module und Crew";
        public const string cTTExtended = " – Tooltips mit mehr Panzerwerten";
        public const string cInviteMgr = " – lehnt Zugeinladungen automatisch ab";
        public const string cBattleButton = " – größerer Gefecht!-Knopf in der Garage";
        public const string cHangarAce = " – zeigt Meisterschaftsabzeichen an";
        public const string ArcadeSWInfo = " – Panzer-Tooltips auf der Minimap";
        public const string cChangeEquip = " – wechselt Ausrüstung beim Panzerwechsel";
    }
}
