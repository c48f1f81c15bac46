using Microsoft.Office.Tools.Word;

namespace YdWordAddIn
{
    /// <summary>
    /// What VSTO generates for the add-in: set when Word's runtime creates the add-in.
    /// </summary>
    internal sealed partial class Globals
    {
        internal static YdWordAddIn YdWordAddIn;
        internal static ApplicationFactory Factory;
    }
}
