namespace YdWordAddIn
{
    /// <summary>
    /// Message texts, in the ribbon's language.
    /// </summary>
    internal static class StringList
    {
        public const string MbTitle = "翻译";
        public const string MbNeedSave = "请先保存文档，再执行翻译。";
        public const string MbNeedInstalled = "未检测到桌面翻译程序，请先安装。";
    }
}
