using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Tools.Word;
using Word = Microsoft.Office.Interop.Word;

namespace YdWordAddIn
{
    /// <summary>
    /// The add-in that Word's runtime creates with Word's Application and its factory.
    /// </summary>
    public partial class YdWordAddIn
    {
        public YdWordAddIn(ApplicationFactory factory, Word.Application application)
        {
            Globals.Factory = factory;
            Globals.YdWordAddIn = this;
            Application = application;
        }

        internal Word.Application Application { get; private set; }

        // Word's runtime asks for the ribbons once the add-in is created.
        public RibbonBase[] CreateRibbonObjects()
        {
            return new RibbonBase[] { new YdWordRibbonBar() };
        }
    }
}
