/*
 * Tests the ribbon control itself. This covers embedding it in a host window by handle, placing
 * and colouring it, and forwarding focus events from children. It also covers building pages,
 * groups, buttons, button groups, split buttons and the quick access toolbar, then raising click
 * and collapse events and painting the backstage tab. The assembly attribute turns off parallel
 * runs for all test classes, because they share process-wide state such as open forms, static
 * localizers, the current skin and the registry. Helpers.Home supplies the starting ribbon with
 * page Home and group Clipboard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WELROFEN.RibbonDXNet.Tests
{
    public class RibbonTests
    {
        [Fact]
        public void EmbedInMoveWhereAndDestroyPlaceTheControl()
        {
            using Form form = new Form { Width = 900, Height = 400 };
            RibbonDXNet rib = new RibbonDXNet();
            IRibbonDXNet host = rib;
            // Before EmbedIn the control reports no window handle, which shows as 0.
            Assert.Equal(0, host.Handle);

            host.EmbedIn(form.Handle.ToInt32(), 10, 20, 150, 800);
            Assert.NotEqual(0, host.Handle);
            Assert.True(host.Visible);
            // Where gives back the four numbers in the order EmbedIn took them.
            Assert.Equal(new[] { 10, 20, 150, 800 }, (int[])host.Where);

            host.Move(5, 6, 120, 700);
            Assert.Equal(new[] { 5, 6, 120, 700 }, (int[])host.Where);
            // Assigning only two numbers changes the first two and keeps the rest, so 1,2 over
            // 5,6,120,700 gives 1,2,120,700.
            host.Where = new[] { 1, 2 };
            Assert.Equal(new[] { 1, 2, 120, 700 }, (int[])host.Where);
            // An object array of boxed ints is read the same way as an int array.
            host.Where = new object[] { 3, 4, 100, 600 };
            Assert.Equal(new[] { 3, 4, 100, 600 }, (int[])host.Where);

            host.Enabled = false;
            Assert.False(host.Enabled);
            host.Destroy();
            Assert.True(rib.IsDisposed);

            // The host destroying its window disposes the control embedded in it.
            RibbonDXNet embedded = new RibbonDXNet();
            Form other = new Form();
            ((IRibbonDXNet)embedded).EmbedIn(other.Handle.ToInt32(), 0, 0, 150, 800);
            other.Dispose();
            // DoEvents lets the host's destroy messages be processed before the control is
            // checked.
            Application.DoEvents();
            Assert.True(embedded.IsDisposed);
        }

        [Fact]
        public void BackColorAndForeColorTakeANumberOrAnRgbVectorAndIgnoreAString()
        {
            RibbonDXNet rib = new RibbonDXNet();
            rib.BackColor = new[] { 10, 20, 30 };
            Assert.Equal(new[] { 10, 20, 30 }, (int[])rib.BackColor);
            // A single number sets red only, so 128 gives 128,0,0.
            rib.BackColor = 128;
            Assert.Equal(new[] { 128, 0, 0 }, (int[])rib.BackColor);
            // A string leaves the colour as it was.
            rib.BackColor = "red";
            Assert.Equal(new[] { 128, 0, 0 }, (int[])rib.BackColor);
            rib.ForeColor = new object[] { 1, 2, 3 };
            Assert.Equal(new[] { 1, 2, 3 }, (int[])rib.ForeColor);
        }

        class Child : TextBox
        {
            /// <summary>
            /// OnLostFocus is protected, so this subclass exposes it to raise the child's loss of
            /// focus directly.
            /// </summary>
            public void LoseFocus() => OnLostFocus(EventArgs.Empty);
        }

        [Fact]
        public void LeavingAChildRaisesLeaveAndValidatingOnTheControl()
        {
            RibbonDXNet rib = new RibbonDXNet();
            Panel panel = new Panel();
            rib.Controls.Add(panel);
            Child child = new Child();
            panel.Controls.Add(child);
            List<string> seen = new List<string>();
            ((Control)rib).Leave += (s, e) => seen.Add("Leave");
            ((Control)rib).Validating += (s, e) => seen.Add("Validating");

            // The child sits two levels down, inside a panel, and still makes the control raise
            // Leave and then Validating on itself.
            child.LoseFocus();
            Assert.Equal(new[] { "Leave", "Validating" }, seen);
        }

        [Fact]
        public void PagesAndGroupsAreAddedSelectedShownAndRemoved()
        {
            RibbonDXNet rib = Helpers.Home();
            rib.AddPage("Insert");
            // The padding of 6 is split evenly, so Font is shown with three spaces on each side.
            // The group's name still uses the bare text.
            rib.AddPageGroup("Home", "Font", false, 6);
            RibbonPage home = rib.GetPageByName("Home");
            Assert.Equal(new[] { "Clipboard", "   Font   " }, home.Groups.Cast<RibbonPageGroup>().Select(g => g.Text));
            Assert.Equal("Home_Font", rib.Group("Home", "Font").Name);

            rib.SelectedPage = "Insert";
            Assert.Equal("Insert", rib.SelectedPage);
            rib.ShowPage("Insert", false);
            Assert.False(rib.GetPageByName("Insert").Visible);
            // The group is found although the caption is given in lower case.
            rib.ShowPageGroup("Home", "clipboard", false);
            Assert.False(rib.Group("Home", "Clipboard").Visible);

            rib.RemovePageGroup("Home", "Clipboard");
            Assert.Single(home.Groups);
            rib.RemovePage("Insert");
            Assert.Null(rib.GetPageByName("Insert"));
            rib.Refresh();
        }

        [Fact]
        public void AddPageGroupRejectsAnOddPaddingAndAnUnknownPage()
        {
            RibbonDXNet rib = Helpers.Home();
            // An odd padding throws a plain Exception and adds no group.
            Exception odd = Assert.Throws<Exception>(() => rib.AddPageGroup("Home", "Font", false, 5));
            Assert.Equal("The 4th argument must be an even integer", odd.Message);
            Assert.Single(rib.GetPageByName("Home").Groups);
            Exception unknown = Assert.Throws<Exception>(() => rib.AddPageGroup("Nowhere", "Font"));
            Assert.Equal("Page <Nowhere> not found!", unknown.Message);
            // The item-adding calls skip an unknown page or group silently.
            rib.AddButton("Nowhere", "Clipboard", "Paste", "", "");
            rib.AddButton("Home", "Nothing", "Paste", "", "");
            Assert.Equal(0, rib.Group("Home", "Clipboard").ItemLinks.Count);
        }

        [Fact]
        public void ButtonsAndButtonGroupsAreAddedEnabledShownAndRemoved()
        {
            RibbonDXNet rib = Helpers.Home();
            rib.AddButton("Home", "Clipboard", "Paste", "Placeholder32.png", "Paste it");
            // The caption's shortcut part is dropped, so the button is found as Cut. A 16-pixel
            // image fills Glyph, while a 32-pixel one fills LargeGlyph and leaves Glyph null.
            rib.AddButtonWithStyle("Home", "Clipboard", "Cut (Ctrl+X)", "Placeholder16.png", "", "SmallWithText");
            rib.AddBarButtonGroup("Home", "Clipboard", "Size", "", "right");
            // The extra argument puts Larger inside the button group Size, and Bigger becomes its
            // hint.
            rib.AddButton("Home", "Clipboard", "Size", "Larger", "", "Bigger");

            BarButtonItem paste = rib.Item<BarButtonItem>("Home", "Clipboard", "Paste");
            Assert.Equal("Home_Clipboard_Paste", paste.Name);
            Assert.Equal(32, paste.LargeGlyph.Height);
            Assert.Null(paste.Glyph);
            Assert.Equal("Paste it", paste.SuperTip.Content.Title.Text);
            BarButtonItem cut = rib.Item<BarButtonItem>("Home", "Clipboard", "Cut");
            Assert.Equal(16, cut.Glyph.Height);
            Assert.Equal(RibbonItemStyles.SmallWithText, cut.RibbonStyle);
            BarButtonGroup size = rib.Item<BarButtonGroup>("Home", "Clipboard", "Size");
            Assert.Equal(BarItemLinkAlignment.Right, size.Alignment);
            BarItemLink larger = size.ItemLinks[0];
            // A nested button's name adds its own caption after the group's name.
            Assert.Equal("Home_Clipboard_Size_Larger", larger.Item.Name);
            Assert.Equal("Bigger", larger.Item.Hint);

            // The button is found although the caption is given in lower case.
            rib.EnableButton("Home", "Clipboard", "paste", false);
            rib.EnableGroupButton("Home", "Clipboard", "Size", "Larger", false);
            Assert.False(paste.Enabled);
            Assert.False(larger.Item.Enabled);
            Assert.True(cut.Enabled);
            rib.EnableButton("Home", "Clipboard", "Paste", true);
            Assert.True(paste.Enabled);

            rib.ShowButton("Home", "Clipboard", "Paste", false);
            rib.ShowGroupButton("Home", "Clipboard", "Size", "Larger", false);
            Assert.Equal(BarItemVisibility.Never, paste.Visibility);
            // A button inside a group is hidden through its link's Visible flag, while a top-level
            // button is hidden by setting Visibility to Never.
            Assert.False(larger.Visible);
            Assert.Equal(BarItemVisibility.Always, cut.Visibility);
            rib.ShowButtonGroup("Home", "Clipboard", "Size", false);
            Assert.Equal(BarItemVisibility.Never, size.Visibility);

            rib.RemoveGroupButton("Home", "Clipboard", "Size", "Larger");
            Assert.Equal(0, size.ItemLinks.Count);
            rib.RemoveButton("Home", "Clipboard", "Paste");
            rib.RemoveButtonGroup("Home", "Clipboard", "Size");
            Assert.Equal(new[] { "Cut" }, rib.Group("Home", "Clipboard").ItemLinks.Cast<BarItemLink>().Select(l => l.Caption));
        }

        [Fact]
        public void AnUnknownImageNameGivesTheBuiltInFallbackImage()
        {
            RibbonDXNet rib = Helpers.Home();
            rib.AddButton("Home", "Clipboard", "Paste", "Missing.png", "");
            Bitmap glyph = (Bitmap)rib.Item<BarButtonItem>("Home", "Clipboard", "Paste").Glyph;
            Assert.Equal(16, glyph.Height);
            // The placeholder images are blank; the fallback image is not.
            Assert.Contains(Enumerable.Range(0, 16), x => glyph.GetPixel(x, 8).A > 0);
        }

        [Fact]
        public void ASuperTooltipVectorIsSortedIntoTitleContentsAndFooter()
        {
            RibbonDXNet rib = Helpers.Home();
            // The vector is sorted into parts. The first text is the title, and the second text is
            // the contents. An image before the contents text joins the contents, while an image
            // after it goes to the footer. A text after the contents becomes the footer and turns
            // on the separator. So Save gets a contents image and a footer text, and Load gets
            // only a footer image.
            rib.AddButton("Home", "Clipboard", "Save", "", new[] { "Save", "Placeholder16.png", "Writes the file", "Ctrl+S" });
            rib.AddButton("Home", "Clipboard", "Load", "", new[] { "Load", "Reads a file", "Placeholder32.png" });
            var save = rib.Item<BarButtonItem>("Home", "Clipboard", "Save").SuperTip.Content;
            Assert.Equal("Save", save.Title.Text);
            Assert.NotNull(save.Contents.Image);
            Assert.Equal("Writes the file", save.Contents.Text);
            Assert.Equal("Ctrl+S", save.Footer.Text);
            Assert.True(save.ShowFooterSeparator);
            var load = rib.Item<BarButtonItem>("Home", "Clipboard", "Load").SuperTip.Content;
            Assert.Equal("Reads a file", load.Contents.Text);
            Assert.Null(load.Contents.Image);
            Assert.Equal(32, load.Footer.Image.Height);
        }

        [Fact]
        public void SplitButtonOptionsAreAddedGroupedShownAndRemoved()
        {
            RibbonDXNet rib = Helpers.Home();
            // Dashes add no items: each run of them makes the next option begin a group. So four
            // entries give two links, and only the second begins a group.
            rib.AddSplitButton("Home", "Clipboard", "Paste", "", "Paste it", new[] { "Paste", "-", "-", "Paste Special" }, new[] { "", "", "", "Placeholder16.png" });
            BarButtonItem paste = rib.Item<BarButtonItem>("Home", "Clipboard", "Paste");
            Assert.Equal(BarButtonStyle.DropDown, paste.ButtonStyle);
            PopupMenu menu = (PopupMenu)paste.DropDownControl;
            Assert.Equal(new[] { false, true }, menu.ItemLinks.Cast<BarItemLink>().Select(l => l.BeginGroup));

            rib.AddSplitButtonOption("Home", "Clipboard", "Paste", "Keep Text", "");
            // An option's name keeps the space in its caption.
            Assert.Equal("Home_Clipboard_Paste_Keep Text", menu.ItemLinks[2].Item.Name);
            rib.ShowSplitButtonOption("Home", "Clipboard", "Paste", "Keep Text", false);
            Assert.Equal(new[] { true, true, false }, menu.ItemLinks.Cast<BarItemLink>().Select(l => l.Visible));
            rib.RemoveSplitButtonOption("Home", "Clipboard", "Paste", "Paste Special");
            Assert.Equal(new[] { "Paste", "Keep Text" }, menu.ItemLinks.Cast<BarItemLink>().Select(l => l.Caption));
            rib.ShowSplitButton("Home", "Clipboard", "Paste", false);
            Assert.Equal(BarItemVisibility.Never, paste.Visibility);
        }

        [Fact]
        public void QuickAccessToolbarButtonsAreAddedAndEnabled()
        {
            RibbonDXNet rib = new RibbonDXNet();
            rib.AddQuickAccessToolbar(new[] { "Save", "Undo" }, new[] { "Placeholder16.png", "" }, new[] { "Save it", "" });
            BarItemLinkCollection links = rib.Ribbon().Toolbar.ItemLinks;
            // Quick access toolbar items are named QAT_ followed by their caption.
            Assert.Equal(new[] { "QAT_Save", "QAT_Undo" }, links.Cast<BarItemLink>().Select(l => l.Item.Name));
            Assert.Equal("Save it", links[0].Item.Hint);
            rib.EnableQATButton("Undo", false);
            Assert.False(links[1].Item.Enabled);
        }

        [Fact]
        public void ClicksRaiseButtonItemClickWithPageGroupAndCaption()
        {
            RibbonDXNet rib = Helpers.Home();
            List<string> clicks = new List<string>();
            rib.ButtonItemClick += clicks.Add;
            rib.AddButton("Home", "Clipboard", "Paste", "", "");
            rib.AddSplitButton("Home", "Clipboard", "Copy", "", "", new[] { "Copy Text" }, new[] { "" });
            rib.AddQuickAccessToolbar(new[] { "Save" }, new[] { "" }, new[] { "" });

            // Calling PerformClick on the control and clicking the item both raise
            // ButtonItemClick, so Paste is reported twice.
            rib.PerformClick("Home", "Clipboard", "Paste");
            rib.Item<BarButtonItem>("Home", "Clipboard", "Paste").PerformClick();
            ((PopupMenu)rib.Item<BarButtonItem>("Home", "Clipboard", "Copy").DropDownControl).ItemLinks[0].Item.PerformClick();
            rib.Ribbon().Toolbar.ItemLinks[0].Item.PerformClick();
            // The group's caption button reports the group's own name, Home_Clipboard.
            rib.Group("Home", "Clipboard").ClickCaptionButton();
            // An unknown caption raises nothing and does not throw.
            rib.PerformClick("Home", "Clipboard", "Nothing");

            Assert.Equal(new[] { "Home_Clipboard_Paste", "Home_Clipboard_Paste", "Home_Clipboard_Copy_Copy Text", "QAT_Save", "Home_Clipboard" }, clicks);
        }

        [Fact]
        public void TheBackstageTabIsFilledWithItsColour()
        {
            RibbonDXNet rib = new RibbonDXNet();
            rib.AddBackStage("File", new[] { 0, 0, 255 }, 100);
            rib.AddPage("Home");
            rib.AddBackStage("Help", new[] { 255, 0, 0 }, 128);
            // The page's Tag keeps the marker ApplicationMenu, the colour vector and the opacity
            // as they were passed.
            Assert.Equal(new object[] { "ApplicationMenu", new[] { 0, 0, 255 }, 100 }, (object[])rib.GetPageByName("File").Tag);
            RibbonControl ribbon = rib.Ribbon();
            using Bitmap bitmap = new Bitmap(ribbon.Width, ribbon.Height);
            ribbon.DrawToBitmap(bitmap, new Rectangle(Point.Empty, ribbon.Size));

            // With opacity 100 the tab's pixel is exactly blue.
            Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(2, 2).ToArgb());
            int x = 2;
            // The loop walks right along row 2 until the blue ends, which gives the tab's width in
            // x.
            while (bitmap.GetPixel(x, 2).ToArgb() == Color.Blue.ToArgb())
                x++;
            Assert.NotEqual(Color.Blue.ToArgb(), bitmap.GetPixel(x + 2, 2).ToArgb());
            // A caption in white is centred in the tab.
            Assert.Contains(Enumerable.Range(0, x), i => Enumerable.Range(0, 24).Any(y => bitmap.GetPixel(i, y).B > 200 && bitmap.GetPixel(i, y).R > 200));
            // Opacity 128 blends the red over the background.
            int last = Enumerable.Range(0, bitmap.Width).Last(i => bitmap.GetPixel(i, 2).R > 200 && bitmap.GetPixel(i, 2).G < 160);
            Color blend = bitmap.GetPixel(last, 2);
            // A green above 0 shows that the background is mixed into the red.
            Assert.True(blend.G > 0 && blend.R > blend.G, blend.ToString());
        }

        [Fact]
        public void CollapsingExpandingAndClickingTheRibbonRaiseTheirEvents()
        {
            RibbonDXNet rib = new RibbonDXNet();
            // CreateControl gives the ribbon its real size before width and height are read.
            rib.CreateControl();
            RibbonControl ribbon = rib.Ribbon();
            int width = ribbon.Width, height = ribbon.Height;
            List<string> events = new List<string>();
            // Size and previous are each given as height, then width.
            rib.ExpandCollapseChanged += (expanded, size, previous) => events.Add(expanded + " " + string.Join(",", size) + " " + string.Join(",", previous));
            rib.RibbonClick += minimized => events.Add("click " + minimized);

            ribbon.ExpandCollapseItem.PerformClick();
            Assert.True(rib.IsMinimized);
            ribbon.PerformClick();
            ribbon.ExpandCollapseItem.PerformClick();
            Assert.False(rib.IsMinimized);

            // Collapsing reports height 26 at the same width, with the full height as the previous
            // size. A click on the collapsed ribbon reports True, and expanding reverses the pair.
            Assert.Equal(new[] { $"False 26,{width} {height},{width}", "click True", $"True {height},{width} 26,{width}" }, events);
        }
    }
}
