// Stand-in for DevExpress (no registry here serves it): the DevExpress.XtraBars items, links,
// menus and localizer that WELROFEN.RibbonDXNet calls. Items keep what the product puts in; a
// click (PerformClick) raises ItemClick, a changed edit value raises EditValueChanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }
    public enum BarItemLinkAlignment { Default, Left, Right }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public string Hint { get; set; } = "";
        public string Description { get; set; } = "";
        public Image Glyph { get; set; }
        public Image LargeGlyph { get; set; }
        public bool Enabled { get; set; } = true;
        public BarItemVisibility Visibility { get; set; }
        public object Tag { get; set; }
        public int Id { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Guid CategoryGuid { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public event ItemClickEventHandler ItemClick;

        public void ResetSuperTip() => SuperTip = null;

        /// <summary>A click on the item: an enabled item raises ItemClick.</summary>
        public void PerformClick()
        {
            if (Enabled)
                ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        internal virtual BarItemLink CreateLink() => new BarItemLink(this);
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public string Caption => Item.Caption;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
    }

    public class BarButtonItemLink : BarItemLink
    {
        internal BarButtonItemLink(BarButtonItem item) : base(item) { }
        public new BarButtonItem Item => (BarButtonItem)base.Item;
    }

    public class BarEditItemLink : BarItemLink
    {
        internal BarEditItemLink(BarEditItem item) : base(item) { }
        public new BarEditItem Item => (BarEditItem)base.Item;
    }

    public class BarItemLinkCollection : IEnumerable
    {
        readonly List<BarItemLink> links = new List<BarItemLink>();
        public int Count => links.Count;
        public BarItemLink this[int index] => links[index];
        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink link = item.CreateLink();
            link.BeginGroup = beginGroup;
            links.Add(link);
            return link;
        }
        public void Remove(BarItemLink link) => links.Remove(link);
        public void Remove(BarItem item) => links.RemoveAll(l => l.Item == item);
        public void RemoveAt(int index) => links.RemoveAt(index);
        public IEnumerator GetEnumerator() => links.GetEnumerator();
    }

    public class BarItems : List<BarItem> { }

    public class BarBaseButtonItem : BarItem
    {
        public BarButtonStyle ButtonStyle { get; set; }
    }

    public class BarButtonItem : BarBaseButtonItem
    {
        public PopupControl DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }
        internal override BarItemLink CreateLink() => new BarButtonItemLink(this);
    }

    public class BarCustomContainerItem : BarItem
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class BarButtonGroup : BarCustomContainerItem
    {
        public BarItemLinkAlignment Alignment { get; set; }
    }

    public class BarSubItem : BarCustomContainerItem { }

    public class BarEditItem : BarItem
    {
        object editValue;
        BaseEdit editor;
        public RepositoryItem Edit { get; set; }
        public int Width { get; set; }
        public int EditWidth { get; set; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value))
                    return;
                editValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The user clicks into the item: its in-place editor opens on the item's value.</summary>
        public BaseEdit ActivateEditor()
        {
            editor ??= Edit.CreateEditor();
            editor.Attach(this, Edit);
            return editor;
        }

        internal override BarItemLink CreateLink() => new BarEditItemLink(this);
    }

    /// <summary>
    /// PopupControl here is an empty Control that never opens a window. The library's popup
    /// controls appear on screen when shown.
    /// </summary>
    public class PopupControl : Control { }

    public class PopupControlContainer : PopupControl
    {
        public new BorderStyles BorderStyle { get; set; }
    }

    public class PopupMenuBase : PopupControl
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }
        /// <summary>
        /// In this stub, Popup is raised only by the argument-free ShowPopup, which puts nothing on
        /// screen. The library's PopupMenu.ShowPopup takes a screen point and displays the menu
        /// there.
        /// </summary>
        public event EventHandler Popup;

        /// <summary>The user opens the drop-down.</summary>
        public void ShowPopup() => Popup?.Invoke(this, EventArgs.Empty);
    }

    public class PopupMenu : PopupMenuBase
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
    }
}

namespace DevExpress.XtraBars.ViewInfo
{
    public class BarSelectionInfo { }
}

namespace DevExpress.XtraBars.Helpers
{
    public static class SkinHelper
    {
        /// <summary>Fills the gallery with the known skins; a click on one applies it.</summary>
        public static void InitSkinGallery(RibbonGalleryBarItem galleryItem, bool useDefaultCustomization)
        {
            GalleryItemGroup group = new GalleryItemGroup { Caption = "Skins" };
            foreach (string skin in UserLookAndFeel.SkinNames)
                group.Items.Add(new GalleryItem { Caption = skin, Hint = skin, Tag = skin, Checked = skin == UserLookAndFeel.Default.SkinName });
            galleryItem.Gallery.Groups.Add(group);
            galleryItem.Gallery.ItemClick += (sender, e) =>
            {
                foreach (GalleryItem item in group.Items)
                    item.Checked = item == e.Item;
                UserLookAndFeel.Default.SetSkinStyle((string)e.Item.Tag);
            };
        }
    }
}
