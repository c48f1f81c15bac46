// Stand-in for the VSTO ribbon runtime (Microsoft.Office.Tools.Ribbon) and Office's ribbon types
// (Microsoft.Office.Core): it holds what the designer sets and raises the events Office raises.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize
    {
        RibbonControlSizeRegular,
        RibbonControlSizeLarge
    }

    /// <summary>
    /// Office's IRibbonUI also has Invalidate and InvalidateControl; this stub keeps only
    /// ActivateTab.
    /// </summary>
    public interface IRibbonUI
    {
        void ActivateTab(string controlId);
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public enum RibbonControlIdType
    {
        Custom,
        Office
    }

    public class RibbonUIEventArgs : EventArgs { }

    public class RibbonControlEventArgs : EventArgs { }

    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    /// <summary>
    /// In VSTO, RibbonFactory is an interface that the runtime supplies; here it is a class that
    /// just constructs the stub controls.
    /// </summary>
    public class RibbonFactory
    {
        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
    }

    // Office lays the ribbon out itself.
    public class RibbonComponent
    {
        public string Label { get; set; }
        public string Name { get; set; }
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }
        public string OfficeId { get; set; }
    }

    public class RibbonTab : RibbonComponent
    {
        public RibbonControlId ControlId { get; } = new RibbonControlId();
        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public IList<RibbonComponent> Items { get; } = new List<RibbonComponent>();
    }

    public class RibbonButton : RibbonComponent
    {
        public Core.RibbonControlSize ControlSize { get; set; }
        public Image Image { get; set; }
        public bool ShowImage { get; set; }
        public event RibbonControlEventHandler Click;

        // Office calls this when the user clicks the button.
        public void PerformClick()
        {
            Click?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public abstract class RibbonBase : RibbonComponent
    {
        protected RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
        }

        public RibbonFactory Factory { get; }
        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public string RibbonType { get; set; }
        public Core.IRibbonUI RibbonUI { get; private set; }
        public event RibbonUIEventHandler Load;

        // Office calls this once it has loaded the ribbon, handing it the ribbon's UI.
        public void PerformLoad(Core.IRibbonUI ribbonUI)
        {
            RibbonUI = ribbonUI;
            Load?.Invoke(this, new RibbonUIEventArgs());
        }

        protected virtual void Dispose(bool disposing) { }
    }
}
