/*
 * Customizes how a DevExpress ribbon draws its page headers through a chain of substitutions.
 * MyRibbonViewInfo supplies its own panel and header view infos, the header view info creates
 * MyRibbonPagePainter, and that painter runs DrawPage for each page. The painter overdraws, with a
 * coloured fill and a centred white caption, any page whose Tag holds the "ApplicationMenu"
 * category data. MyRibbonBarManager re-exposes the base selection info to code inside the
 * assembly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraBars.Ribbon.Drawing;

namespace WELROFEN.RibbonDXNet
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MyRibbonViewInfo : RibbonViewInfo
    {
        public MyRibbonViewInfo(RibbonControl ribbonControl) : base(ribbonControl) { }

        /// <summary>
        /// The "as" cast yields null when the ribbon's manager is not a MyRibbonBarManager, so
        /// callers must check. Because the member is declared with "new", only code that holds a
        /// MyRibbonViewInfo reference sees this typed version.
        /// </summary>
        public new MyRibbonBarManager Manager => base.Manager as MyRibbonBarManager;

        protected override RibbonPanelViewInfo CreatePanelInfo()
        {
            return new MyRibbonPanelViewInfo(this);
        }

        protected override RibbonPageHeaderViewInfo CreateHeaderInfo()
        {
            return new MyRibbonPageHeaderViewInfo(this);
        }
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public class MyRibbonBarManager : RibbonBarManager
    {
        public MyRibbonBarManager(RibbonControl ribbonControl) : base(ribbonControl) { }

        /// <summary>
        /// Exposes the current selection info of the ribbon
        /// (internal so the custom control can access it).
        /// </summary>
        internal new DevExpress.XtraBars.ViewInfo.BarSelectionInfo SelectionInfo => base.SelectionInfo;

    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public class MyRibbonPageHeaderViewInfo : RibbonPageHeaderViewInfo
    {
        public MyRibbonPageHeaderViewInfo(MyRibbonViewInfo viewInfo) : base(viewInfo) { }

        protected override RibbonHeaderPainter CreateHeaderPainter()
        {
            return new MyRibbonPagePainter();
        }
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public class MyRibbonPagePainter : RibbonHeaderPainter
    {
        public MyRibbonPagePainter() { }

        /// <summary>
        /// The base drawing runs first and the custom fill then paints over it. The Tag must be an
        /// object[] of exactly three items: a string name, an int[] of red, green and blue, and an
        /// int opacity. Any other Tag leaves the base drawing untouched.
        /// </summary>
        protected override void DrawPage(GraphicsCache cache, RibbonViewInfo vi, RibbonPageViewInfo pageInfo)
        {
            base.DrawPage(cache, vi, pageInfo);
            if (pageInfo.Page.Tag is object[])
            {
                object[] tag = (object[])pageInfo.Page.Tag;
                if ((tag.Length == 3) && (tag[0] is string) && (tag[1] is int[]) && (tag[2] is int))
                {
                    String categoryName = (string)tag[0];
                    int[] categoryColor = (int[])tag[1];
                    int categoryOpacity = (int)tag[2];
                    // Only the exact, case-sensitive name "ApplicationMenu" is recoloured; pages
                    // with other category names keep the base look.
                    if (categoryName.Equals("ApplicationMenu"))
                    {
                        // An opacity of 100 uses the three-component FromArgb, which gives a fully
                        // opaque colour. Any other value is passed directly as the 0–255 alpha, so
                        // 50 gives alpha 50. The int[] must have at least three entries, and each
                        // component must lie in 0–255, or FromArgb throws.
                        if (categoryOpacity == 100)
                        {
                            cache.FillRectangle(cache.GetSolidBrush(Color.FromArgb(categoryColor[0], categoryColor[1], categoryColor[2])), pageInfo.Bounds);
                        }
                        else
                        {
                            cache.FillRectangle(cache.GetSolidBrush(Color.FromArgb(categoryOpacity, categoryColor[0], categoryColor[1], categoryColor[2])), pageInfo.Bounds);
                        }
                        // Measures the caption in the page font, allowing the header width for
                        // wrapping, and rounds the width to whole pixels.
                        int stringWidth = Convert.ToInt32(cache.CalcTextSize(pageInfo.Page.Text, pageInfo.Page.Appearance.Font, StringFormat.GenericDefault, pageInfo.Bounds.Width).Width);
                        Rectangle textBounds = pageInfo.Bounds;
                        // The caption is centred horizontally and shifted 5 pixels down. With
                        // bounds 120 wide and text 60 wide, the rectangle moves 30 pixels right.
                        textBounds.Offset(Convert.ToInt32(0.5 * (pageInfo.Bounds.Width - stringWidth)), 5);
                        // The caption is always drawn in white over the fill, whatever skin is
                        // active.
                        cache.DrawString(pageInfo.Page.Text, pageInfo.Page.Appearance.Font, Brushes.White, textBounds, StringFormat.GenericDefault);
                    }
                }
            }
        }
    }

}
