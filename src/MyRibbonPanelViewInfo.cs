/*
 * Pairs a ribbon panel view info with an empty group-painter subclass.
 * MyRibbonViewInfo.CreatePanelInfo builds this panel info.
 */
using System.Windows.Forms;

using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraBars.Ribbon.Drawing;
using DevExpress.Utils.Drawing;

namespace WELROFEN.RibbonDXNet
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MyRibbonPanelGroupPainter : RibbonPanelGroupPainter
    {
        public MyRibbonPanelGroupPainter() { }
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public class MyRibbonPanelViewInfo : RibbonPanelViewInfo
    {
        /// <summary>
        /// Hands the owning ribbon view info to the base so the panel is laid out within that
        /// ribbon.
        /// </summary>
        public MyRibbonPanelViewInfo(RibbonViewInfo viewInfo) : base(viewInfo) { }

        /// <summary>
        /// Returns a new painter on each call; no instance is cached.
        /// </summary>
        protected RibbonPanelGroupPainter CreatePanelGroupPainter()
        {
            return new MyRibbonPanelGroupPainter();
        }
    }
}
