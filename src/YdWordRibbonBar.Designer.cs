namespace YdWordAddIn
{
    partial class YdWordRibbonBar : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        private System.ComponentModel.IContainer components = null;

        public YdWordRibbonBar()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.YdWordBar = this.Factory.CreateRibbonTab();
            this.TransGroup = this.Factory.CreateRibbonGroup();
            this.TranslateButton = this.Factory.CreateRibbonButton();
            this.YdEntryTab = this.Factory.CreateRibbonTab();
            this.EntryGroup = this.Factory.CreateRibbonGroup();
            this.YdEntryButton = this.Factory.CreateRibbonButton();
            this.YdWordBar.SuspendLayout();
            this.TransGroup.SuspendLayout();
            this.YdEntryTab.SuspendLayout();
            this.EntryGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // YdWordBar
            // 
            this.YdWordBar.Groups.Add(this.TransGroup);
            this.YdWordBar.Label = "网易有道翻译";
            this.YdWordBar.Name = "YdWordBar";
            // 
            // TransGroup
            // 
            this.TransGroup.Items.Add(this.TranslateButton);
            this.TransGroup.Label = "翻译";
            this.TransGroup.Name = "TransGroup";
            // 
            // TranslateButton
            // 
            this.TranslateButton.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.TranslateButton.Image = global::YdWordAddIn.Properties.Resources.Translate;
            this.TranslateButton.Label = "执行翻译\n";
            this.TranslateButton.Name = "TranslateButton";
            this.TranslateButton.ShowImage = true;
            this.TranslateButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.TranslateButton_Click);
            // 
            // YdEntryTab
            // 
            this.YdEntryTab.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.YdEntryTab.ControlId.OfficeId = "TabHome";
            this.YdEntryTab.Groups.Add(this.EntryGroup);
            this.YdEntryTab.Label = "TabHome";
            this.YdEntryTab.Name = "YdEntryTab";
            // 
            // EntryGroup
            // 
            this.EntryGroup.Items.Add(this.YdEntryButton);
            this.EntryGroup.Label = "网易有道翻译";
            this.EntryGroup.Name = "EntryGroup";
            // 
            // YdEntryButton
            // 
            this.YdEntryButton.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.YdEntryButton.Image = global::YdWordAddIn.Properties.Resources.Translate;
            this.YdEntryButton.Label = "打开\n网易有道翻译";
            this.YdEntryButton.Name = "YdEntryButton";
            this.YdEntryButton.ShowImage = true;
            this.YdEntryButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.YdEntryButton_Click);
            // 
            // YdWordRibbonBar
            // 
            this.Name = "YdWordRibbonBar";
            this.RibbonType = "Microsoft.Word.Document";
            this.Tabs.Add(this.YdWordBar);
            this.Tabs.Add(this.YdEntryTab);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.YdWordRibbonBar_Load);
            this.YdWordBar.ResumeLayout(false);
            this.YdWordBar.PerformLayout();
            this.TransGroup.ResumeLayout(false);
            this.TransGroup.PerformLayout();
            this.YdEntryTab.ResumeLayout(false);
            this.YdEntryTab.PerformLayout();
            this.EntryGroup.ResumeLayout(false);
            this.EntryGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        internal Microsoft.Office.Tools.Ribbon.RibbonTab YdWordBar;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup TransGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton TranslateButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonTab YdEntryTab;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup EntryGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton YdEntryButton;
    }
}
