/*
 * Builds and edits the ribbon at run time: public methods add pages, groups, quick-access buttons,
 * split buttons, skin galleries and text boxes, and enable, click or remove items. The handlers
 * keep a shared font and colour selection and report it to the host. Each public method runs
 * LicenseGuard.Ensure first. Most then pass titles through Extensions.AV2ANSI, find the page and
 * group by name, and keep them in the shared fields page, group, button and pmenu, which every
 * call overwrites. Gallery items carry an object[] Tag: [0] is the identifier passed to
 * ValueChanged, [1] is the item's Font or Color.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using WELROFEN.Licensing;

namespace WELROFEN.RibbonDXNet;

public partial class RibbonDXNet : EmbeddableUserControl, IRibbonDXNet, IProvideClassInfo
{
    #region "Properties"

    /// <summary>
    /// Falls back to the control's own Font until a font has been picked, so SetFont and
    /// ShowFontDialog always have a style and size to start from.
    /// </summary>
    protected Font SelectedFont => selFont ?? Font;

    #endregion

    #region "Methods - Private"

    private void SetFont(string fontName, DevExpress.XtraBars.Ribbon.GalleryItem item)
    {
        // Builds the new font from the gallery name, the size box and the current style.
        // Convert.ToInt32 rounds the size to an integer (11.5 becomes 12, 10.5 becomes 10), and
        // Bold or Italic is kept from the previous selection.
        selFont = new Font(fontName, Convert.ToInt32(beiFontSize.EditValue), SelectedFont.Style);

        // A null item changes the font but leaves the remembered gallery item, and so the item
        // scrolled into view on popup, as it was.
        if (item != null)
            CurrentFontItem = item;
    }

    private void SetResultColor(Color color, DevExpress.XtraBars.Ribbon.GalleryItem item)
    {
        // The colour popup exists only once a font gallery has been added.
        if (colorPopup != null)
            colorPopup.ResultColor = color;
        // selColor is set whether or not the popup exists, so SelectedColor stays current for the
        // RGB triples sent by the font handlers.
        selColor = color;

        if (item != null)
            CurrentColorItem = item;
    }

    private void ShowFontDialog(string groupName)
    {
        // The dialog gets a clone of the selected font rather than the shared instance.
        using var fontDialog = new XtraFontDialog((Font)SelectedFont.Clone());

        if (fontDialog.ShowDialog() == DialogResult.OK)
        {
            selFont = fontDialog.ResultFont;
            // Keeps the size box in step with the dialog's result. Dialog sizes can be fractional,
            // while SetFont later converts the box value to an integer.
            beiFontSize.EditValue = fontDialog.ResultFont.Size;

            // Each style flag is sent as its keyword or as an empty string, so the payload always
            // has seven elements in a fixed order: family, size, RGB, bold, italic, strikeout,
            // underline.
            string fontBold = selFont.Bold ? "bold" : "";
            string fontItalic = selFont.Italic ? "italic" : "";
            string fontStrikeout = selFont.Strikeout ? "strikeout" : "";
            string fontUnderline = selFont.Underline ? "underline" : "";

            ValueChanged(groupName, new object[] { selFont.FontFamily.Name, selFont.Size,
                                    new int[] { SelectedColor.R, SelectedColor.G, SelectedColor.B },
                                    fontBold, fontItalic, fontStrikeout, fontUnderline });
        }
    }
    #endregion

    #region "Events"

    private void beiFontSize_EditValueChanged(object sender, EventArgs e)
    {
        // The BarEditItem's Tag holds the identifier the host expects for size changes; the new
        // size is sent as a double.
        string fontSizeTag = (string)((BarEditItem)sender).Tag;

        ValueChanged(fontSizeTag, Convert.ToDouble(beiFontSize.EditValue));
    }

    private void gddFont_Gallery_CustomDrawItemText(object sender, GalleryItemCustomDrawEventArgs e)
    {
        // Custom-draws the font gallery item: the description is drawn normally, and the caption
        // is drawn in the item's own Font taken from Tag[1], so each entry previews its typeface.
        GalleryItemViewInfo cii = e.ItemInfo as GalleryItemViewInfo;
        cii.PaintAppearance.ItemDescriptionAppearance.Normal.DrawString(e.Cache, e.Item.Description, cii.DescriptionBounds);
        DevExpress.Utils.AppearanceObject buttonAppearance = cii.PaintAppearance.ItemCaptionAppearance.Normal.Clone() as DevExpress.Utils.AppearanceObject;
        buttonAppearance.Font = (System.Drawing.Font)((object[])e.Item.Tag)[1];

        // Any exception from drawing the caption is swallowed, so one unusable font cannot stop
        // the gallery from painting. The item is still marked handled.
        try
        {
            e.Cache.Graphics.DrawString(e.Item.Caption, buttonAppearance.Font,
                                        buttonAppearance.GetForeBrush(e.Cache), cii.CaptionBounds);
        }
        catch
        {
        }

        // Marks the item as drawn here, so the gallery skips its default text drawing.
        e.Handled = true;
    }

    private void gddFont_Gallery_ItemClick(object sender, GalleryItemClickEventArgs e)
    {
        // The caption is the font family name. SetFont has to run first, because the payload below
        // reads the new selFont.
        SetFont(e.Item.Caption, e.Item);

        object[] tag = (object[])e.Item.Tag;

        ValueChanged((string)tag[0], new object[] { selFont.FontFamily.Name, selFont.Size,
                                     new int[] { SelectedColor.R, SelectedColor.G, SelectedColor.B } });
    }

    private void gddFont_Popup(object sender, EventArgs e)
    {
        // Scrolls the last chosen font into view. The size box is synced only once a font has been
        // chosen; before that it keeps its current value.
        MakeFontVisible(CurrentFontItem);

        if (selFont == null)
            return;

        beiFontSize.EditValue = selFont.Size;
    }

    private void gddFontColor_Gallery_CustomDrawItemImage(object sender, GalleryItemCustomDrawEventArgs e)
    {
        using Brush brush = new SolidBrush((System.Drawing.Color)((object[])e.Item.Tag)[1]);
        // Colour items show only a swatch filled with Tag[1] across the whole item bounds.
        e.Cache.FillRectangle(brush, e.Bounds);
        e.Handled = true;
    }

    private void gddFontColor_Gallery_ItemClick(object sender, GalleryItemClickEventArgs e)
    {
        // Updates the colour popup and selColor. The host gets the colour as a three-element int
        // array, red, green, blue; for example Color.Red is sent as {255, 0, 0}.
        SetResultColor((Color)((object[])e.Item.Tag)[1], e.Item);

        object[] tag = (object[])e.Item.Tag;
        var iSelColor = (Color)tag[1];

        ValueChanged((string)tag[0], new int[] { iSelColor.R, iSelColor.G, iSelColor.B });
    }

    private void gddFontColor_Popup(object sender, EventArgs e)
    {
        MakeColorVisible(CurrentColorItem);
    }

    private void fontGroup_CaptionButtonClick(object sender, RibbonPageGroupEventArgs e)
    {
        var group = (RibbonPageGroup)sender;
        // The group's Name, not its caption, is passed through as the identifier for the dialog's
        // result.
        ShowFontDialog(group.Name);
    }

    private void rgbiFont_Gallery_ItemClick(object sender, GalleryItemClickEventArgs e)
    {
        // Same as the drop-down font gallery, but the payload carries only family and size, with
        // no colour.
        SetFont(e.Item.Caption, e.Item);

        object[] tag = (object[])e.Item.Tag;

        ValueChanged((string)tag[0], new object[] { selFont.FontFamily.Name, selFont.Size });
    }

    private void iFontColor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // Takes the colour last chosen in the colour popup, which exists only after a font gallery
        // has been added.
        selColor = colorPopup.ResultColor;
    }

    public void AddPage(string pageTitle)
    {
        LicenseGuard.Ensure();
        // The page Name is the normalised title; later lookups and all child item names are built
        // from it.
        pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
        page = new RibbonPage();
        page.Name = Extensions.NormalizeName(pageTitle);
        page.Text = pageTitle;
        ribbonControl1.Pages.Add(page);
        ribbonControl1.Refresh();
    }

    private void page_PageVisibleChanged()
    {
        MessageBox.Show("PageVisibleChanged");
    }

    /// <summary>
    /// Fails with an exception when the page is missing. The other Add methods here skip silently
    /// in that case.
    /// </summary>
    public void AddPageGroup(string pageTitle, string pageGroupTitle, bool dialogLauncher = false)
    {
        LicenseGuard.Ensure();
        pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
        pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
        page = GetPageByName(pageTitle);

        if (page != null)
        {
            group = new RibbonPageGroup();
            // Group names are prefixed with the page name, so groups with the same title on
            // different pages stay distinct.
            group.Name = page.Name + "_" + Extensions.NormalizeName(pageGroupTitle);
            group.Text = pageGroupTitle;
            group.AllowTextClipping = false;
            // dialogLauncher shows the caption button; its clicks go to Group_CaptionButtonClick.
            group.ShowCaptionButton = dialogLauncher;
            group.CaptionButtonClick += Group_CaptionButtonClick;
            page.Groups.Add(group);
            ribbonControl1.Refresh();
        }
        else
        {
            throw new Exception("Page <" + pageTitle + "> not found!");
        }
    }

    public void AddPageGroup(string pageTitle, string pageGroupTitle, bool dialogLauncher, int padNbBlanks)
    {
        LicenseGuard.Ensure();
        pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
        pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
        page = GetPageByName(pageTitle);

        if (page != null)
        {
            group = new RibbonPageGroup();
            group.Name = page.Name + "_" + Extensions.NormalizeName(pageGroupTitle);

            // Padding is split evenly on both sides, so only even counts are accepted. For
            // example, 4 gives two blanks before and two after the title.
            if (padNbBlanks % 2 != 0)
                throw new Exception("The 4th argument must be an even integer");

            int t = Convert.ToInt32(Convert.ToDouble(padNbBlanks) / 2);
            string blanks = new string(' ', t);
            group.Text = blanks + pageGroupTitle + blanks;
            group.AllowTextClipping = false;
            group.ShowCaptionButton = dialogLauncher;
            group.CaptionButtonClick += Group_CaptionButtonClick;
            page.Groups.Add(group);
            ribbonControl1.Refresh();
        }
        else
        {
            throw new Exception("Page <" + pageTitle + "> not found!");
        }
    }

    private void Group_CaptionButtonClick(object sender, RibbonPageGroupEventArgs e)
    {
        // A dialog-launcher click is reported to the host as a button click named after the group.
        ButtonItemClick(Extensions.ANSI2AV(e.PageGroup.Name, CalledFromAPL));
    }

    public void AddQuickAccessToolbar(string[] buttonTitles, string[] imageFiles, string[] tooltips)
    {
        LicenseGuard.Ensure();
        // tooltips and imageFiles are indexed in parallel with buttonTitles, one entry per button.
        for (int i = 0; i < buttonTitles.Length; i++)
        {
            button = new BarButtonItem();
            // The "QAT_" prefix separates toolbar buttons from ribbon items built from page and
            // group names.
            button.Name = "QAT_" + Extensions.NormalizeName(Extensions.AV2ANSI(buttonTitles[i], CalledFromAPL));
            button.Caption = Extensions.AV2ANSI(buttonTitles[i], CalledFromAPL);

            // An empty tooltip leaves the button with no hint.
            if (tooltips[i] != "")
                button.Hint = Extensions.AV2ANSI(tooltips[i], CalledFromAPL);
            
            button.ItemClick += button_ItemClick;

            if (imageFiles[i].Trim().Length > 0)
            {
                Image img = GetImage(imageFiles[i]);

                // Image height chooses the glyph slot: anything taller than 16 pixels (say 32)
                // becomes LargeGlyph, and 16 or less becomes the small Glyph. The same rule is
                // used for every image in this file.
                if (img.Height > 16)
                    button.LargeGlyph = img;
                else
                    button.Glyph = img;
            }

            // The button is added both to the toolbar's links and to the ribbon's Items
            // collection.
            ribbonControl1.Toolbar.ItemLinks.Add(button);
            ribbonControl1.Items.Add(button);
        }
    }

    public void AddSkinGallery(string pageTitle, string pageGroupTitle, string galleryTitle)
    {
        LicenseGuard.Ensure();
        pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
        pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
        galleryTitle = Extensions.AV2ANSI(galleryTitle, CalledFromAPL);
        page = GetPageByName(pageTitle);

        if (page != null)
        {
            group = GetPageGroupByName(page, pageGroupTitle);

            if (group != null)
            {
                rgbiSkins = new RibbonGalleryBarItem();
                rgbiSkins.Caption = "Skins";
                rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseFont = true;
                rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseTextOptions = true;
                rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Hovered.TextOptions.HAlignment = HorzAlignment.Center;
                rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseFont = true;
                rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseTextOptions = true;
                rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.HAlignment = HorzAlignment.Center;
                rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseFont = true;
                rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseTextOptions = true;
                rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Pressed.TextOptions.HAlignment = HorzAlignment.Center;
                // galleryTitle is used only in the item name; the caption is always "Skins".
                rgbiSkins.Name = group.Name + "_" + Extensions.NormalizeName(galleryTitle);
                ribbonControl1.Items.Add(rgbiSkins);
                group.ItemLinks.Add(rgbiSkins);
                // SkinHelper fills the gallery with the available skins after it is linked into
                // the group.
                SkinHelper.InitSkinGallery(rgbiSkins, true);
            }
        }
    }

    public void AddSplitButton(string pageTitle, string pageGroupTitle, string buttonTitle,
                               string imageFile, string tooltip, string[] buttonTitles,
                               string[] imageFiles)
    {
        LicenseGuard.Ensure();
        pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
        pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
        buttonTitle = Extensions.AV2ANSI(buttonTitle, CalledFromAPL);
        tooltip = Extensions.AV2ANSI(tooltip, CalledFromAPL);
        page = GetPageByName(pageTitle);

        if (page != null)
        {
            group = GetPageGroupByName(page, pageGroupTitle);

            if (group != null)
            {
                // A new popup menu becomes the drop-down for the split button built below. pmenu
                // is the shared field, which AddSplitButtonOption also reuses.
                pmenu = new PopupMenu(components);
                pmenu.Ribbon = ribbonControl1;
                Image img;
                bool beginGroup = false;

                // A "-" entry creates no item but makes the next real item start a new group with
                // a separator. Several "-" entries in a row act as one, and a trailing one has no
                // effect.
                for (int i = 0; i < buttonTitles.Length; i++)
                {
                    if (buttonTitles[i].Trim() != "-")
                    {
                        button = new BarButtonItem();
                        // Sub-item names chain group, button title and item title, for example
                        // Page_Group_Save_SaveAs when the normalised titles are Save and SaveAs.
                        button.Name = group.Name + "_" + Extensions.NormalizeName(buttonTitle) + "_" + Extensions.NormalizeName(Extensions.AV2ANSI(buttonTitles[i], CalledFromAPL));
                        button.Caption = Extensions.AV2ANSI(buttonTitles[i], CalledFromAPL);
                        button.ItemClick += button_ItemClick;

                        if (imageFiles[i].Trim().Length > 0)
                        {
                            img = GetImage(imageFiles[i]);

                            if (img.Height > 16)
                                button.LargeGlyph = img;
                            else
                                button.Glyph = img;
                        }

                        ribbonControl1.Items.Add(button);
                        pmenu.ItemLinks.Add(button, beginGroup);
                        beginGroup = false;
                    }
                    else
                    {
                        beginGroup = true;
                    }
                }

                // The main button is created after its menu so the menu can be attached at once.
                // Its click also goes to button_ItemClick.
                button = new BarButtonItem();
                button.Name = group.Name + "_" + Extensions.NormalizeName(buttonTitle);
                button.Caption = buttonTitle;

                if (tooltip != "")
                    button.Hint = tooltip;

                button.DropDownControl = pmenu;
                button.ButtonStyle = BarButtonStyle.DropDown;
                button.ItemClick += button_ItemClick;

                if (imageFile.Trim().Length > 0)
                {
                    img = GetImage(imageFile);

                    if (img.Height > 16)
                        button.LargeGlyph = img;
                    else
                        button.Glyph = img;
                }

                ribbonControl1.Items.Add(button);
                group.ItemLinks.Add(button);
            }
        }
    }

    public void AddSplitButtonOption(string pageTitle, string pageGroupTitle, string buttonTitle, string optionTitle,
                                     string imageFile)
    {
        LicenseGuard.Ensure();
        pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
        pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
        optionTitle = Extensions.AV2ANSI(optionTitle, CalledFromAPL);
        buttonTitle = Extensions.AV2ANSI(buttonTitle, CalledFromAPL);
        page = GetPageByName(pageTitle);

        if (page != null)
        {
            group = GetPageGroupByName(page, pageGroupTitle);

            if (group != null)
            {
                button = GetButtonByName(page, group, buttonTitle);

                if (button != null)
                {
                    // The button's existing drop-down is cast to PopupMenu and extended. The new
                    // option's name is the button's name plus the normalised option title.
                    pmenu = (PopupMenu)button.DropDownControl;
                    option = new BarButtonItem();
                    option.Name = button.Name + "_" + Extensions.NormalizeName(optionTitle);
                    option.Caption = optionTitle;
                    option.ItemClick += button_ItemClick;

                    if (imageFile.Trim().Length > 0)
                    {
                        Image img = GetImage(imageFile);

                        if (img.Height > 16)
                            option.LargeGlyph = img;
                        else
                            option.Glyph = img;
                    }

                    ribbonControl1.Items.Add(option);
                    pmenu.ItemLinks.Add(option);
                    button.DropDownControl = pmenu;
                }
            }
        }
    }

    public void AddTextEdit(string pageTitle, string pageGroupTitle, string textBoxTitle,
                            string imageFile, int width, object tooltip)
    {
        LicenseGuard.Ensure();
        // caption keeps the title as passed in, before AV2ANSI conversion. GetText and
        // RemoveComboBox match on this raw value.
        string caption = textBoxTitle;
        pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
        pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
        textBoxTitle = Extensions.AV2ANSI(textBoxTitle, CalledFromAPL);
        page = GetPageByName(pageTitle);

        if (page != null)
        {
            group = GetPageGroupByName(page, pageGroupTitle);

            if (group != null)
            {
                repTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
                repTextEdit.AutoHeight = false;
                // The Tag built from page text, group text and the title without spaces is the
                // identifier sent with every Leave, Validating and ValueChanged report from this
                // box.
                repTextEdit.Tag = page.Text + "_" + group.Text + "_" + textBoxTitle.Replace(" ", "");
                repTextEdit.EditValueChanged += repTextEdit_EditValueChanged;
                repTextEdit.Leave += repTextEdit_Leave;
                repTextEdit.Validating += repTextEdit_Validating;
                barEditItem = new BarEditItem();
                barEditItem.Caption = caption;
                barEditItem.Edit = repTextEdit;
                barEditItem.EditWidth = width;

                if (imageFile.Trim().Length > 0)
                {
                    Image img = GetImage(imageFile);

                    if (img.Height > 16)
                        barEditItem.LargeGlyph = img;
                    else
                        barEditItem.Glyph = img;
                }

                // Clears any earlier tip. A string tooltip becomes a two-line tip with an empty
                // second line, a string[] is used as given, and any other value leaves no tip.
                barEditItem.ResetSuperTip();
                
                if (tooltip is string && (string)tooltip != "")
                {
                    barEditItem.SuperTip = CreateSuperToolTip(new string[] { Extensions.AV2ANSI((string)tooltip, CalledFromAPL), "" });
                }
                else if (tooltip is string[])
                {
                    barEditItem.SuperTip = CreateSuperToolTip((string[])tooltip);
                }

                // The repository item is registered with the ribbon as well as being assigned to
                // the edit item.
                ribbonControl1.RepositoryItems.Add(repTextEdit);
                ribbonControl1.Items.Add(barEditItem);
                group.ItemLinks.Add(barEditItem);
            }
        }
    }

    void repTextEdit_Leave(object sender, EventArgs e)
    {
        TextEdit textEdit = sender as TextEdit;
        // The host tells boxes apart only by the Tag string set in AddTextEdit.
        string repTextEditTag = (string)textEdit.Properties.Tag;
        Leave(repTextEditTag, textEdit.EditValue);
    }

    void repTextEdit_Validating(object sender, CancelEventArgs e)
    {
        TextEdit textEdit = sender as TextEdit;
        string repTextEditTag = (string)textEdit.Properties.Tag;
        Validating(repTextEditTag, textEdit.EditValue);
    }

    void repTextEdit_EditValueChanged(object sender, EventArgs e)
    {
        TextEdit textEdit = sender as TextEdit;
        string repTextEditTag = (string)textEdit.Properties.Tag;
        ValueChanged(repTextEditTag, textEdit.EditValue);
    }

    public void EnableButton(string pageTitle, string pageGroupTitle, string buttonTitle, bool enabled)
    {
        LicenseGuard.Ensure();
        button = GetButtonByName(pageTitle, pageGroupTitle, buttonTitle);

        if (button != null)
            button.Enabled = enabled;
    }

    public void EnableGroupButton(string pageTitle, string pageGroupTitle, string buttonGroupTitle,
                                  string buttonTitle, bool enabled)
    {
        LicenseGuard.Ensure();
        button = GetGroupButtonByName(pageTitle, pageGroupTitle, buttonGroupTitle, buttonTitle);

        if (button != null)
            button.Enabled = enabled;
    }

    public void EnableQATButton(string buttonTitle, bool enabled)
    {
        LicenseGuard.Ensure();
        var button = GetQATButtonByName(buttonTitle);
        button.Enabled = enabled;
    }

    public string GetText(string pageTitle, string pageGroupTitle, string textBoxTitle)
    {
        LicenseGuard.Ensure();
        string caption = textBoxTitle;
        pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
        pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
        textBoxTitle = Extensions.AV2ANSI(textBoxTitle, CalledFromAPL);
        page = GetPageByName(pageTitle);

        if (page != null)
        {
            group = GetPageGroupByName(page, pageGroupTitle);

            if (group != null)
            {
                // Only BarEditItem links are checked, and the first whose caption equals the raw
                // title wins. When nothing matches, the result is an empty string rather than
                // null.
                foreach (object obj in group.ItemLinks)
                {
                    if (obj is BarEditItemLink)
                    {
                        BarEditItem barEditItem = ((BarEditItemLink)obj).Item;

                        if (barEditItem.Caption == caption)
                            return Convert.ToString(barEditItem.EditValue);
                    }
                }
            }
        }

        return "";
    }

    public void PerformClick(string pageTitle, string pageGroupTitle, string buttonTitle)
    {
        LicenseGuard.Ensure();
        button = GetButtonByName(pageTitle, pageGroupTitle, buttonTitle);

        if (button != null)
        {
            string buttonName = button.Name;
            string buttonCaption = button.Caption;
            // Cuts the name at its last underscore and appends the caption. For example, a name
            // P_G_BtnOne with caption "Btn One" is reported as P_G_Btn One.
            buttonName = buttonName.Substring(0, buttonName.LastIndexOf("_"));
            buttonName = buttonName + "_" + buttonCaption;

            ButtonItemClick(Extensions.ANSI2AV(buttonName, CalledFromAPL));
        }
    }

    public override void Refresh()
    {
        base.Refresh();
    }

    public void RemoveButton(string pageTitle, string pageGroupTitle, string buttonTitle)
    {
        LicenseGuard.Ensure();
        button = GetButtonByName(pageTitle, pageGroupTitle, buttonTitle);

        if (button != null)
        {
            // Only the link in the group is removed; ribbonControl1.Items is not touched here.
            RibbonPageGroup group = GetPageGroupByName(pageTitle, pageGroupTitle);

            if (group != null)
                group.ItemLinks.Remove(button);
        }
    }

    public void RemoveButtonGroup(string pageTitle, string pageGroupTitle, string buttonGroupTitle)
    {
        LicenseGuard.Ensure();
        RibbonPage page = GetPageByName(pageTitle);

        if (page != null)
        {
            RibbonPageGroup group = GetPageGroupByName(page, pageGroupTitle);

            if (group != null)
            {
                // Looks up by page and group objects rather than titles, and removes the button
                // group's link from the group.
                buttonGroup = GetButtonGroupByName(page, group, buttonGroupTitle);

                if (buttonGroup != null)
                    group.ItemLinks.Remove(buttonGroup);
            }
        }
    }

    public void RemoveComboBox(string pageTitle, string pageGroupTitle, string comboBoxTitle)
    {
        LicenseGuard.Ensure();
        string caption = comboBoxTitle;
        pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
        pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
        comboBoxTitle = Extensions.AV2ANSI(comboBoxTitle, CalledFromAPL);
        page = GetPageByName(pageTitle);

        if (page != null)
        {
            group = GetPageGroupByName(page, pageGroupTitle);

            if (group != null)
            {
                foreach (object obj in group.ItemLinks)
                {
                    // Matches on the title as passed in, before AV2ANSI conversion, and removes
                    // only the first matching edit item.
                    if ((obj is BarEditItemLink) && (((BarEditItemLink)obj).Item).Caption == caption)
                    {
                        group.ItemLinks.Remove((BarEditItemLink)obj);
                        // Stopping right after Remove avoids going on with an enumeration whose
                        // collection has just changed.
                        break;
                    }
                }
            }
        }
    }
    #endregion
}
