/*
 * Tests the add-in by driving it as Word would, with the stub ribbon and Word types. Before each
 * test the constructor clears the registry entries and files that earlier runs may have left, then
 * creates the add-in and takes its one ribbon. Each test then raises the ribbon's Load or a
 * button's Click. It checks what came out: the usage log, caught by an HttpListener; the tab
 * activation, through this class as the ribbon's IRibbonUI; or the stub translator's arguments
 * file.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Tools.Word;
using Microsoft.Win32;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

// Globals, the log port and the registry are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace YdWordAddIn.Tests
{
    /// <summary>
    /// Each test does Word's part: creates the add-in, gets its ribbon and raises its events.
    /// </summary>
    public class YdWordRibbonBarTests : IRibbonUI, IDisposable
    {
        private const string Entry = "Microsoft\\Windows\\CurrentVersion\\Uninstall\\网易有道翻译";
        private const string UserEntry = "HKEY_CURRENT_USER\\SOFTWARE\\" + Entry;
        /// <summary>
        /// The machine-wide entry sits under WOW6432Node, the 32-bit registry view. Both names
        /// carry their hive root, as Registry.SetValue needs.
        /// </summary>
        private const string MachineEntry = "HKEY_LOCAL_MACHINE\\SOFTWARE\\WOW6432Node\\" + Entry;
        /// <summary>
        /// The name has a space, so the arguments check passes only if the whole path arrives as
        /// one argument.
        /// </summary>
        private readonly string document = Path.Combine(Path.GetTempPath(), "My report.docx");
        /// <summary>
        /// The stub translator writes this file. It is deleted before each test, so it exists only
        /// if this test started the translator.
        /// </summary>
        private readonly string argsFile = Path.Combine(Path.GetTempPath(), "PridetoDict.args");
        /// <summary>
        /// LoadLogsWordVersion expects this version as the log's type field.
        /// </summary>
        private readonly Word.Application word = new Word.Application { Version = "16.0" };
        private readonly RibbonBase ribbon;
        /// <summary>
        /// This stays null until the ribbon calls ActivateTab.
        /// </summary>
        private string activatedTab;

        public YdWordRibbonBarTests()
        {
            // Deleting keys or files that are absent does not throw here, so this cleanup also
            // works on a clean machine.
            Dispose();
            // Creating the add-in resets Globals, replacing what the previous test set.
            ribbon = new YdWordAddIn(new ApplicationFactory(), word).CreateRibbonObjects()[0];
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\" + Entry, false);
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\WOW6432Node\\" + Entry, false);
            File.Delete(argsFile);
            File.Delete(document);
        }

        void IRibbonUI.ActivateTab(string controlId)
        {
            activatedTab = controlId;
        }

        [Fact]
        public void LoadLogsWordVersion()
        {
            Assert.Contains("&action=plugin_load&type=16.0", LogSentBy(() => ribbon.PerformLoad(this), "plugin_load"));
        }

        [Fact]
        public void EntryButtonLogsAndActivatesTranslationTab()
        {
            // Load must come first: it hands this object to the ribbon as RibbonUI, which the
            // entry button needs in order to activate the tab.
            ribbon.PerformLoad(this);
            Assert.Contains("&action=tab_click&type=start", LogSentBy(() => Click("YdEntryButton"), "tab_click"));
            Assert.Equal("YdWordBar", activatedTab);
        }

        // The first case is the job; then a new document, an unsaved one, the machine-wide entry
        // and no entry at all.
        [Theory]
        [InlineData(true, true, UserEntry, true)]
        [InlineData(false, true, UserEntry, false)]
        [InlineData(true, false, UserEntry, false)]
        [InlineData(true, true, MachineEntry, true)]
        [InlineData(true, true, null, false)]
        public void TranslateStartsTranslatorOrWarns(bool onDisk, bool saved, string entry, bool starts)
        {
            if (onDisk) File.WriteAllText(document, "");
            word.ActiveDocument = new Word.Document { FullName = document, Saved = saved };
            // The stub translator is found four folders above the build output. DisplayIcon gets
            // the path followed by the icon index ",0".
            string translator = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/PridetoDict.exe"));
            if (entry != null) Registry.SetValue(entry, "DisplayIcon", translator + ",0");

            // MessageBox.Show is modal: a timer on this thread closes each box the click shows.
            int warnings = 0;
            // The message box's modal loop keeps pumping this thread's messages, so the timer
            // still ticks.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                // ToList copies OpenForms first, because closing a form changes that collection.
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(box => { box.Close(); warnings++; });
                timer.Start();
                Click("TranslateButton");
            }
            // Each failing case must show exactly one warning, and a start must show none; for
            // example, a new document that is not on disk gives 1.
            Assert.Equal(starts ? 0 : 1, warnings);

            // The stand-in translator leaves its arguments in a file.
            Thread.Sleep(2000);
            Assert.Equal(starts ? new[] { "-fileName", document } : null, File.Exists(argsFile) ? File.ReadAllLines(argsFile) : null);
        }

        private void Click(string name)
        {
            // Single throws if no button, or more than one, has the name.
            ribbon.Tabs.SelectMany(t => t.Groups).SelectMany(g => g.Items).OfType<RibbonButton>().Single(b => b.Name == name).PerformClick();
        }

        // Listens at the configured log address while the action runs; returns the logged request.
        private static string LogSentBy(Action action, string logged)
        {
            using (HttpListener listener = new HttpListener())
            {
                // Only the scheme, host and port of LogUrl are kept, so the listener catches any
                // path under them.
                listener.Prefixes.Add(new Uri(ConfigurationManager.AppSettings["LogUrl"]).GetLeftPart(UriPartial.Authority) + "/");
                listener.Start();
                action();
                while (true)
                {
                    // Requests are taken until one carries the wanted action, because other logs,
                    // such as plugin_load, can come first.
                    var request = listener.GetContextAsync();
                    Assert.True(request.Wait(5000), "no usage log of " + logged);
                    // Closing the response lets the add-in's DownloadString return.
                    request.Result.Response.Close();
                    string url = request.Result.Request.RawUrl;
                    if (url.Contains(logged)) return url;
                }
            }
        }
    }
}
