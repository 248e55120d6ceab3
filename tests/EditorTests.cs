/*
 * Drives the ribbon's editor items through the DevExpress editors they create, and checks which
 * events the control raises for each action and in what order. Each test gets a new ribbon from
 * Helpers.Home, with page Home, group Clipboard and an added group Edit. The constructor
 * subscribes to the four value events, so every event becomes one line in events, in the order it
 * fired. A test finds an item through Helpers.Item, activates its editor, acts on it and then
 * compares the recorded lines. Those lines name the item as page, group and caption joined by
 * underscores.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Xunit;

namespace WELROFEN.RibbonDXNet.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test starts with its own ribbon and
        /// an empty event list.
        /// </summary>
        readonly RibbonDXNet rib = Helpers.Home();
        readonly List<string> events = new List<string>();

        /// <summary>
        /// The handlers are attached before any editor exists, yet they still record events from
        /// the items the tests add later. Each line starts with the event's name, so the order of
        /// different events can be compared.
        /// </summary>
        public EditorTests()
        {
            rib.AddPageGroup("Home", "Edit");
            rib.ValueChanged += (name, value) => events.Add("ValueChanged " + name + " " + Show(value));
            rib.Leave += (name, value) => events.Add("Leave " + name + " " + Show(value));
            rib.Validating += (name, value) => events.Add("Validating " + name + " " + Show(value));
            rib.SelectedIndexChanged += (name, index, value) => events.Add("SelectedIndexChanged " + name + " " + index + " " + value);
        }

        /// <summary>
        /// Array values are flattened recursively into brackets, so an RGB vector shows as
        /// [255,0,0] and a font vector that nests its colour shows as [DejaVu Sans,8,[0,0,0]].
        /// Other values go through Convert.ToString, which gives an empty string for null and uses
        /// the current culture.
        /// </summary>
        static string Show(object value) => value is Array a ? "[" + string.Join(",", a.Cast<object>().Select(Show)) + "]" : Convert.ToString(value);

        [Fact]
        public void TypingInATextEditAndLeavingItRaiseValueChangedLeaveAndValidating()
        {
            rib.AddTextEdit("Home", "Edit", "Find Text", "", 100, "Text to find");
            TextEdit editor = (TextEdit)rib.Item<BarEditItem>("Home", "Edit", "Find Text").ActivateEditor();
            // Typing and then leaving the editor gives ValueChanged, then Leave, then Validating,
            // and all three carry the typed text.
            editor.Type("abc");
            editor.LeaveEditor();
            // The item's name drops the space from its caption, so Find Text appears as FindText.
            Assert.Equal(new[] { "ValueChanged Home_Edit_FindText abc", "Leave Home_Edit_FindText abc", "Validating Home_Edit_FindText abc" }, events);

            Assert.Equal("abc", rib.GetText("Home", "Edit", "Find Text"));
            rib.SetText("Home", "Edit", "Find Text", "xyz");
            Assert.Equal("xyz", rib.GetText("Home", "Edit", "Find Text"));
            // Hiding sets Visibility to Never and leaves the item in place; only RemoveTextEdit
            // takes its link out of the group.
            rib.ShowTextEdit("Home", "Edit", "Find Text", false);
            Assert.Equal(BarItemVisibility.Never, rib.Item<BarEditItem>("Home", "Edit", "Find Text").Visibility);
            rib.RemoveTextEdit("Home", "Edit", "Find Text");
            Assert.Null(rib.Group("Home", "Edit").Link("Find Text"));
        }

        [Fact]
        public void GetTextGivesEmptyForAMissingCaptionOrAnEditThatNeverHeldText()
        {
            rib.AddTextEdit("Home", "Edit", "Find", "", 100, "");
            Assert.Equal("", rib.GetText("Home", "Edit", "Find"));
            Assert.Equal("", rib.GetText("Home", "Edit", "Replace"));
            Assert.Equal("", rib.GetText("Home", "Nothing", "Find"));
        }

        [Fact]
        public void PickingInAComboBoxRaisesSelectedIndexChangedWithTheOneBasedIndex()
        {
            // The last argument true makes the combo list-only, as the typed-text check in the
            // next test shows.
            rib.AddComboBox("Home", "Edit", "Zoom", new[] { "50%", "100%", "200%" }, "", 80, "", true);
            BarEditItem item = rib.Item<BarEditItem>("Home", "Edit", "Zoom");
            ComboBoxEdit combo = (ComboBoxEdit)item.ActivateEditor();
            combo.OpenList();
            // Pick takes a zero-based position, but the event reports a one-based index. Pick(2)
            // selects the third entry, 200%, and SelectedIndexChanged carries 3 together with that
            // text.
            combo.Pick(2);
            Assert.Equal(new[] { "SelectedIndexChanged Home_Edit_Zoom 3 200%" }, events);
            Assert.Equal("200%", rib.GetText("Home", "Edit", "Zoom"));

            rib.ShowComboBox("Home", "Edit", "Zoom", false);
            Assert.Equal(BarItemVisibility.Never, item.Visibility);
            rib.RemoveComboBox("Home", "Edit", "Zoom");
            Assert.Null(rib.Group("Home", "Edit").Link("Zoom"));
        }

        [Fact]
        public void OpeningAComboListClearsItsValueSoTheSamePickReportsAgain()
        {
            rib.AddComboBox("Home", "Edit", "Zoom", new[] { "50%", "100%" }, "", 80, "", true);
            ComboBoxEdit combo = (ComboBoxEdit)rib.Item<BarEditItem>("Home", "Edit", "Zoom").ActivateEditor();
            combo.Pick(1);
            // Picking the entry that is already shown leaves the value unchanged, so only one
            // event is recorded.
            combo.Pick(1);
            Assert.Single(events);
            // Opening the list sets EditValue to null without recording an event, and that lets
            // the next identical pick count as a change.
            combo.OpenList();
            Assert.Null(combo.EditValue);
            Assert.Single(events);
            combo.Pick(1);
            Assert.Equal(2, events.Count);
            // A list-only combo takes no typed text; a free one does.
            combo.Type("75%");
            // The list-only combo rejects 75% and still holds 100%, the entry picked before.
            Assert.Equal("100%", combo.EditValue);
            rib.AddComboBox("Home", "Edit", "Size", new[] { "8" }, "", 80, "", false);
            ComboBoxEdit free = (ComboBoxEdit)rib.Item<BarEditItem>("Home", "Edit", "Size").ActivateEditor();
            // The free combo keeps 9 even though its list holds only 8.
            free.Type("9");
            Assert.Equal("9", free.EditValue);
        }

        [Fact]
        public void ACalcEditValueRaisesValueChangedWithTheNumber()
        {
            rib.AddCalcEdit("Home", "Edit", "Unit price", "Placeholder16.png", 80);
            CalcEdit calc = (CalcEdit)rib.Item<BarEditItem>("Home", "Edit", "Unit price").ActivateEditor();
            // The expected 12.5 holds only under a culture that writes a point as the decimal
            // separator, because Show formats the decimal with the current culture.
            calc.EnterValue(12.5m);
            Assert.Equal(new[] { "ValueChanged Home_Edit_Unitprice 12.5" }, events);
        }

        [Fact]
        public void AColourPickRaisesValueChangedOnceAndACancelKeepsTheOldValue()
        {
            rib.AddColorPickEdit("Home", "Edit", "Ink", "", 80);
            BarEditItem item = rib.Item<BarEditItem>("Home", "Edit", "Ink");
            ColorPickEdit picker = (ColorPickEdit)item.ActivateEditor();
            picker.OpenPopup();
            // A colour is reported as an RGB vector, so Red becomes [255,0,0].
            picker.ClosePopup(Color.Red);
            Assert.Equal(new[] { "ValueChanged Home_Edit_Ink [255,0,0]" }, events);

            // The same colour again is reported through the popup's closing.
            picker.OpenPopup();
            picker.ClosePopup(Color.Red);
            Assert.Equal(2, events.Count);

            picker.OpenPopup();
            // Closing with null counts as a cancel: it records no event, and the item keeps Red.
            picker.ClosePopup(null);
            Assert.Equal(2, events.Count);
            Assert.Equal(Color.Red, item.EditValue);
        }

        [Fact]
        public void AColourGalleryClickRaisesValueChangedAndChecksThatItemOnly()
        {
            rib.AddPageGroup("Home", "Colors");
            rib.AddColorGallery("Home", "Colors", "Colors");
            // The link is found under the caption Color although Colors was passed, while the
            // event names below still use Colors. Group 0 holds the web colours, and group 1 holds
            // the system colours.
            RibbonGalleryBarItem gallery = rib.Item<RibbonGalleryBarItem>("Home", "Colors", "Color");
            List<GalleryItem> web = gallery.Gallery.Groups[0].Items;
            GalleryItem orange = web.First(i => i.Caption == "Orange"), navy = web.First(i => i.Caption == "Navy");
            gallery.Gallery.ClickItem(orange);
            Assert.True(orange.Checked);
            // Clicking navy through the drop-down gallery unchecks orange in the inline gallery,
            // so only one item is checked across both.
            gallery.GalleryDropDown.Gallery.ClickItem(navy);
            Assert.False(orange.Checked);
            Assert.True(navy.Checked);
            GalleryItem system = gallery.GalleryDropDown.Gallery.Groups[1].Items.First(i => i.Caption == "Control");
            gallery.GalleryDropDown.Gallery.ClickItem(system);
            // A system colour's RGB depends on the platform, so this expected line is built from
            // KnownColor.Control and not from fixed numbers.
            Color control = Color.FromKnownColor(KnownColor.Control);
            Assert.Equal(new[] { "ValueChanged Home_Colors_Colors [255,165,0]", "ValueChanged Home_Colors_Colors [0,0,128]",
                $"ValueChanged Home_Colors_Colors [{control.R},{control.G},{control.B}]" }, events);
            // The web colour group leaves out Transparent.
            Assert.DoesNotContain(web, i => i.Caption == "Transparent");
        }

        [Fact]
        public void TheFontGalleryReportsFontsSizesColoursAndTheFontDialog()
        {
            // The group is added with its caption button, which the dialog step below clicks.
            rib.AddPageGroup("Home", "Font", true);
            rib.AddFontGallery("Home", "Font", "Fonts");
            RibbonGalleryBarItem gallery = rib.Item<RibbonGalleryBarItem>("Home", "Font", "Font");
            GalleryItem sans = gallery.Gallery.Groups[0].Items.First(i => i.Caption == "DejaVu Sans");
            // The two clicks on DejaVu Sans account for the three lines before 12. These carry the
            // size 8, then the face with that size, then the face with the size and black.
            gallery.Gallery.ClickItem(sans);
            gallery.GalleryDropDown.Gallery.ClickItem(sans);
            rib.beiFontSize.EditValue = 12;
            // The colour list is the first control in the popup container. Selecting Orange sets
            // selColor and records its RGB vector.
            ListBox colours = (ListBox)rib.popupControlContainer1.Controls[0];
            colours.SelectedItem = Color.Orange;
            Assert.Equal(Color.Orange, rib.selColor);

            // ClickCaptionButton opens the font dialog modally and returns only when the dialog
            // closes. The dialog's message loop still handles this timer's ticks, so the timer
            // finds the open dialog and makes the choice.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                XtraFontDialog dialog = Application.OpenForms.OfType<XtraFontDialog>().FirstOrDefault();
                if (dialog == null)
                    return;
                // The timer stops before Choose closes the dialog, so a later tick cannot act on
                // another form.
                timer.Stop();
                dialog.Choose("DejaVu Serif", 14, FontStyle.Bold | FontStyle.Underline);
            };
            timer.Start();
            rib.Group("Home", "Font").ClickCaptionButton();
            timer.Dispose();

            // The dialog's choice is recorded twice. First the size 14 comes under the gallery's
            // name, then the whole font vector comes under the group's name Home_Font. That vector
            // keeps the colour from the colour list and puts the style words in fixed slots,
            // leaving a slot empty when its style is not chosen.
            Assert.Equal(new[]
            {
                "ValueChanged Home_Font_Fonts 8",
                "ValueChanged Home_Font_Fonts [DejaVu Sans,8]",
                "ValueChanged Home_Font_Fonts [DejaVu Sans,8,[0,0,0]]",
                "ValueChanged Home_Font_Fonts 12",
                "ValueChanged Home_Font_Fonts [255,165,0]",
                "ValueChanged Home_Font_Fonts 14",
                "ValueChanged Home_Font [DejaVu Serif,14,[255,165,0],bold,,,underline]",
            }, events);
            // DejaVu Sans stays checked in the gallery even after the dialog chose another face.
            Assert.True(sans.Checked);
        }

        [Fact]
        public void ASymbolFontIsShownInTheDefaultFontAndMarked()
        {
            rib.AddFontGallery("Home", "Clipboard", "Fonts");
            List<GalleryItem> items = rib.Item<RibbonGalleryBarItem>("Home", "Clipboard", "Font").Gallery.Groups[0].Items;
            // OpenSymbol counts as a symbol font, and its description gains the marker.
            GalleryItem symbol = items.First(i => i.Caption == "OpenSymbol");
            Assert.Equal("OpenSymbol (Symbol Font)", symbol.Description);
            // The item's Tag is an object array whose second element is the preview font. For a
            // symbol font that font is in another family, the default font named in the test.
            Assert.NotEqual("OpenSymbol", ((Font)((object[])symbol.Tag)[1]).FontFamily.Name);
            Assert.Equal("DejaVu Sans", items.First(i => i.Caption == "DejaVu Sans").Description);
        }

        [Fact]
        public void ASkinGalleryClickAppliesThatSkin()
        {
            // Skin names come from UserLookAndFeel.SkinNames, and SetSkinStyle is the only way
            // SkinName changes.
            rib.AddSkinGallery("Home", "Clipboard", "Skins");
            RibbonGalleryBarItem gallery = rib.Item<RibbonGalleryBarItem>("Home", "Clipboard", "Skins");
            Assert.Equal("Home_Clipboard_Skins", gallery.Name);
            GalleryItem basic = gallery.Gallery.Groups[0].Items.First(i => i.Caption == "Basic");
            gallery.Gallery.ClickItem(basic);
            // UserLookAndFeel.Default is static, so the Basic skin stays set for the tests that
            // run after this one.
            Assert.Equal("Basic", UserLookAndFeel.Default.SkinName);
        }
    }
}
