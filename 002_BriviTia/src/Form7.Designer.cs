namespace BriviTia
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form7 : System.Windows.Forms.Form
    {

        public void GenerateStatsFile()
        {
            string modsDat = "xvm\r\n";
            modsDat += "xvm_statistic\r\n";
            modsDat += "xvm_tcarousel\r\n";
            modsDat += "xvm_crew_return\r\n";
            modsDat += "xvm_config_wn8\r\n";
            modsDat += "xvm_minimap\r\n";
            modsDat += "pmod\r\n";
            modsDat += "crew_extended\r\n";
            modsDat += "sounds_fire_alarm\r\n";

            switch (My.MyProject.Forms.Form5.ComboContour.Text)
            {
                case "Jimbos Style":
                    modsDat += "contour_icons_j1mbo\r\n";
                    break;
                case "Witblitz Compact":
                    modsDat += "contour_icons_witblitz_compact\r\n";
                    break;
                case "Witblitz Compact (Vibrant)":
                    modsDat += "contour_icons_witblitz_vibrant\r\n";
                    break;
                case "Witblitz Neon":
                    modsDat += "contour_icons_witblitz_neon\r\n";
                    break;
                case "Witblitz Supermini":
                    modsDat += "contour_icons_witblitz_supermini\r\n";
                    break;
            }

            if (My.MyProject.Forms.Form2.boxBattlehits.Checked) modsDat += "arty_snype_croshair\r\n";
            if (My.MyProject.Forms.Form2.boxSafeShot.Checked) modsDat += "safe_shot\r\n";
            if (My.MyProject.Forms.Form2.boxSpotted.Checked) modsDat += "i_am_spotted\r\n";
            if (My.MyProject.Forms.Form2.boxEnemyI.Checked) modsDat += "closest_enemy_indicator\r\n";
            if (My.MyProject.Forms.Form2.boxDarkMode.Checked) modsDat += "darkMode\r\n";
            if (My.MyProject.Forms.Form5.boxEQUIP.Checked) modsDat += "xvm_equip_return\r\n";

            switch (My.MyProject.Forms.Form2.comboCrosshair.Text)
            {
                case "BriviTia Minimalistic":
                    modsDat += "crosshair_brivitia\r\n";
                    break;
                case "Damokles Sword":
                    modsDat += "crosshair_dm\r\n";
                    break;
                case "Hardscope Sights":
                    modsDat += "crosshair_hardscope\r\n";
                    break;
                case "Jimbo Sights":
                    modsDat += "crosshair_jimbo\r\n";
                    break;
                case "Standard Crosshair Plus":
                    modsDat += "crosshair_atotik\r\n";
                    break;
                case "Minimalistic (Normal)":
                    modsDat += "crosshair_ms\r\n";
                    break;
                case "Minimalistic (Stl1te)":
                    modsDat += "crosshair_ms_stl1te\r\n";
                    break;
                case "Taipan Crosshair":
                    modsDat += "crosshair_taipan\r\n";
                    break;
                case "Overcross Crosshair":
                    modsDat += "crosshair_dab97\r\n";
                    break;
            }

            switch (My.MyProject.Forms.Form2.comboHANGAR.Text)
            {
                case "Standard Hangar":
                    break;
                default:
                    modsDat += "hangar\r\n";
                    break;
            }

            if (My.MyProject.Forms.Form2.boxARTYLOG.Checked) modsDat += "artylog\r\n";
            if (My.MyProject.Forms.Form2.boxcrew.Checked) modsDat += "session_stat\r\n";
            if (My.MyProject.Forms.Form2.boxCamoRemover.Checked) modsDat += "radial_menu\r\n";
            if (My.MyProject.Forms.Form5.boxAngles.Checked) modsDat += "traverse_angles\r\n";
            if (My.MyProject.Forms.Form2.boxBRS.Checked) modsDat += "remove_fog\r\n";
            if (My.MyProject.Forms.Form2.boxSexy.Checked) modsDat += "sexy_battle_results\r\n";
            if (My.MyProject.Forms.Form5.boxHPbar.Checked) modsDat += "team_hp\r\n";
            if (My.MyProject.Forms.Form2.boxIngameWN8.Checked) modsDat += "wn8_battle\r\n";
            if (My.MyProject.Forms.Form6.boxWHITEDEAD.Checked) modsDat += "white_corpses\r\n";
            if (My.MyProject.Forms.Form2.boxReplay.Checked) modsDat += "replays_manager\r\n";
            if (My.MyProject.Forms.Form2.boxUT.Checked) modsDat += "ut_announcer_brivitia\r\n";

            modsDat += "pmod_zoomX\r\n";
            modsDat += "pmod_sixthsense\r\n";
            modsDat += "pmod_zoom\r\n";
            modsDat += "pmod_nobinoculars\r\n";
            if (My.MyProject.Forms.Form2.boxScaling.Checked) modsDat += "interfaceScaling\r\n";
            if (My.MyProject.Forms.Form2.boxBRS.Checked) modsDat += "brivitia_otmtime\r\n";
            if (My.MyProject.Forms.frmXVM.boxColorblind.Checked) modsDat += "xvm_blindnes_color_theme\r\n";
            if (My.MyProject.Forms.frmXVM.boxClock.Checked) modsDat += "xvm_clock\r\n";

            System.IO.File.WriteAllText(Form1.pathString + @"\mods.dat", modsDat);
        }
    }
}
