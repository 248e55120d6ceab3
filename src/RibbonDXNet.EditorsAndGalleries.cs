/*
 * Adds color pickers, color and font galleries and combo boxes to pages and groups of
 * ribbonControl1, and turns user picks into ValueChanged or SelectedIndexChanged calls. Each
 * public Add method follows the same path: LicenseGuard.Ensure, AV2ANSI conversion of the titles,
 * a lookup of the page and then the group (returning silently if either is missing), building the
 * repository item and bar item, and registering both with the ribbon and the group. The page,
 * group, barEditItem and repository fields are shared and overwritten by every call. Event
 * handlers therefore work from the sender, a captured local or a Tag rather than from these
 * fields. Color values are reported as {R, G, B} int arrays, and alpha is dropped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars.Ribbon;
using WELROFEN.Licensing;

namespace WELROFEN.RibbonDXNet
{
    public partial class RibbonDXNet : EmbeddableUserControl, IRibbonDXNet, IProvideClassInfo
    {
        /// <summary>
        /// Add Color Pick Edit to ribbon control
        /// </summary>
        /// <param name="pageTitle">Page Title to which Color Picker Edit to be added</param>
        /// <param name="pageGroupTitle">Page Group Title to which Color Picker Edit to be added</param>
        /// <param name="colorPickEditTitle">Color Picker Edit Title</param>
        /// <param name="imageFile">Path to image file</param>
        public void AddColorPickEdit(string pageTitle, string pageGroupTitle, string colorPickEditTitle, string imageFile, int width)
        {
            LicenseGuard.Ensure();
            pageTitle = pageTitle.AV2ANSI(CalledFromAPL);
            pageGroupTitle = pageGroupTitle.AV2ANSI(CalledFromAPL);
            colorPickEditTitle = colorPickEditTitle.AV2ANSI(CalledFromAPL);
            // The shared page and group fields are reassigned here. An unknown page title or group
            // title ends the call before any item is created, so nothing is added and nothing is
            // reported.
            page = GetPageByName(pageTitle);
            if (page == null)
                return;

            group = GetPageGroupByName(page, pageGroupTitle);

            if (group == null)
                return;

            repColorPickEdit = new RepositoryItemColorPickEdit();
            repColorPickEdit.AutoHeight = false;

            barEditItem = new BarEditItem();
            barEditItem.Caption = colorPickEditTitle;
            barEditItem.Edit = repColorPickEdit;
            // The name is the group name joined by "_" to the normalized title. ValueChanged later
            // reports this name as the item's identifier.
            barEditItem.Name = group.Name + "_" + colorPickEditTitle.NormalizeName();
            barEditItem.Width = width;
            barEditItem.EditValueChanged += barEditItem_EditValueChanged;
            // This copies the shared barEditItem field into a local, so the CloseUp lambda keeps
            // referring to this item even after a later Add call reassigns barEditItem.
            var colorItem = barEditItem;

            repColorPickEdit.QueryPopUp += repColorPickEdit_QueryPopUp;

            //裏で値が変更された際などに CloseUpEventHandler を登録することで e　が渡される(値が変更されたかどうかなど)
            repColorPickEdit.CloseUp += (s, e) => repColorPickEdit_CloseUp(colorItem, e);

            // Only a non-blank path loads an image. An image taller than 16 pixels becomes the
            // large glyph, so a 32-pixel image sets LargeGlyph and a 16-pixel image sets Glyph.
            if (imageFile.Trim().Length > 0)
            {
                Image image = GetImage(imageFile);
                if (image.Height > 16)
                    barEditItem.LargeGlyph = image;
                else
                    barEditItem.Glyph = image;
            }

            // The repository item, the bar item and the group link are all registered, so the
            // editor shows up in the group and the ribbon owns both objects.
            ribbonControl1.RepositoryItems.Add(repColorPickEdit);
            ribbonControl1.Items.Add(barEditItem);
            group.ItemLinks.Add(barEditItem);
        }

        private void barEditItem_EditValueChanged(object sender, EventArgs e)
        {
            // The handler can be shared by several editor items, so it chooses the reported type
            // from the item's Edit. Edit types other than these two report nothing.
            var editItem = sender as BarEditItem;
            string itemName = editItem.Name;
            object value = "";

            //RepositoryItemColorPickEdit であれば、編集対象は Color object として扱う(Skelton コードの ColorPickEdit なので value は return されなくなっている）
            if (editItem.Edit is RepositoryItemColorPickEdit)
            {
                // The alpha channel is dropped. For example, a Color of A=255, R=255, G=128, B=0
                // is reported as {255, 128, 0}.
                Color selectedColor = ((Color)editItem.EditValue);
                ValueChanged(itemName, new int[] { selectedColor.R, selectedColor.G, selectedColor.B });
            }
            else if (editItem.Edit is RepositoryItemCalcEdit) {
                // A calculator editor's value is reported as a double, so an integer value of 3 is
                // sent as 3.0.
                value = Convert.ToDouble(editItem.EditValue);
                ValueChanged(itemName, value);
            }
        }

        /// <summary>
        /// ColorPickEdit.QueryPopUp event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event data</param>
        private void repColorPickEdit_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Empty(Empty R=0 G=0 B=0 A=0) にすることで、ColorPickEdit を裏で選択した際の CloseUp event で e.value　が 黒色 にならず、指定の色が設定されるようにする
            (sender as BaseEdit).EditValue = Color.Empty;
        }

        /// <summary>
        /// RepColorPickEdit.CloseUp event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event data</param>
        /// colorItem : object that select by user
        private void repColorPickEdit_CloseUp(BarEditItem colorItem, CloseUpEventArgs e)
        {
            // A value is reported only for a normal close, an accepted value that is a Color, and
            // a value that already equals the item's EditValue. When the two differ, nothing is
            // reported from this handler.
            if ((e.CloseMode == PopupCloseMode.Normal) && (e.AcceptValue) && (e.Value is Color))
            {   //e.Value が色情報を持っていれば 「Color」 Collectionで処理 (色が返ってこない場合は e.Value => Empty になっているのでここは通らない)
                if (Equals(colorItem.EditValue, e.Value))
                {
                    // The selection is reported under the captured item's name, not under the
                    // sender's, because this handler receives the item through the lambda.
                    var  selectedColor = ((Color)e.Value);
                    ValueChanged(colorItem.Name, new int[] { selectedColor.R, selectedColor.G, selectedColor.B });
                }
            }
            else
            {
                //値が無い場合は 現行の Edititem.Value or Empty
                e.Value = colorItem.EditValue ?? Color.Empty;
                // For a cancelled or non-color close, the popup value is replaced with the item's
                // current EditValue, or with Color.Empty when that is null, and marked as
                // accepted.
                e.AcceptValue = true;
            }

        }
        #region Color Gallary

        /// <summary>
        /// Add Color Gallery
        /// </summary>
        /// <param name="pageTitle">Page Title to which Color Gallery to be added</param>
        /// <param name="pageGroupTitle">Page Group Title to which Color Gallery to be added</param>
        /// <param name="galleryTitle">Color Gallery Title</param>
        public void AddColorGallery(string pageTitle, string pageGroupTitle, string galleryTitle)
        {
            LicenseGuard.Ensure();
            pageTitle = pageTitle.AV2ANSI(CalledFromAPL);
            pageGroupTitle = pageGroupTitle.AV2ANSI(CalledFromAPL);
            galleryTitle = galleryTitle.AV2ANSI(CalledFromAPL);
            // Same guard as AddColorPickEdit: a missing page or group means the gallery is never
            // built.
            page = GetPageByName(pageTitle);
            if (page == null)
                return;

            group = GetPageGroupByName(page, pageGroupTitle);

            if (group == null)
                return;

            GalleryItemGroup galleryGroup = new GalleryItemGroup();

            // These two calls run before gddFontColor is read as the drop-down a few lines below.
            CreateiFontColor();
            CreategddFontColor();

            rgbiFontColor = new RibbonGalleryBarItem();
            // The caption is fixed as "Color". galleryTitle only shapes the Name, which is the
            // group name plus "_" plus the normalized title.
            rgbiFontColor.Caption = "Color";
            // Ten columns of 10 x 7 swatches. The images are drawn by gddFont
            // Color_Gallery_CustomDrawItemImage rather than loaded.
            rgbiFontColor.Gallery.ColumnCount = 10;
            galleryGroup.Caption = "Main";
            rgbiFontColor.Gallery.Groups.Add(galleryGroup);
            rgbiFontColor.Gallery.ImageSize = new Size(10, 7);
            rgbiFontColor.Gallery.ItemClick += rgbiFontColor_Gallery_ItemClick;
            rgbiFontColor.Gallery.CustomDrawItemImage += gddFontColor_Gallery_CustomDrawItemImage;

            rgbiFontColor.GalleryDropDown = gddFontColor;
            rgbiFontColor.Name = group.Name + "_" + galleryTitle.NormalizeName();
            ribbonControl1.Items.Add(rgbiFontColor);
            group.ItemLinks.Add(rgbiFontColor);

            // InitColorGallery runs last, after the "Main" group has been added to rgbiFontColor's
            // gallery.
            InitColorGallery();
        }

        /// <summary>
        /// RibbonBarGallery.ItemClick event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event data</param>
        private void rgbiFontColor_Gallery_ItemClick(object sender, GalleryItemClickEventArgs e)
        {
            //Select Gallery by using tag (colorName & Color)
            object[] tag = (object[])e.Item.Tag;
            // Each color item's Tag is expected to be an object array of {name, Color}. The
            // reported name comes from tag[0], not from the gallery's own Name.
            Color c = (Color)tag[1];

            // SetResultColor is called before the value is reported, so the result color is set
            // first.
            SetResultColor(c, e.Item);

            // Fire ValueChanged event (APL)
            ValueChanged((string)tag[0], new int[] { c.R, c.G, c.B });
        }

        #endregion

        #region Color Combo

        /// <summary>
        /// Add Combobox to ribbon control
        /// </summary>
        /// <param name="pageTitle">Page Title to which combobox to be added</param>
        /// <param name="pageGroupTitle">Page Group Title to which combobox to be added</param>
        /// <param name="comboBoxTitle">Combobox Title</param>
        /// <param name="items">Items</param>
        public void AddComboBox(string pageTitle, string pageGroupTitle, string comboBoxTitle, string[] items, string imageFile, int width, Object tooltip, bool dropDownList)
        {
            LicenseGuard.Ensure();
            // The raw title is kept for the caption, before AV2ANSI conversion. The converted
            // title is used only in the Tag.
            string name = comboBoxTitle;
            pageTitle = pageTitle.AV2ANSI(CalledFromAPL);
            pageGroupTitle = pageGroupTitle.AV2ANSI(CalledFromAPL);
            comboBoxTitle = comboBoxTitle.AV2ANSI(CalledFromAPL);
            page = GetPageByName(pageTitle);
            if (page == null)
                return;

            group = GetPageGroupByName(page, pageGroupTitle);

            if (group == null)
                return;

            repComboBox = new RepositoryItemComboBox();
            repComboBox.AutoHeight = false;
            // The Tag is the identifier that SelectedIndexChanged reports. It is built from texts,
            // not names, with spaces removed from the title only: page "Home", group "Edit" and
            // title "Font Size" give "Home_Edit_FontSize".
            repComboBox.Tag = page.Text + "_" + group.Text + "_" + comboBoxTitle.Replace(" ", "");
            // When dropDownList is true, typing is disabled, so only list entries can be chosen.
            repComboBox.TextEditStyle = dropDownList ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard;
            repComboBox.SelectedIndexChanged += RepComboBox_SelectedIndexChanged;
            repComboBox.Popup += RepComboBox_Popup;

            // The items keep the order of the array and are not converted with AV2ANSI.
            for (int i = 0; i < items.Length; i++)
                repComboBox.Items.Add(items[i]);

            barEditItem = new BarEditItem();
            barEditItem.Caption = name;
            barEditItem.Edit = repComboBox;
            // Unlike the color picker, this sets EditWidth and does not set a Name.
            barEditItem.EditWidth = width;


            if (imageFile.Trim().Length > 0)
            {
                Image image = GetImage(imageFile);
                if (image.Height > 16)
                    barEditItem.LargeGlyph = image;
                else
                    barEditItem.Glyph = image;
            }
            //add tooltip for combo box item.
            barEditItem.ResetSuperTip();
            // A non-empty string tooltip is converted and paired with an empty second line. A
            // string array is passed as given, without conversion. Any other value, or an empty
            // string, leaves the tip cleared by ResetSuperTip.
            if (tooltip is string && (string)tooltip != "")
                barEditItem.SuperTip = CreateSuperToolTip(new string[] { ((string)tooltip).AV2ANSI(CalledFromAPL), "" });
            else if (tooltip is string[])
                barEditItem.SuperTip = CreateSuperToolTip((string[])tooltip);

            ribbonControl1.RepositoryItems.Add(repComboBox);
            ribbonControl1.Items.Add(barEditItem);
            group.ItemLinks.Add(barEditItem);
        }

        /// <summary>
        /// RepositoryItemComboBox.Popup event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event data</param>
        private void RepComboBox_Popup(object sender, EventArgs e)
        {
            // The sender here is the in-place ComboBoxEdit, not the repository item. Its
            // Properties.Tag carries the identifier.
            var comboBox = sender as ComboBoxEdit;

            // Clearing the value on every popup means re-picking the entry already shown still
            // changes SelectedIndex and raises SelectedIndexChanged. The clearing itself is not
            // reported.
            comboBox.EditValue = null;
        }

        /// <summary>
        /// RepositoryItemComboBox.RepComboBox_SelectedIndexChanged event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event data</param>
        private void RepComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBoxEdit;

            // The Tag set in AddComboBox identifies which combo box fired.
            string tag = (string)comboBox.Properties.Tag;

            // The value cleared when the list opens leaves no item selected: nothing was picked.
            if (comboBox.SelectedIndex < 0)
                return;

            // Fire ValueChanged event (APL)
            SelectedIndexChanged(tag, comboBox.SelectedIndex + 1, (string)comboBox.SelectedItem);
        }
        #endregion

        #region Font Gallery

        /// <summary>
        /// Add font gallery
        /// </summary>
        /// <param name="pageTitle">Page Title</param>
        /// <param name="pageGroupTitle">Page Group Title</param>
        /// <param name="galleryTitle">Font Gallery Title</param>
        public void AddFontGallery(String pageTitle, String pageGroupTitle, string galleryTitle)
        {
            LicenseGuard.Ensure();
            pageTitle = pageTitle.AV2ANSI(CalledFromAPL);
            pageGroupTitle = pageGroupTitle.AV2ANSI(CalledFromAPL);
            galleryTitle = galleryTitle.AV2ANSI(CalledFromAPL);
            // Same guard as the other Add methods. An unknown page or group creates nothing.
            page = GetPageByName(pageTitle);
            if (page == null)
                return;

            group = GetPageGroupByName(page, pageGroupTitle);

            if (group == null)
                return;

            rgbiFont = new RibbonGalleryBarItem();
            GalleryItemGroup groupDropDown = new GalleryItemGroup();
            GalleryItemGroup galleryGroup = new GalleryItemGroup();

            // As in AddColorGallery, these run before CreateColorPopup reads iFontColor at the end
            // of this method.
            CreateiFontColor();
            CreategddFontColor();

            // The container starts hidden and has zero size. It is handed to CreateColorPopup and
            // serves as the drop-down control of the Font Color button.
            popupControlContainer1 = new PopupControlContainer();
            // 
            // popupControlContainer1
            // 
            popupControlContainer1.BorderStyle = BorderStyles.NoBorder;
            popupControlContainer1.Location = new System.Drawing.Point(0, 0);
            popupControlContainer1.Name = "popupControlContainer1";
            popupControlContainer1.Size = new System.Drawing.Size(0, 0);
            popupControlContainer1.TabIndex = 6;
            popupControlContainer1.Visible = false;

            repSpinEdit = new RepositoryItemSpinEdit();
            repSpinEdit.AutoHeight = false;
            // The spin editor accepts font sizes from 6 to 50. The four-int decimal constructor
            // with only the low word set gives exactly 50 and 6.
            repSpinEdit.MaxValue = new decimal(new int[] { 50, 0, 0, 0 });
            repSpinEdit.MinValue = new decimal(new int[] { 6, 0, 0, 0 });
            repSpinEdit.Name = "repSpinEdit";

            beiFontSize = new BarEditItem();
            beiFontSize.Caption = "Font Size";
            beiFontSize.Edit = repSpinEdit;
            beiFontSize.Hint = "Font Size";
            beiFontSize.Name = "beiFontSize";
            // A change of font size is reported through beiFontSize_EditValueChanged. The item's
            // Tag, set below, tells that handler which gallery it belongs to.
            beiFontSize.EditValueChanged += beiFontSize_EditValueChanged;

            bbiFontColorPopup = new BarButtonItem();
            bbiFontColorPopup.ActAsDropDown = true;
            // A check-style button that acts as a drop-down opens popupControlContainer1 rather
            // than raising a plain click.
            bbiFontColorPopup.ButtonStyle = BarButtonStyle.Check;
            bbiFontColorPopup.Caption = "Font Color";
            bbiFontColorPopup.Description = "Formats the selected text with the color you click";
            bbiFontColorPopup.DropDownControl = popupControlContainer1;
            bbiFontColorPopup.Hint = "Formats the selected text with the color you click";
            bbiFontColorPopup.Name = "bbiFontColorPopup";

            gddFont = new GalleryDropDown();
            // The caption fonts and the near/center alignment are set identically for the hovered,
            // normal and pressed states, so the item text does not shift or change as the pointer
            // moves over it.
            gddFont.Gallery.Appearance.ItemCaptionAppearance.Hovered.Font = new Font("Tahoma", 9.75F);
            gddFont.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseFont = true;
            gddFont.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseTextOptions = true;
            gddFont.Gallery.Appearance.ItemCaptionAppearance.Hovered.TextOptions.HAlignment = HorzAlignment.Near;
            gddFont.Gallery.Appearance.ItemCaptionAppearance.Hovered.TextOptions.VAlignment = VertAlignment.Center;
            gddFont.Gallery.Appearance.ItemCaptionAppearance.Normal.Font = new Font("Tahoma", 9.75F);
            gddFont.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseFont = true;
            gddFont.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseTextOptions = true;
            gddFont.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.HAlignment = HorzAlignment.Near;
            gddFont.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.VAlignment = VertAlignment.Center;
            gddFont.Gallery.Appearance.ItemCaptionAppearance.Pressed.Font = new Font("Tahoma", 9.75F);
            gddFont.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseFont = true;
            gddFont.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseTextOptions = true;
            gddFont.Gallery.Appearance.ItemCaptionAppearance.Pressed.TextOptions.HAlignment = HorzAlignment.Near;
            gddFont.Gallery.Appearance.ItemCaptionAppearance.Pressed.TextOptions.VAlignment = VertAlignment.Center;
            gddFont.Gallery.Appearance.ItemDescriptionAppearance.Hovered.Options.UseTextOptions = true;
            gddFont.Gallery.Appearance.ItemDescriptionAppearance.Hovered.TextOptions.HAlignment = HorzAlignment.Near;
            gddFont.Gallery.Appearance.ItemDescriptionAppearance.Hovered.TextOptions.VAlignment = VertAlignment.Center;
            gddFont.Gallery.Appearance.ItemDescriptionAppearance.Normal.Options.UseTextOptions = true;
            gddFont.Gallery.Appearance.ItemDescriptionAppearance.Normal.TextOptions.HAlignment = HorzAlignment.Near;
            gddFont.Gallery.Appearance.ItemDescriptionAppearance.Normal.TextOptions.VAlignment = VertAlignment.Center;
            gddFont.Gallery.Appearance.ItemDescriptionAppearance.Pressed.Options.UseTextOptions = true;
            gddFont.Gallery.Appearance.ItemDescriptionAppearance.Pressed.TextOptions.HAlignment = HorzAlignment.Near;
            gddFont.Gallery.Appearance.ItemDescriptionAppearance.Pressed.TextOptions.VAlignment = VertAlignment.Center;
            // The drop-down lists one font per row, six rows high, with the sample image to the
            // left of the caption. FixedImageSize is off, so images keep their own size.
            gddFont.Gallery.ColumnCount = 1;
            gddFont.Gallery.FixedImageSize = false;
            groupDropDown.Caption = "Main";
            gddFont.Gallery.Groups.Add(groupDropDown);
            gddFont.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Left;
            gddFont.Gallery.RowCount = 6;
            gddFont.Gallery.ShowGroupCaption = false;
            gddFont.Gallery.ShowItemText = true;
            gddFont.Gallery.SizeMode = GallerySizeMode.Both;
            // The size spinner and the color button are linked into the font drop-down, not into
            // the ribbon group. They appear only when the gallery is opened.
            gddFont.ItemLinks.Add(beiFontSize);
            gddFont.ItemLinks.Add(bbiFontColorPopup);
            gddFont.Name = "gddFont";
            gddFont.Ribbon = ribbonControl1;
            gddFont.GalleryItemClick += gddFont_Gallery_ItemClick;
            gddFont.GalleryCustomDrawItemText += gddFont_Gallery_CustomDrawItemText;
            gddFont.Popup += gddFont_Popup;

            rgbiFont.Caption = "Font";
            rgbiFont.Gallery.AllowHoverImages = true;
            galleryGroup.Caption = "Main";
            rgbiFont.Gallery.Groups.AddRange(new GalleryItemGroup[] { galleryGroup });
            rgbiFont.Gallery.ItemClick += rgbiFont_Gallery_ItemClick;

            rgbiFont.GalleryDropDown = gddFont;
            // The gallery name is fixed before InitFontGallery, because InitFont stores
            // rgbiFont.Name in every item's Tag.
            rgbiFont.Name = group.Name + "_" + galleryTitle.NormalizeName();
            beiFontSize.Tag = rgbiFont.Name; //Setting Gallery Name to be accessible later

            ribbonControl1.Items.Add(rgbiFont);
            // All three bar items go to the ribbon's Items, but only rgbiFont is linked into the
            // group itself.
            ribbonControl1.Items.Add(beiFontSize);
            ribbonControl1.Items.Add(bbiFontColorPopup);
            ribbonControl1.RepositoryItems.Add(repSpinEdit);

            group.ItemLinks.Add(rgbiFont);
            group.CaptionButtonClick += fontGroup_CaptionButtonClick;

            // This needs the "Main" groups added above, since InitFontGallery fills Groups[0] of
            // both galleries.
            InitFontGallery();

            // The color popup reports under the font gallery's name, so font color changes share
            // that gallery's identifier.
            CreateColorPopup(popupControlContainer1, rgbiFont.Name);
        }

        private GalleryItem CurrentColorItem
        {
            get
            {
                return fCurrentColorItem;
            }
            set
            {
                // Setting the same item again does nothing. Otherwise the previous item is
                // unchecked, the new one is checked and scrolled into view, and assigning null
                // just clears the check.
                if (fCurrentColorItem == value)
                    return;
                if (fCurrentColorItem != null)
                    fCurrentColorItem.Checked = false;
                this.fCurrentColorItem = value;
                if (fCurrentColorItem != null)
                {
                    fCurrentColorItem.Checked = true;
                    MakeColorVisible(fCurrentColorItem);
                }
            }
        }

        private GalleryItem CurrentFontItem
        {
            get
            {
                return fCurrentFontItem;
            }

            set
            {
                // Same pattern as CurrentColorItem: at most one font item is checked at a time.
                if (fCurrentFontItem == value) return;
                if (fCurrentFontItem != null)
                    fCurrentFontItem.Checked = false;
                this.fCurrentFontItem = value;
                if (fCurrentFontItem != null)
                {
                    fCurrentFontItem.Checked = true;
                    MakeFontVisible(fCurrentFontItem);
                }
            }
        }

        private void CreateColorPopup(PopupControlContainer container, string objectName)
        {
            // The popup is built over the container with the given name and iFontColor. Its color
            // changes come back through ColorPopup_ColorValueChanged.
            colorPopup = new ColorPopup(container, objectName, iFontColor, this);
            colorPopup.ColorValueChanged += new ColorPopup.ColorValueChangedEvent(ColorPopup_ColorValueChanged);
        }

        private void ColorPopup_ColorValueChanged(string objectName, Color color)
        {
            // The popup's color is forwarded under the name the popup was created with, as an {R,
            // G, B} array.
            ValueChanged(objectName, new int[] { color.R, color.G, color.B });
        }

        private Image GetFontImage(int width, int height, string fontName, int fontSize)
        {
            // The sample is a white rectangle with "Aa" centered and antialiased in the given
            // font. InitFont calls it with a 32 x 28 bitmap and size 12.
            Rectangle r = new Rectangle(0, 0, width, height);
            Image img = new Bitmap(width, height);
            try
            {
                using (Font f = new Font(fontName, fontSize))
                {
                    Graphics g = Graphics.FromImage(img);
                    g.FillRectangle(Brushes.White, r);
                    using (StringFormat s = new StringFormat())
                    {
                        s.Alignment = StringAlignment.Center;
                        s.LineAlignment = StringAlignment.Center;
                        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                        g.DrawString("Aa", f, Brushes.Black, r, s);
                        g.Dispose();
                    }
                }
            }
            catch { }
            return img;
        }

        private void InitFont(GalleryItemGroup groupDropDown, GalleryItemGroup galleryGroup)
        {
            FontFamily[] families = FontFamily.Families;
            for (int i = 0; i < families.Length; i++)
            {
                // Only families that have a regular style are listed. The others are skipped
                // entirely.
                if (families[i].IsStyleAvailable(FontStyle.Regular))
                {
                    string fontName = families[i].Name;
                    GalleryItem item = new GalleryItem();
                    item.Caption = fontName;
                    item.Image = GetFontImage(32, 28, fontName, 12);
                    // The hover image is the same bitmap as the normal one, so hovering shows no
                    // different sample.
                    item.HoverImage = item.Image;
                    item.Description = fontName;
                    item.Hint = fontName;
                    try
                    {
                        // The Tag is {gallery name, 9 pt font}. A symbol font is swapped for the
                        // default appearance font's family, and the description is marked "
                        // (Symbol Font)" so the entry stays readable.
                        item.Tag = new object[] { rgbiFont.Name, new Font(fontName, 9F) };
                        if (ControlUtils.IsSymbolFont((Font)((object[])item.Tag)[1]))
                        {
                            ((Font)((object[])item.Tag)[1]).Dispose();
                            item.Tag = new object[] { rgbiFont.Name, new Font(AppearanceObject.DefaultFont.FontFamily, 9F) };
                            item.Description = item.Description + " (Symbol Font)";
                        }
                    }
                    catch { continue; }
                    // The same GalleryItem instance is added to both the drop-down group and the
                    // ribbon gallery group.
                    groupDropDown.Items.Add(item);
                    galleryGroup.Items.Add(item);
                }
            }
        }

        private void InitFontGallery()
        {
            // Both galleries are updated in a batch while every font family is added. The finally
            // block ends both updates even if InitFont throws.
            gddFont.Gallery.BeginUpdate();
            rgbiFont.Gallery.BeginUpdate();
            try
            {
                InitFont(gddFont.Gallery.Groups[0], rgbiFont.Gallery.Groups[0]);
            }
            finally
            {
                gddFont.Gallery.EndUpdate();
                rgbiFont.Gallery.EndUpdate();
            }
            // The default size of 8 lies inside the spinner's 6 to 50 range.
            beiFontSize.EditValue = 8;
        }

        private void MakeColorVisible(GalleryItem item)
        {
            // Both the drop-down and the in-ribbon gallery scroll to the current color item, so
            // the two stay in step.
            gddFontColor.Gallery.MakeVisible(fCurrentColorItem);
            rgbiFontColor.Gallery.MakeVisible(fCurrentColorItem);
        }

        private void MakeFontVisible(GalleryItem item)
        {
            // Both font galleries scroll to the current font item.
            gddFont.Gallery.MakeVisible(fCurrentFontItem);
            rgbiFont.Gallery.MakeVisible(fCurrentFontItem);
        }
        #endregion

        #region Public variables

        /// <summary>
        /// Selected color
        /// </summary>
        protected Color SelectedColor
        {
            // Exposes selColor, which is read-only here and set elsewhere in the class.
            get { return selColor; }
        }
        #endregion
    }
}
