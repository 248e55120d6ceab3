using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace WELROFEN.RibbonDXNet
{
    /// <summary>
    /// The ribbon the designer code creates: it lays out and paints through MyRibbonViewInfo, so
    /// MyRibbonPagePainter draws the backstage tab, and keeps its items in a MyRibbonBarManager.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MyRibbonControl : RibbonControl
    {
        protected override RibbonViewInfo CreateViewInfo()
        {
            return new MyRibbonViewInfo(this);
        }

        protected override RibbonBarManager CreateBarManager()
        {
            return new MyRibbonBarManager(this);
        }
    }
}
