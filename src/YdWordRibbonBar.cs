/*
 * Handles the ribbon's events. On load, the ribbon logs the Word version. The Home-tab entry
 * button logs a click and switches to the add-in's own tab. The translate button launches the
 * external translator with the active document's path. The translator's location comes from its
 * uninstall registry entry: the current-user key is tried first, then the machine-wide 32-bit
 * view. An empty path means the user has already been warned.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Office.Tools.Word;
using Microsoft.Win32;
using Word = Microsoft.Office.Interop.Word;
using System.IO;

namespace YdWordAddIn
{
    public partial class YdWordRibbonBar
    {
        private void YdWordRibbonBar_Load(object sender, Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs e)
        {
            // The Word version string is appended as the value of the type parameter in the
            // query-style log text.
            Utility.SendLog("&action=plugin_load&type=" + Globals.YdWordAddIn.Application.Version);
        }

        /// <summary>
        /// The save check runs before the registry lookup, so an unsaved document never reaches the
        /// install-path warning.
        /// </summary>
        private void TranslateButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Word.Document currentDoc = Globals.YdWordAddIn.Application.ActiveDocument;
            // A document never written to disk fails File.Exists. One with pending edits has Saved
            // false, and the translator would otherwise read the older copy on disk.
            if (!File.Exists(currentDoc.FullName) || !currentDoc.Saved)
            {
                MessageBox.Show(StringList.MbNeedSave, StringList.MbTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            String exeFullPath = GetPridetoDictInstallPath();
            // GetPridetoDictInstallPath has already shown its warning, so this returns quietly to
            // avoid a second dialog.
            if (String.IsNullOrEmpty(exeFullPath))
            {
                return;
            }
            try
            {
                // The path is wrapped in quotes so a folder name with spaces reaches the
                // translator as one argument.
                String arg = String.Format("-fileName \"{0}\"", currentDoc.FullName);
                Process.Start(exeFullPath, arg);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // The entry points at a translator that is gone or can't be started.
                MessageBox.Show(StringList.MbNeedInstalled, StringList.MbTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns the first path found, checking the per-user uninstall entry and then the
        /// machine-wide one, which are parsed the same way. It returns "" after warning the user
        /// when neither key yields the exe.
        /// </summary>
        private String GetPridetoDictInstallPath()
        {
            string strEXEPath;
            using (RegistryKey localKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\网易有道翻译"))
            {
                if (localKey != null)
                {
                    String keyValue = localKey.GetValue("DisplayIcon") as string;
                    if (!String.IsNullOrEmpty(keyValue))
                    {
                        String strexeKey = "PridetoDict.exe";
                        // The match is case-sensitive, so a DisplayIcon that spells the exe name
                        // with different casing is treated as not found.
                        int nExeIndex = keyValue.IndexOf(strexeKey);
                        if (-1 != nExeIndex)
                        {
                            // Keeps everything up to and including the exe name, dropping any
                            // trailing icon index or quote text, e.g. "C:\X\PridetoDict.exe,0"
                            // gives "C:\X\PridetoDict.exe".
                            strEXEPath = keyValue.Substring(0, nExeIndex + strexeKey.Length);
                            if (!String.IsNullOrEmpty(strEXEPath)) return strEXEPath;
                        }
                    }
                }
            }

            // Fallback for a machine-wide install registered in the 32-bit registry view on 64-bit
            // Windows.
            using (RegistryKey defaultKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\网易有道翻译"))
            {
                if (defaultKey != null)
                {
                    String keyValue = defaultKey.GetValue("DisplayIcon") as string;

                    if (!String.IsNullOrEmpty(keyValue))
                    {
                        String strexeKey = "PridetoDict.exe";
                        int nExeIndex = keyValue.IndexOf(strexeKey);
                        if (-1 != nExeIndex)
                        {
                            strEXEPath = keyValue.Substring(0, nExeIndex + strexeKey.Length);
                            if (!String.IsNullOrEmpty(strEXEPath)) return strEXEPath;
                        }
                    }
                }
            }

            // Reached when a key is missing, has no DisplayIcon, or its value lacks the exe name.
            MessageBox.Show(StringList.MbNeedInstalled, StringList.MbTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return "";
        }

        private void OnDocumentWindowSizeChanged(object sender, WindowEventArgs e)
        {
        }

        private void YdEntryButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Utility.SendLog("&action=tab_click&type=start");
            // Selects the custom tab by the name given to it in InitializeComponent.
            RibbonUI.ActivateTab("YdWordBar");
        }

        public float GetDpiScale()
        {
            // A fixed 1.0 is returned whatever the display settings are.
            return 1.0f;
        }
    }
}
