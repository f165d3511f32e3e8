using BriviTia.My;
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BriviTia
{
  public partial class Form1 : Form
  {
    private void comboInstalls_SelectedValueChanged(object sender, EventArgs e)
    {
      ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
      string[] versionAndPath = this.comboInstalls.Text.Split(new string[1]{ "] " }, StringSplitOptions.RemoveEmptyEntries);
      Form1.pathString = versionAndPath[1];
      Form1.wotVER = this.GetWotVersion(Form1.pathString);
      if (Directory.Exists(Form1.pathString + "\\BriviTia\\backup\\mods") && Directory.Exists(Form1.pathString + "\\BriviTia\\backup\\res_mods"))
      {
        MyProject.Forms.frmLOG.AddLine("[Info] Modpack Backup was found.");
        this.cmdRestore.Visible = true;
        this.cmdRestore.Refresh();
      }
      else
        MyProject.Forms.frmLOG.AddLine("[Warn] Modpack Backup was NOT found.");
      if (!Directory.Exists(Form1.pathString + "\\BriviTia\\"))
      {
        Directory.CreateDirectory(Form1.pathString + "\\BriviTia\\");
        MyProject.Forms.frmLOG.AddLine("[Info] BriviTia folder successfully created.");
      }
      else
        MyProject.Forms.frmLOG.AddLine("[Warn] BriviTia folder is already existing.");
      if (!Directory.Exists(Form1.pathString + "\\BriviTia\\music\\"))
      {
        Directory.CreateDirectory(Form1.pathString + "\\BriviTia\\music\\");
        MyProject.Forms.frmLOG.AddLine("[Info] BriviTia MUSIC folder successfully created.");
      }
      else
        MyProject.Forms.frmLOG.AddLine("[Warn] BriviTia MUSIC folder is existing.");
      if (!Directory.Exists(Form1.pathString + "\\BriviTia\\cache\\"))
      {
        Directory.CreateDirectory(Form1.pathString + "\\BriviTia\\cache\\");
        MyProject.Forms.frmLOG.AddLine("[Info] BriviTia CACHE folder successfully created.");
      }
      else
        MyProject.Forms.frmLOG.AddLine("[Warn] BriviTia CACHE folder is existing.");
      if (!Directory.Exists(Form1.pathString + "\\BriviTia\\lang\\"))
      {
        Directory.CreateDirectory(Form1.pathString + "\\BriviTia\\lang\\");
        MyProject.Forms.frmLOG.AddLine("[Info] BriviTia LANG folder successfully created.");
      }
      else
        MyProject.Forms.frmLOG.AddLine("[Warn] BriviTia LANG folder is existing.");
      if (!Directory.Exists(Form1.pathString + "\\BriviTia\\preview\\"))
      {
        Directory.CreateDirectory(Form1.pathString + "\\BriviTia\\preview\\");
        MyProject.Forms.frmLOG.AddLine("[Info] BriviTia PREVIEW folder successfully created.");
      }
      else
        MyProject.Forms.frmLOG.AddLine("[Warn] BriviTia PREVIEW folder is existing.");
      if (!Directory.Exists(Form1.pathString + "\\BriviTia\\updater\\"))
      {
        Directory.CreateDirectory(Form1.pathString + "\\BriviTia\\updater\\");
        MyProject.Forms.frmLOG.AddLine("[Info] BriviTia UPDATER folder successfully created.");
      }
      else
        MyProject.Forms.frmLOG.AddLine("[Warn] BriviTia UPDATER folder is existing.");
      if (!Directory.Exists(Form1.pathString + "\\BriviTia\\_CUSTOM_\\"))
      {
        Directory.CreateDirectory(Form1.pathString + "\\BriviTia\\_CUSTOM_\\");
        MyProject.Forms.frmLOG.AddLine("[Info] BriviTia CUSTOM folder successfully created.");
      }
      else
        MyProject.Forms.frmLOG.AddLine("[Warn] BriviTia CUSTOM folder is existing.");
      if (!Directory.Exists(Form1.pathString + "\\BriviTia\\_CUSTOM_\\mods\\"))
      {
        Directory.CreateDirectory(Form1.pathString + "\\BriviTia\\_CUSTOM_\\mods\\");
        MyProject.Forms.frmLOG.AddLine("[Info] BriviTia CUSTOM.MODS folder successfully created.");
      }
      else
        MyProject.Forms.frmLOG.AddLine("[Warn] BriviTia CUSTOM.MODS folder is existing.");
      if (!Directory.Exists(Form1.pathString + "\\BriviTia\\_CUSTOM_\\mods\\version\\"))
      {
        Directory.CreateDirectory(Form1.pathString + "\\BriviTia\\_CUSTOM_\\mods\\version\\");
        MyProject.Forms.frmLOG.AddLine("[Info] BriviTia CUSTOM.MODS.VERSION folder successfully created.");
      }
      else
        MyProject.Forms.frmLOG.AddLine("[Warn] BriviTia CUSTOM.MODS.VERSION folder is existing.");
      if (!Directory.Exists(Form1.pathString + "\\BriviTia\\_CUSTOM_\\mods\\configs\\"))
      {
        Directory.CreateDirectory(Form1.pathString + "\\BriviTia\\_CUSTOM_\\mods\\configs\\");
        MyProject.Forms.frmLOG.AddLine("[Info] BriviTia CUSTOM.MODS.CONFIGS folder successfully created.");
      }
      else
        MyProject.Forms.frmLOG.AddLine("[Warn] BriviTia CUSTOM.MODS.CONFIGS folder is existing.");
      if (!Directory.Exists(Form1.pathString + "\\BriviTia\\_CUSTOM_\\res_mods\\"))
      {
        Directory.CreateDirectory(Form1.pathString + "\\BriviTia\\_CUSTOM_\\res_mods\\");
        MyProject.Forms.frmLOG.AddLine("[Info] BriviTia CUSTOM.MODS folder successfully created.");
      }
      else
        MyProject.Forms.frmLOG.AddLine("[Warn] BriviTia CUSTOM.MODS folder is existing.");
      if (!Directory.Exists(Form1.pathString + "\\BriviTia\\_CUSTOM_\\res_mods\\version\\"))
      {
        Directory.CreateDirectory(Form1.pathString + "\\BriviTia\\_CUSTOM_\\res_mods\\version\\");
        MyProject.Forms.frmLOG.AddLine("[Info] BriviTia CUSTOM.MODS.VERSION folder successfully created.");
      }
      else
        MyProject.Forms.frmLOG.AddLine("[Warn] BriviTia CUSTOM.MODS.VERSION folder is existing.");
      if (!Directory.Exists(Form1.pathString + "\\BriviTia\\_CUSTOM_\\res_mods\\configs\\"))
      {
        Directory.CreateDirectory(Form1.pathString + "\\BriviTia\\_CUSTOM_\\res_mods\\configs\\");
        MyProject.Forms.frmLOG.AddLine("[Info] BriviTia CUSTOM.MODS.CONFIGS folder successfully created.");
      }
      else
        MyProject.Forms.frmLOG.AddLine("[Warn] BriviTia CUSTOM.MODS.CONFIGS folder is existing.");
      using (WebClient webClient = new WebClient())
      {
        webClient.Encoding = System.Text.Encoding.UTF8;
        string versionXml = webClient.DownloadString(Backend.Url("https://downloads.example/brivitia/update/brivitia.xml"));
        try
        {
          System.IO.File.WriteAllText(Form1.pathString + "\\BriviTia\\brivitia.xml", versionXml);
        }
        catch (Exception ex)
        {
          ProjectData.SetProjectError(ex);
          Interaction.MsgBox("Error while writing brivitia.xml file. Please contact support at discord!", MsgBoxStyle.Critical, "Error");
          ProjectData.ClearProjectError();
        }
        if (System.IO.File.Exists(Form1.pathString + "\\BriviTia\\brivitia.xml"))
        {
          using (System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(Form1.pathString + "\\BriviTia\\brivitia.xml"))
          {
            xmlReader.DtdProcessing = System.Xml.DtdProcessing.Ignore;
            xmlReader.XmlResolver = null;
            while (xmlReader.Read())
            {
              if (xmlReader.NodeType == System.Xml.XmlNodeType.Element)
              {
                if (Operators.CompareString(xmlReader.Name, "installer", false) == 0)
                  Form1.installerVER_STR = xmlReader.ReadInnerXml().ToString();
                if (Operators.CompareString(xmlReader.Name, "brivitia", false) == 0)
                  Form1.brivitiaVER = xmlReader.ReadInnerXml().ToString();
              }
            }
            this.lblServerVersion.Value1 = Form1.brivitiaVER;
          }
        }
      }
      string languageXml;
      using (WebClient webClient = new WebClient())
      {
        webClient.Encoding = System.Text.Encoding.UTF8;
        languageXml = webClient.DownloadString(Backend.Url("https://downloads.example/brivitia/language/" + Form1.currentLanguage + ".xml"));
      }
      System.IO.File.WriteAllText(Form1.pathString + "\\BriviTia\\lang\\" + Form1.currentLanguage + ".xml", languageXml);
      multiLanguage.ReadLanguage(Form1.pathString + "\\BriviTia\\lang\\" + Form1.currentLanguage + ".xml");
      if (System.IO.File.Exists(Application.StartupPath + "\\profile.xml"))
      {
        this.ReadBriviTiaConfig(Application.StartupPath + "\\profile.xml");
        MyProject.Forms.frmLOG.AddLine("[Info] Reading BriviTia configuration from startup path.");
      }
      else
      {
        if (System.IO.File.Exists(Form1.appData + "\\BriviTia\\profile.xml"))
        {
          System.IO.File.Copy(Form1.appData + "\\BriviTia\\profile.xml", Form1.pathString + "\\BriviTia\\profile.xml", true);
          MyProject.Forms.frmLOG.AddLine("[Info] profile.xml migrated into game folder.");
        }
        this.ReadBriviTiaConfig(Form1.pathString + "\\BriviTia\\profile.xml");
        MyProject.Forms.frmLOG.AddLine("[Info] Successfully loaded BriviTia configuration from game root.");
      }
    }

    private void Form1_Load(object sender, EventArgs e)
    {
      this.Opacity = 0.0;
      this.ShowInTaskbar = false;
      MyProject.Forms.frmLOG.Activate();
      MyProject.Forms.frmLOG.Hide();
      this.CreateComboBoxContent();
    }

    private string GetArgumentValue(string[] args, string key)
    {
      foreach (string arg in args)
      {
        if (arg.ToLower().StartsWith("--" + key.ToLower() + "="))
          return arg.Substring(key.Length + 3).Trim(new char[1]
          {
            '"'
          });
      }
      return "";
    }

    private void cmdRestore_Click(object sender, EventArgs e)
    {
      switch (MessageBox.Show(multiLanguage.MsgBoxRecovery_Body, multiLanguage.MsgBoxRecovery_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
      {
        case DialogResult.Yes:
          this.cleanInstall();
          try
          {
            this.CopyDirectory(Form1.pathString + "\\BriviTia\\backup\\mods", Form1.pathString + "\\mods");
            this.CopyDirectory(Form1.pathString + "\\BriviTia\\backup\\res_mods", Form1.pathString + "\\res_mods");
          }
          catch (Exception ex)
          {
            ProjectData.SetProjectError(ex);
            Interaction.MsgBox("Error while restoring the backup: " + ex.Message, MsgBoxStyle.Critical, "Error");
            ProjectData.ClearProjectError();
            return;
          }
          Interaction.MsgBox(multiLanguage.MsgBoxRecovery_Completed, MsgBoxStyle.Information, "BriviTia");
          Application.Exit();
          break;
        case DialogResult.No:
          break;
      }
    }

    private void DownloadMusic()
    {
      string address = Backend.Url("https://downloads.example/brivitia/dependency/music.zip");
      string zipPath = Form1.pathString + "\\BriviTia\\music\\music.zip";
      string destinationDirectoryName = Form1.pathString + "\\BriviTia\\music";
      try
      {
        using (WebClient webClient = new WebClient())
        {
          webClient.Headers[HttpRequestHeader.UserAgent] = "Mozilla/5.0 (Windows NT 10.0; Win64; x64)";
          webClient.Headers[HttpRequestHeader.Accept] = "*/*";
          webClient.Headers[HttpRequestHeader.Referer] = "https://www.google.com/";
          MyProject.Forms.frmLOG.AddLine("[Info] Downloading music.zip file.");
          webClient.DownloadFile(address, zipPath);
        }
        MyProject.Forms.frmLOG.AddLine("[Info] Extracting music.zip file.");
        MyProject.Forms.frmLOG.AddLine("[Path] " + destinationDirectoryName);
        using (ZipArchive zipArchive = ZipFile.OpenRead(zipPath))
        {
          foreach (ZipArchiveEntry entry in zipArchive.Entries)
          {
            if (string.IsNullOrEmpty(entry.Name))
              continue;
            string path = System.IO.Path.GetFullPath(System.IO.Path.Combine(destinationDirectoryName, entry.FullName));
            string basePath = System.IO.Path.GetFullPath(destinationDirectoryName).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar.ToString();
            if (!path.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
              MyProject.Forms.frmLOG.AddLine("[Warn] Skipping suspicious entry: " + entry.FullName);
              continue;
            }
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            if (System.IO.File.Exists(path))
              System.IO.File.Delete(path);
            ZipFileExtensions.ExtractToFile(entry, path);
          }
        }
        MyProject.Forms.frmLOG.AddLine("[Info] music.zip successfully extracted.");
        System.IO.File.Delete(zipPath);
        MyProject.Forms.frmLOG.AddLine("[Info] music.zip successfully deleted.");
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        MyProject.Forms.frmLOG.AddLine("[Error] Extraction error: " + ex.Message);
        ProjectData.ClearProjectError();
      }
    }

    private bool DownloadBassDll()
    {
      bool ready;
      string address = Backend.Url("https://downloads.example/brivitia/dependency/bass.zip");
      string path = System.IO.Path.Combine(Form1.pathString, "BriviTia");
      string zipPath = System.IO.Path.Combine(path, "bass.zip");
      try
      {
        if (!System.IO.Directory.Exists(path))
          System.IO.Directory.CreateDirectory(path);
        using (WebClient webClient = new WebClient())
        {
          webClient.Headers[HttpRequestHeader.UserAgent] = "Mozilla/5.0 (Windows NT 10.0; Win64; x64)";
          webClient.Headers[HttpRequestHeader.Accept] = "*/*";
          webClient.Headers[HttpRequestHeader.Referer] = "https://www.google.com/";
          MyProject.Forms.frmLOG.AddLine("[Info] Downloading bass.zip ...");
          webClient.DownloadFile(address, zipPath);
        }
        MyProject.Forms.frmLOG.AddLine("[Info] Extracting bass.zip ...");
        using (ZipArchive zipArchive = ZipFile.OpenRead(zipPath))
        {
          foreach (ZipArchiveEntry entry in zipArchive.Entries)
          {
            if (string.IsNullOrEmpty(entry.Name))
              continue;
            string entryPath = System.IO.Path.Combine(path, entry.FullName);
            string fullPath = System.IO.Path.GetFullPath(entryPath);
            string basePath = System.IO.Path.GetFullPath(path) + System.IO.Path.DirectorySeparatorChar.ToString();
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
              MyProject.Forms.frmLOG.AddLine("[Warn] Skipping suspicious entry: " + entry.FullName);
            else
            {
              System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fullPath));
              if (System.IO.File.Exists(fullPath))
                System.IO.File.Delete(fullPath);
              ZipFileExtensions.ExtractToFile(entry, fullPath);
            }
          }
        }
        try
        {
          System.IO.File.Delete(zipPath);
          MyProject.Forms.frmLOG.AddLine("[Info] Deleted bass.zip.");
        }
        catch (Exception ex)
        {
          ProjectData.SetProjectError(ex);
          ProjectData.ClearProjectError();
        }
        string dllPath = System.IO.Path.Combine(path, "bass.dll");
        if (System.IO.File.Exists(dllPath))
        {
          MyProject.Forms.frmLOG.AddLine("[Info] bass.dll ready at: " + dllPath);
          ready = true;
        }
        else
        {
          MyProject.Forms.frmLOG.AddLine("[Error] bass.dll not found after extraction.");
          ready = false;
        }
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        MyProject.Forms.frmLOG.AddLine("[Error] Download/Extract failed: " + ex.Message);
        ready = false;
        ProjectData.ClearProjectError();
      }
      return ready;
    }

    private StreamReader OpenSharedStreamReader(string filePath)
    {
      FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
      return new StreamReader(stream);
    }

    private string[] ReadAllLinesShared(string filePath)
    {
      using (StreamReader sharedStreamReader = this.OpenSharedStreamReader(filePath))
      {
        string end = sharedStreamReader.ReadToEnd();
        return end.Replace("\r\n", "\n").Split('\n');
      }
    }

    private bool TryReadWotWorkingDirFromPreferences(string preferencesPath, ref string wotWorkingDir)
    {
      wotWorkingDir = "";
      if (!System.IO.File.Exists(preferencesPath))
        return false;
      try
      {
        System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
        xmlDocument.Load(preferencesPath);
        System.Xml.XmlNode singleNode = xmlDocument.SelectSingleNode("//games_manager/selectedGames/WOT");
        if (singleNode != null)
        {
          string innerText = singleNode.InnerText;
          if (!string.IsNullOrWhiteSpace(innerText))
          {
            wotWorkingDir = innerText.Trim();
            return true;
          }
        }
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        MyProject.Forms.frmLOG.AddLine("[Error] Failed to read preferences.xml: " + ex.Message);
        ProjectData.ClearProjectError();
      }
      return false;
    }

    private System.Xml.XmlReader OpenSharedXmlReader(string filePath)
    {
      FileStream input = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
      System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings()
      {
        IgnoreComments = true,
        IgnoreWhitespace = true,
        CloseInput = true
      };
      return System.Xml.XmlReader.Create(input, settings);
    }
  }
}
