using System.Reflection;
using System.Xml.Linq;

namespace BriviTia
{
    // The texts of the chosen language. The language file (BriviTia\lang\<language>.xml) holds one
    // element per text below its root, named like the field: <language><previewAPE>...</previewAPE>...</language>
    public static class multiLanguage
    {
        public static string extendedColorScale_Description = "";
        public static string friendMarkerMod_Description = "";
        public static string MsgBoxRecovery_Body = "";
        public static string MsgBoxRecovery_Completed = "";
        public static string MsgBoxRecovery_Title = "";
        public static string preview_OTM_Playername = "";
        public static string preview_OTM_Vehiclename = "";
        public static string preview_XVM_HANGAR_STATS = "";
        public static string previewAPE = "";
        public static string previewArcadeZoom = "";
        public static string previewArtyZoom = "";
        public static string previewAutoClaim = "";
        public static string previewAutoClaimPet = "";
        public static string previewAutoEquipMod = "";
        public static string previewAutoIgnore = "";
        public static string previewBattleEquip = "";
        public static string previewBriviTiaMinimalisticCrosshair = "";
        public static string previewCenteredMap = "";
        public static string previewClockInHangar = "";
        public static string previewColorblind = "";
        public static string previewComboPlayersPanel = "";
        public static string previewcrewExtendedMod = "";
        public static string previewDamageStickers = "";
        public static string previewDeegieCrosshair = "";
        public static string previewDefaultOTM = "";
        public static string previewDMCrosshair = "";
        public static string previewHitmarker = "";
        public static string previewHP_PP = "";
        public static string previewHPbarHC = "";
        public static string previewHPBarMod = "";
        public static string previewInterfaceScaling = "";
        public static string previewJimbosCrosshair = "";
        public static string previewLabelDamagelog = "";
        public static string previewLabelHitlog = "";
        public static string previewMeltysCrosshair = "";
        public static string previewModAwardsInBattle = "";
        public static string previewModGunmarks = "";
        public static string previewOvercrossCrosshair = "";
        public static string previewReticleFix = "";
        public static string previewShowTier = "";
        public static string previewSixthSenseDuration = "";
        public static string previewSoundModAGQJEngines = "";
        public static string previewSoundModGnomefather = "";
        public static string previewSoundModThunderingGuns = "";
        public static string previewSoundModWWIIHWAGuns = "";
        public static string previewSpotMeter = "";
        public static string previewSpottedMod = "";
        public static string previewStandardCrosshair = "";
        public static string previewStandardPlusCrosshair = "";
        public static string previewTaipanCrosshair = "";
        public static string previewTankCarouselRows = "";
        public static string previewTCrows = "";
        public static string previewTdAnglesMod = "";
        public static string previewTrashseller = "";
        public static string previewUnanomyzer = "";
        public static string previewZoomSteps = "";
        public static string spotIndicatorMod_Description = "";

        /// <summary>Reads a language file; a text the file lacks is left empty.</summary>
        public static void ReadLanguage(string xmlPath)
        {
            XDocument doc = XDocument.Load(xmlPath);
            FieldInfo[] fields = typeof(multiLanguage).GetFields(BindingFlags.Public | BindingFlags.Static);
            foreach (FieldInfo field in fields)
                field.SetValue(null, "");
            foreach (XElement element in doc.Root.Elements())
            {
                FieldInfo field = typeof(multiLanguage).GetField(element.Name.LocalName, BindingFlags.Public | BindingFlags.Static);
                if (field != null && field.FieldType == typeof(string))
                    field.SetValue(null, element.Value);
            }
        }
    }
}
