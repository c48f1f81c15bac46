using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Tools.Word;
using Word = Microsoft.Office.Interop.Word;

namespace YdWordAddIn.Example
{
    /// <summary>
    /// Does Word's part: loads the add-in for the document named on the command line and shows its
    /// ribbon tabs in a window.
    /// </summary>
    internal class Program : IRibbonUI
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public void ActivateTab(string controlId)
        {
            tabs.SelectTab(controlId);
        }

        private static void Main(string[] args)
        {
            // A path with no file behind it stands for a new document.
            Word.Document document = new Word.Document { FullName = Path.GetFullPath(args[0]), Saved = true };
            Word.Application word = new Word.Application { Version = "16.0", ActiveDocument = document };
            RibbonBase ribbon = new YdWordAddIn(new ApplicationFactory(), word).CreateRibbonObjects()[0];
            Program host = new Program();
            foreach (RibbonTab tab in ribbon.Tabs)
            {
                TabPage page = new TabPage(tab.Label) { Name = tab.Name };
                foreach (RibbonButton button in tab.Groups.SelectMany(g => g.Items).OfType<RibbonButton>())
                {
                    Button shown = new Button { Text = button.Label, Image = button.Image, AutoSize = true };
                    shown.Click += (s, e) => button.PerformClick();
                    page.Controls.Add(shown);
                }
                host.tabs.TabPages.Add(page);
            }
            Form window = new Form();
            window.Controls.Add(host.tabs);
            window.Load += (s, e) => ribbon.PerformLoad(host);
            Application.Run(window);
        }
    }
}
