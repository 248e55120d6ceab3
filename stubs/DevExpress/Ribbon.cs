// Stand-in for DevExpress (no registry here serves it): the ribbon, its pages, groups, galleries
// and the view-info and painter classes the product derives from. The ribbon is a Control that
// paints one tab per visible page through RibbonViewInfo -> RibbonPageHeaderViewInfo ->
// RibbonHeaderPainter.DrawPage; it lays out and paints nothing else (no skins, no key tips).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon.Drawing;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum GallerySizeMode { None, Vertical, Both }

    public class RibbonControl : Control, ISupportInitialize
    {
        const int CollapsedHeight = 26;
        int expandedHeight;
        bool minimized;
        RibbonPage selectedPage;
        RibbonBarManager manager;
        RibbonViewInfo viewInfo;

        public RibbonControl()
        {
            // The expand/collapse button toggles Minimized when clicked.
            ExpandCollapseItem.ItemClick += (sender, e) => Minimized = !Minimized;
        }

        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public BarItems Items { get; } = new BarItems();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem { Name = "ExpandCollapseItem" };
        public List<RibbonMiniToolbar> MiniToolbars { get; } = new List<RibbonMiniToolbar>();
        public int MaxItemId { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public bool AllowCustomization { get; set; }
        public bool AllowKeyTips { get; set; }
        public event EventHandler MinimizedChanged;

        public RibbonBarManager Manager => manager ??= CreateBarManager();
        public RibbonViewInfo ViewInfo => viewInfo ??= CreateViewInfo();
        protected virtual RibbonBarManager CreateBarManager() => new RibbonBarManager(this);
        protected virtual RibbonViewInfo CreateViewInfo() => new RibbonViewInfo(this);

        /// <summary>The selected page, the first visible page until one is chosen.</summary>
        public RibbonPage SelectedPage
        {
            get
            {
                if (selectedPage != null && Pages.Contains(selectedPage))
                    return selectedPage;
                foreach (RibbonPage page in Pages)
                    if (page.Visible)
                        return page;
                return null;
            }
            set { selectedPage = value; Invalidate(); }
        }

        /// <summary>A minimized ribbon shows only its page headers, so it shrinks to their height.</summary>
        public bool Minimized
        {
            get => minimized;
            set
            {
                if (minimized == value)
                    return;
                minimized = value;
                if (minimized)
                {
                    expandedHeight = Height;
                    // The collapsed height is a fixed 26 pixels here, and expanding restores
                    // whatever Height was saved when collapsing. DevExpress instead sizes a
                    // minimized ribbon from its skin and layout.
                    Height = CollapsedHeight;
                }
                else
                    Height = expandedHeight;
                MinimizedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The user clicks the ribbon.</summary>
        public void PerformClick() => OnClick(EventArgs.Empty);

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ViewInfo.Header.Draw(new GraphicsCache(e.Graphics));
        }
    }

    public class RibbonBarManager
    {
        public RibbonBarManager(RibbonControl ribbon) { }
        protected BarSelectionInfo SelectionInfo { get; } = new BarSelectionInfo();
    }

    public class RibbonMiniToolbar
    {
        public RibbonMiniToolbar(IContainer container) { }
    }

    public class RibbonQuickAccessToolbar
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonPageCollection : CollectionBase
    {
        public void Add(RibbonPage page) => List.Add(page);
        public void Remove(RibbonPage page) => List.Remove(page);
        public bool Contains(RibbonPage page) => List.Contains(page);
    }

    public class RibbonPage : Component
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }

    public class RibbonPageGroupCollection : CollectionBase
    {
        public void Add(RibbonPageGroup group) => List.Add(group);
        public void Remove(RibbonPageGroup group) => List.Remove(group);
    }

    public class RibbonPageGroupEventArgs : EventArgs
    {
        public RibbonPageGroupEventArgs(RibbonPageGroup group) { PageGroup = group; }
        public RibbonPageGroup PageGroup { get; }
    }

    public delegate void RibbonPageGroupEventHandler(object sender, RibbonPageGroupEventArgs e);

    public class RibbonPageGroup : Component
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool AllowTextClipping { get; set; } = true;
        public bool ShowCaptionButton { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public event RibbonPageGroupEventHandler CaptionButtonClick;

        /// <summary>The user clicks the group's caption button (dialog launcher), when it shows.</summary>
        public void ClickCaptionButton()
        {
            if (ShowCaptionButton)
                CaptionButtonClick?.Invoke(this, new RibbonPageGroupEventArgs(this));
        }
    }

    public class BackstageViewControl : Control { }
    public class BackstageViewClientControl : Control { }
    public class RecentItemsControl : Control { }

    public class GalleryItem
    {
        public string Caption { get; set; } = "";
        public string Description { get; set; } = "";
        public string Hint { get; set; } = "";
        public Image Image { get; set; }
        public Image HoverImage { get; set; }
        public object Tag { get; set; }
        public bool Checked { get; set; }
    }

    public class GalleryItemGroup
    {
        public string Caption { get; set; } = "";
        public List<GalleryItem> Items { get; } = new List<GalleryItem>();
    }

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(GalleryItem item) { Item = item; }
        public GalleryItem Item { get; }
    }

    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    public class GalleryItemCustomDrawEventArgs : EventArgs
    {
        public GraphicsCache Cache { get; set; }
        public GalleryItem Item { get; set; }
        public object ItemInfo { get; set; }
        public Rectangle Bounds { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void GalleryItemCustomDrawEventHandler(object sender, GalleryItemCustomDrawEventArgs e);

    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }

    public class GalleryAppearances
    {
        public StateAppearances ItemCaptionAppearance { get; } = new StateAppearances();
        public StateAppearances ItemDescriptionAppearance { get; } = new StateAppearances();
    }

    public class BaseGallery
    {
        public GalleryAppearances Appearance { get; } = new GalleryAppearances();
        public List<GalleryItemGroup> Groups { get; } = new List<GalleryItemGroup>();
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public bool FixedImageSize { get; set; } = true;
        public Size ImageSize { get; set; }
        public Locations ItemImageLocation { get; set; }
        public bool ShowGroupCaption { get; set; } = true;
        public bool ShowItemText { get; set; }
        public bool AllowHoverImages { get; set; }
        public GallerySizeMode SizeMode { get; set; }
        public event GalleryItemClickEventHandler ItemClick;
        public event GalleryItemCustomDrawEventHandler CustomDrawItemImage;
        public event GalleryItemCustomDrawEventHandler CustomDrawItemText;

        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub. In DevExpress, they hold back the
        /// gallery's redraw and layout until the matching EndUpdate. Here, changes to Groups or
        /// Items take effect at once either way.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        /// <summary>
        /// Does nothing in this stub. In DevExpress, it scrolls the gallery so that the given item
        /// comes into view.
        /// </summary>
        public void MakeVisible(GalleryItem item) { }

        /// <summary>The user clicks an item of this gallery.</summary>
        public void ClickItem(GalleryItem item) => ItemClick?.Invoke(this, new GalleryItemClickEventArgs(item));
    }

    public class StandaloneGallery : BaseGallery
    {
        public string FilterCaption { get; set; }
    }

    public class GalleryDropDown : PopupMenu
    {
        public StandaloneGallery Gallery { get; } = new StandaloneGallery();
        public event GalleryItemClickEventHandler GalleryItemClick { add => Gallery.ItemClick += value; remove => Gallery.ItemClick -= value; }
        public event GalleryItemCustomDrawEventHandler GalleryCustomDrawItemImage { add => Gallery.CustomDrawItemImage += value; remove => Gallery.CustomDrawItemImage -= value; }
        public event GalleryItemCustomDrawEventHandler GalleryCustomDrawItemText { add => Gallery.CustomDrawItemText += value; remove => Gallery.CustomDrawItemText -= value; }
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    public class RibbonGalleryBarItem : BarItem
    {
        public BaseGallery Gallery { get; } = new BaseGallery();
        public GalleryDropDown GalleryDropDown { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    public class RibbonViewInfo
    {
        RibbonPageHeaderViewInfo header;
        public RibbonViewInfo(RibbonControl ribbon) { Ribbon = ribbon; }
        public RibbonControl Ribbon { get; }
        public RibbonBarManager Manager => Ribbon.Manager;
        public RibbonPageHeaderViewInfo Header => header ??= CreateHeaderInfo();
        protected virtual RibbonPanelViewInfo CreatePanelInfo() => new RibbonPanelViewInfo(this);
        protected virtual RibbonPageHeaderViewInfo CreateHeaderInfo() => new RibbonPageHeaderViewInfo(this);
    }

    public class RibbonPanelViewInfo
    {
        public RibbonPanelViewInfo(RibbonViewInfo viewInfo) { }
    }

    public class RibbonPageViewInfo
    {
        public RibbonPageViewInfo(RibbonPage page, Rectangle bounds) { Page = page; Bounds = bounds; }
        public RibbonPage Page { get; }
        public Rectangle Bounds { get; }
    }

    public class RibbonPageHeaderViewInfo
    {
        const int TabHeight = 24, TabPadding = 20;
        RibbonHeaderPainter painter;
        public RibbonPageHeaderViewInfo(RibbonViewInfo viewInfo) { ViewInfo = viewInfo; }
        public RibbonViewInfo ViewInfo { get; }
        public RibbonHeaderPainter Painter => painter ??= CreateHeaderPainter();
        protected virtual RibbonHeaderPainter CreateHeaderPainter() => new RibbonHeaderPainter();

        /// <summary>One tab per visible page, left to right, each as wide as its caption.</summary>
        public List<RibbonPageViewInfo> CalcPages(Graphics graphics)
        {
            List<RibbonPageViewInfo> pages = new List<RibbonPageViewInfo>();
            int x = 0;
            foreach (RibbonPage page in ViewInfo.Ribbon.Pages)
            {
                if (!page.Visible)
                    continue;
                int width = (int)Math.Ceiling(graphics.MeasureString(page.Text, page.Appearance.Font).Width) + TabPadding;
                pages.Add(new RibbonPageViewInfo(page, new Rectangle(x, 0, width, TabHeight)));
                x += width;
            }
            return pages;
        }

        public void Draw(GraphicsCache cache)
        {
            foreach (RibbonPageViewInfo pageInfo in CalcPages(cache.Graphics))
                Painter.DrawPage(cache, ViewInfo, pageInfo);
        }
    }

    public class GalleryItemViewInfo
    {
        public GalleryAppearances PaintAppearance { get; } = new GalleryAppearances();
        public Rectangle CaptionBounds { get; set; }
        public Rectangle DescriptionBounds { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon.Drawing
{
    public class RibbonHeaderPainter
    {
        /// <summary>The plain tab: its caption, and a frame around the selected page.</summary>
        protected internal virtual void DrawPage(GraphicsCache cache, RibbonViewInfo vi, RibbonPageViewInfo pageInfo)
        {
            if (pageInfo.Page == vi.Ribbon.SelectedPage)
                cache.Graphics.DrawRectangle(Pens.Gray, Rectangle.Inflate(pageInfo.Bounds, -1, -1));
            using StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            cache.DrawString(pageInfo.Page.Text, pageInfo.Page.Appearance.Font, Brushes.Black, pageInfo.Bounds, format);
        }
    }

    public class RibbonPanelGroupPainter { }
}
