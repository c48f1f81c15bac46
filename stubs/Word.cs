// Stand-in for Word's object model (Microsoft.Office.Interop.Word) and for the VSTO types of Word
// (Microsoft.Office.Tools.Word): only the members that the add-in uses.
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        public string Version { get; set; }
        public Document ActiveDocument { get; set; }
    }

    public class Document
    {
        public string FullName { get; set; }
        public bool Saved { get; set; }
    }
}

namespace Microsoft.Office.Tools.Word
{
    public class WindowEventArgs : System.EventArgs
    {
    }

    public class ApplicationFactory
    {
        public RibbonFactory GetRibbonFactory()
        {
            return new RibbonFactory();
        }
    }
}
