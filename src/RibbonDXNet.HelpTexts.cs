/*
 * Fills the control's font colour galleries and supplies the reference text for the ribbon's
 * APL-facing properties and methods. InitColorGallery walks the web and system colour lists of the
 * DevExpress colour list box and adds gallery items to gddFontColor and rgbiFontColor. Both
 * galleries must already hold the groups it indexes, because it creates none. StringToIcon turns a
 * string whose characters stand for bytes into an Icon. Each public method ending in Doc builds
 * one verbatim help string of syntax, arguments, notes and an example, and returns it through the
 * ConvertAPLChars extension. These methods share no state and can be called in any order.
 */
namespace WELROFEN.RibbonDXNet
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraBars;
    using DevExpress.Utils;
    using WELROFEN.RibbonDXNet.Properties;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraBars.Ribbon.ViewInfo;
    using System.Linq;
    using System.Text;
    using DevExpress.XtraEditors;

    public partial class RibbonDXNet : EmbeddableUserControl, IRibbonDXNet, IProvideClassInfo
    {
        #region private void InitColorGallery()

        /// <summary>
        /// Needs gddFontColor to have at least two gallery groups and rgbiFontColor at least one,
        /// since it indexes Groups[0] and Groups[1] directly. Each run appends new items and never
        /// clears the old ones, so calling it twice lists every colour twice.
        /// </summary>
        private void InitColorGallery()
        {
            // BeginUpdate and EndUpdate bracket only gddFontColor, so its additions are batched
            // into one refresh. The items added to rgbiFontColor inside the loop fall outside this
            // bracket.
            gddFontColor.BeginUpdate();
            foreach (Color color in DevExpress.XtraEditors.Popup.ColorListBoxViewInfo.WebColors)
            {
                // Transparent is the only web colour skipped. Every other entry gets one item that
                // is added to both galleries.
                if (color != Color.Transparent)
                {
                    DevExpress.XtraBars.Ribbon.GalleryItem item = new DevExpress.XtraBars.Ribbon.GalleryItem();
                    item.Caption = color.Name;
                    // The Tag is a two-element object array: the name of rgbiFontColor first, then
                    // the Color itself. A handler reading it must cast element 1 to Color to get
                    // the RGB values.
                    item.Tag = new object[] { rgbiFontColor.Name, color };
                    item.Hint = color.Name;
                    // The same GalleryItem instance goes into the first group of both galleries,
                    // so a change to its caption, hint or tag shows in both places.
                    gddFontColor.Gallery.Groups[0].Items.Add(item);
                    rgbiFontColor.Gallery.Groups[0].Items.Add(item);
                }
            }
            // System colours go only into the second group of gddFontColor and are not filtered
            // for Transparent. Unlike the web colours they get a caption but no Hint.
            foreach (Color color in DevExpress.XtraEditors.Popup.ColorListBoxViewInfo.SystemColors)
            {
                DevExpress.XtraBars.Ribbon.GalleryItem item = new DevExpress.XtraBars.Ribbon.GalleryItem();
                item.Caption = color.Name;
                // The Tag keeps the same shape as the web colour items and still names
                // rgbiFontColor, even though these items are never added to that gallery.
                item.Tag = new object[] { rgbiFontColor.Name, color };
                gddFontColor.Gallery.Groups[1].Items.Add(item);
            }
            // Closes the batch opened by BeginUpdate, so gddFontColor redraws once with all web
            // and system colour items in place.
            gddFontColor.EndUpdate();
        }

        #endregion private void InitColorGallery()

        #region private Icon StringToIcon(string iconString)

        /// <summary>
        /// Builds an Icon from a string that carries the icon file bytes, one per character. Latin1
        /// turns each character from 0 to 255 into the byte of the same value. A null string throws
        /// ArgumentNullException, and bytes that are not icon data make the Icon constructor throw.
        /// </summary>
        private Icon StringToIcon(string iconString)
        {
            using (MemoryStream stream = new MemoryStream(Encoding.GetEncoding("ISO-8859-1").GetBytes(iconString)))
            {
                // The Icon is built while the stream is still open. The using block disposes the
                // stream only after this value has been produced.
                return new Icon(stream);
            }
        }

        #endregion private Icon StringToIcon(string iconString)

        #region Public Doc Methods

        #region public string CultureDoc()

        /// <summary>
        /// Help text for the xCulture property. On get, it says, the property gives a two-element
        /// nested vector of culture code and full name; on set it takes one culture code. The notes
        /// say the culture must be set first, on a throwaway instance that is created, set and
        /// deleted.
        /// </summary>
        public string CultureDoc()
        {
            // In a verbatim literal every line break and leading blank becomes part of the text.
            // That is why the help lines start at the left margin: re-indenting them would shift
            // the output the APL user sees.
            string s = @"The Culture property lets you get or set the culture to be used by the RibbonDXNet object
and your other UI .Net objects.

Syntax:    culture←'rib'⎕wi'xCulture'
           'rib'⎕wi'xCulture'culture
or:        culture←'ff.rib'⎕wi'*xCulture'
           'ff.rib'⎕wi'*xCulture'culture

culture:  when get: a 2-element nested vector
           [1]= the .Net CultureInfo code of the current culture
           [2]= the .Net full name of the current culture
          when set: one of the valid CultureInfo culture codes supported by .Net
Note:
1. Refer to the last column in the following page for the existing .Net cultures
   codes you can use:  http://culture-codes.example/
2. IMPORTANT: The Culture property must be set prior to using your RibbonDXNet instance
   object.  The way to do that is to first create an instance of the RibbonDXNet object
   only for that, set its Culture property and then delete this object:

      'ribc'⎕wi'Create' 'WELROFEN.RibbonDXNet.RibbonDXNet'
      'ribc'⎕wi'xCulture' 'fr-FR'
      'ribc'⎕wi'Delete'

   The culture you have set will be used by all other RibbonDXNet object instances
   you create in the same APL Session.

   Alternatively, if you are using the zObjects product, it is recommended to
   set the 'culture' property on the 'zz' object prior to creating any instance
   of a .Net zObject:

       'zz'⎕wi'culture' 'fr-FR'
       'zz'⎕wi'culture'
    fr-FR  français (France)

Example:
      'rib'⎕wi'xCulture' 'fr-FR'
      'rib'⎕wi'xCulture'
 fr-FR  français (France)
";
            // Every Doc method in this file ends this way, returning the literal after it has
            // passed through ConvertAPLChars rather than returning the raw string.
            return s.ConvertAPLChars();
        }

        #endregion public string CultureDoc()

        #region public string ImagesDllDoc()


        /// <summary>
        /// Help text for the xImagesDll property, which names the DLL holding the ribbon images.
        /// The text gives a default file name and says the DLL must sit in the folder reported by
        /// RegisterFolder. The same image file names are what the imageFile arguments of the Add
        /// methods refer to.
        /// </summary>
        public string ImagesDllDoc()
        {
            string s = @"The ImagesDll property allows you to get or set the file name of the DLL to be used for
the Ribbon images.  This DLL must have been created using the satellite WELROFEN.CompileResourcesNet.exe
application.

Syntax:    imagesDll←'rib'⎕wi'xImagesDll'
           'rib'⎕wi'xImagesDll'imagesDll
or:        imagesDll←'ff.rib'⎕wi'*xImagesDll'
           'ff.rib'⎕wi'*xImagesDll'imagesDll

imagesDll:  the file name of the images DLL for the ribbon
            (default: WELROFEN.RibbonDXNet.Images.dll)

NOTE: the images DLL must be placed in the same folder as the WELROFEN.RibbonDXNet.dll
(the folder returned by the RegisterFolder property)

Example:
      'rib'⎕wi'xImagesDll'
WELROFEN.RibbonDXNet.Images.dll
      'rib'⎕wi'xImagesDll' 'MyApp.Images.dll'

See Also:
    Images
    RegisterFolder
";
            return s.ConvertAPLChars();
        }

        #endregion public string ImagesDllDoc()

        #region public string MessageBoxCaptionDoc()

        /// <summary>
        /// Help text for the xMessageBoxCaption property, which sets the title bar text of message
        /// boxes shown by the control. The example reads the default, sets a custom caption, then
        /// reads it back to show the change took effect.
        /// </summary>
        public string MessageBoxCaptionDoc()
        {
            string s = @"The MessageBoxCaption property lets you get or set the message to display in MessageBoxes
title bars

Syntax:     caption←'rib'⎕wi'xMessageBoxCaption'
            'rib'⎕wi'xMessageBoxCaption'caption
or:         caption←'ff.rib'⎕wi'*xMessageBoxCaption'
            'ff.rib'⎕wi'*xMessageBoxCaption'caption

caption:    the text to display in the title bar of MessageBoxes displayed by the control
            (default: WELROFEN.RibbonDXNet v followed by the version number)

Example:
      'rib'⎕wi'xMessageBoxCaption'
WELROFEN.RibbonDXNet v3.05
      'rib'⎕wi'xMessageBoxCaption' 'MyApp vX.X Error'
      'rib'⎕wi'xMessageBoxCaption'
MyApp vX.X Error
";
            return s.ConvertAPLChars();
        }

        #endregion public string MessageBoxCaptionDoc()

        #region public string SelectedPageDoc()

        /// <summary>
        /// Help text for the xSelectedPage property. The value is the pageTitle given to AddPage.
        /// The note says it lets an application open on a page other than the first one.
        /// </summary>
        public string SelectedPageDoc()
        {
            string s = @"The SelectedPage property allows you to get or set the ribbon Page (or Tab) which is
selected, i.e. the Page which is displayed in the ribbon.

Syntax:    selectedPage←'rib'⎕wi'xSelectedPage'
           'rib'⎕wi'xSelectedPage'selectedPage
or:        selectedPage←'ff.rib'⎕wi'*xSelectedPage'
           'ff.rib'⎕wi'*xSelectedPage'selectedPage

selectedPage:  the name of the ribbon page which is selected or must be selected
               (the pageTitle used in the AddPage method)

NOTE: this property allows you to display a page different from the first Ribbon page
at application startup

Example:
      'rib'⎕wi'xSelectedPage' 'Home'
      'rib'⎕wi'xSelectedPage'
Home

See Also:
    AddPage
    ShowPage
";
            return s.ConvertAPLChars();
        }

        #endregion public string SelectedPageDoc()

        #region public string VersionDoc()

        /// <summary>
        /// Help text for the read-only xVersion property, which returns the DLL version as a
        /// character string. The note says the x prefix keeps it apart from the APL+Win built-in
        /// version property.
        /// </summary>
        public string VersionDoc()
        {
            string s = @"The read-only Version property returns the version number of the ribbon control

Syntax:    version←'rib'⎕wi'xVersion'
or:        version←'ff.rib'⎕wi'*xVersion'

version:  the version number (character string) of the WELROFEN.RibbonDXNet.DLL

NOTE: you must use the x prefix (xVersion) to avoid any confusion with the
APL+Win standard version property.  This property needs no licence key.

Example:
      'rib'⎕wi'xVersion'
3.05

See Also:
    About
    RegisteredDll
";
            return s.ConvertAPLChars();
        }

        #endregion public string VersionDoc()

        #region public string AboutDoc()

        /// <summary>
        /// Help text for the About method. It lists what the message box shows (product name,
        /// version, licence holder, licence status, days left and registered DLL path) and how the
        /// licence fields read when there is no end date or no key.
        /// </summary>
        public string AboutDoc()
        {
            string s = @"The About method displays an About... MessageBox showing the WELROFEN.RibbonDXNet.dll
product name, its version number, the copyright (© Galnobex Consulting), who it is licensed
to (Licensed to:), the status of its licence, the remaining days of the licence and the full
path of the registered DLL

Syntax:    'rib'⎕wi'XAbout'
or:        'ff.rib'⎕wi'*About'

Notes:
1.         APL continues when the user has closed the MessageBox
2.         this method needs no licence key
3.         the remaining days show as: unlimited, when the licence key has no end date
4.         Licensed to: shows the customer's name held in the licence key, or: 30-day trial
           during the free trial, or: (no licence key)

Example:
      'rib'⎕wi'XAbout'

See Also:
    DaysRemaining
    RegisteredDll
    Status
    Version
";
            return s.ConvertAPLChars();
        }

        #endregion public string AboutDoc()

        #region public string AddBackStageDoc()

        /// <summary>
        /// Help text for AddBackStage, which adds the File page. The arguments are a title, an
        /// R,G,B triple and an opacity from 0 (fully transparent) to 255 (fully opaque). In the
        /// example, (0 0 255)160 asks for a blue tab just above half opacity.
        /// </summary>
        public string AddBackStageDoc()
        {
            // In a verbatim literal a doubled quote stands for one quote character, so ""File""
            // reaches the caller as "File". A single unescaped quote here would end the literal
            // early.
            string s = @"The AddBackStage method allows to add a ""File"" ribbon page, i.e. the page containing
your New, Open, Load, Save, Save As, Print, etc. icons

Syntax:    'rib'⎕wi'XAddBackStage'pageTitle backColor opacity
or:        'ff.rib'⎕wi'*AddBackStage'pageTitle backColor opacity

pageTitle:  the name of the ""File"" Page to be added
backColor:  a 3-element integer R,G,B color representing the ribbonTab background color
opacity:    an integer scalar (between 0 and 255) representing the ribbon tab opacity 
              0 = fully transparent
            255 = fully opaque

Note:  the BackStage should normally be the first tab in the ribbon
You would usually set the opacity to a value above 128

Example:
      'rib'⎕wi'XAddBackStage' 'File'(0 0 255)160
";
            return s.ConvertAPLChars();
        }

        #endregion public string AddBackStageDoc()

        #region public string AddBarButtonGroupDoc()

        /// <summary>
        /// Help text for AddBarButtonGroup, whose five arguments name page, page group, button
        /// group, image and alignment. The notes say alignment has no effect, and that buttons go
        /// into the group later through AddButton_2.
        /// </summary>
        public string AddBarButtonGroupDoc()
        {
            string s = @"The AddBarButtonGroup method allows to add a new ribbon bar button group to the specified ribbon page

Syntax:    'rib'⎕wi'XAddBarButtonGroup'pageTitle pageGroupTitle buttonGroupTitle imageFile alignment
or:        'ff.rib'⎕wi'*AddBarButtonGroup'pageTitle pageGroupTitle buttonGroupTitle imageFile alignment

pageTitle:         the name of the Page in which the BarButtonGroup is added
pageGroupTitle:    the name of the PageGroup in which BarButtonGroup is added
buttonGroupTitle:  the name of the BarButtonGroup 
imageFile:         the name of an image contained in the specified images DLL
alignment:         a character string specifying the alignment for the BarButtonGroup
                   Possible values are: 'Left'(default) and 'Right'

Notes:
1. The <alignment> argument has no effect in this version of the RibbonDX control
2. The <imageFile> property must be the exact complete name (with extension) of an image 
   contained in the images DLL file: the image must be either a 16x16 or 32x32 pixels image

Example:
      'rib'⎕wi'XAddBarButtonGroup' 'Home' 'Font' 'Size' '' 'right'

See Also:
    AddButton_2
";
            return s.ConvertAPLChars();
        }

        #endregion public string AddBarButtonGroupDoc()

        #region public string AddButtonDoc()

        /// <summary>
        /// Help text for AddButton, which adds a button straight to a PageGroup. Its tooltip
        /// argument may be a plain string or a header, body and footer vector for a supertooltip. A
        /// click raises ButtonItemClick in APL.
        /// </summary>
        public string AddButtonDoc()
        {
            string s = @"The AddButton method allows to add a new button to a PageGroup.
(to add a button to a BarButtonGroup, use the AddButton_2 method)

Syntax:    'rib'⎕wi'XAddButton'pageTitle pageGroupTitle buttonTitle imageFile tooltip
or:        'ff.rib'⎕wi'*AddButton'pageTitle pageGroupTitle buttonTitle imageFile tooltip

pageTitle:       the name of the Page in which the button is added
pageGroupTitle:  the name of the PageGroup in which the button is added
buttonTitle:     the button caption
imageFile:       the name of an image contained in the specified images DLL
                 or '' if no image should be used
tooltip:         either '' or a string containing the tooltip attached to the button
                 or a nested vector of strings containing the supertooltip
                 header, body and footer (see the SuperTooltipDoc method)

Notes:
1. imageFile must be the exact complete name (with extension) of an image contained
   in the images DLL file: the image must be either a 16x16 or 32x32 pixels image
2. When the button is clicked, the ButtonItemClick event fires in APL

Example:
      'rib'⎕wi'XAddButton' 'File' 'File' 'New' 'NewBlankDocument32np.png' 'Create a new document'

See Also:
    AddButton_2
    AddButtonWithStyle
    ButtonItemClick
    SuperTooltip
";
            return s.ConvertAPLChars();
        }

        #endregion public string AddButtonDoc()

        #region public string AddButton_2Doc()

        /// <summary>
        /// Help text for AddButton_2, which takes one more argument than AddButton: the button
        /// group title. The note requires that group to exist first, created through
        /// AddBarButtonGroup.
        /// </summary>
        public string AddButton_2Doc()
        {
            string s = @"The AddButton_2 method allows to add a new button to a BarButtonGroup.

Syntax:    'rib'⎕wi'XAddButton_2'pageTitle pageGroupTitle buttonGroupTitle buttonTitle imageFile tooltip
or:        'ff.rib'⎕wi'*AddButton_2'pageTitle pageGroupTitle buttonGroupTitle buttonTitle imageFile tooltip

pageTitle:         the name of the Page in which the button is added
pageGroupTitle:    the name of the PageGroup in which the button is added
buttonGroupTitle:  the name of the BarButtonGroup in which the button is added
buttonTitle:       the button caption
imageFile:         the name of an image contained in the specified images DLL
tooltip:           either '' or a string containing the tooltip attached to the button

Note:  imageFile must be the exact complete name (with extension) of an image contained
in the images DLL file: the image must be either a 16x16 or 32x32 pixels image
The BarButtonGroup must have been added first with the AddBarButtonGroup method

Example:
      'rib'⎕wi'XAddButton_2' 'Home' 'Font' 'Size' 'Larger' 'FontLarger16np.png' ''
";
            return s.ConvertAPLChars();
        }

        #endregion public string AddButton_2Doc()

        #region public string AddButtonWithStyleDoc()

        /// <summary>
        /// Help text for AddButtonWithStyle, which is AddButton plus a sixth buttonStyle argument.
        /// That argument is empty or one of three style names, matched without regard to case, so
        /// the example's 'smallwithouttext' is accepted.
        /// </summary>
        public string AddButtonWithStyleDoc()
        {
            string s = @"The AddButtonWithStyle method allows to add a new button to a PageGroup
specifying the desired RibbonStyle for the button

Syntax:    'rib'⎕wi'XAddButtonWithStyle'pageTitle pageGroupTitle buttonTitle imageFile tooltip buttonStyle
or:        'ff.rib'⎕wi'*AddButtonWithStyle'pageTitle pageGroupTitle buttonTitle imageFile tooltip buttonStyle

pageTitle:       the name of the Page in which the button is added
pageGroupTitle:  the name of the PageGroup in which the button is added
buttonTitle:     the button caption
imageFile:       the name of an image contained in the specified images DLL
tooltip:         either '' or a string containing the tooltip attached to the button
                 or a nested vector of strings containing the supertooltip
                 header, body and footer (see the SuperTooltipDoc method)
buttonStyle:     one of:  '' 'Large' 'SmallWithoutText' 'SmallWithText' (not case sensitive)

Note:  imageFile must be the exact complete name (with extension) of an image contained
in the images DLL file: the image must be either a 16x16 or 32x32 pixels image

Example:
      'rib'⎕wi'XAddButtonWithStyle' 'File' 'File' 'New' 'NewBlankDocument32np.png' 'Create a new document' 'smallwithouttext'
";
            return s.ConvertAPLChars();
        }

        #endregion public string AddButtonWithStyleDoc()

        #region public string AddCalcEditDoc()

        /// <summary>
        /// Help text for AddCalcEdit, which adds a calculator editor of a given integer width. The
        /// text says ValueChanged fires in APL when its value changes.
        /// </summary>
        public string AddCalcEditDoc()
        {
            string s = @"The AddCalcEdit method allows to add a Calculator editor to a PageGroup object.

Syntax:    'rib'⎕wi'XAddCalcEdit'pageTitle pageGroupTitle calcEditTitle imageFile width
or:        'ff.rib'⎕wi'*AddCalcEdit'pageTitle pageGroupTitle calcEditTitle imageFile width

pageTitle:       the name of the Page in which the Calculator is added
pageGroupTitle:  the name of the PageGroup in which the Calculator is added
calcEditTitle:   the Calculator caption
imageFile:       the name of an image contained in the specified images DLL
width:           an integer scalar specifying the Calculator editor width

Note:  imageFile must be the exact complete name (with extension) of an image contained
in the images DLL file: the image must be either a 16x16 or 32x32 pixels image
The ValueChanged event fires in APL when the Calculator value changes

Example:
      'rib'⎕wi'XAddCalcEdit' 'Helpers' 'Calculators' 'Calculator1' 'Calculator16np.png'100
";
            return s.ConvertAPLChars();
        }

        #endregion public string AddCalcEditDoc()

        #region public string AddColorPickEditDoc()

        /// <summary>
        /// Help text for AddColorPickEdit. It takes the same five argument kinds as AddCalcEdit,
        /// and ValueChanged reports the picked colour as Red, Green and Blue values.
        /// </summary>
        public string AddColorPickEditDoc()
        {
            string s = @"The AddColorPickEdit method allows to add a ColorPickEdit editor to a PageGroup object.

Syntax:    'rib'⎕wi'XAddColorPickEdit'pageTitle pageGroupTitle colorPickEditTitle imageFile width
or:        'ff.rib'⎕wi'*AddColorPickEdit'pageTitle pageGroupTitle colorPickEditTitle imageFile width

pageTitle:           the name of the Page in which the button is added
pageGroupTitle:      the name of the PageGroup in which the button is added
colorPickEditTitle:  the ColorPickEdit editor caption
imageFile:           the name of an image contained in the specified images DLL
width:               an integer scalar specifying the ColorPickEdit editor width

Note:  imageFile must be the exact complete name (with extension) of an image contained
in the images DLL file: the image must be either a 16x16 or 32x32 pixels image
The ValueChanged event fires in APL (with the Red, Green and Blue values) when a color is picked

Example:
      'rib'⎕wi'XAddColorPickEdit' 'Home' 'Font' 'Color' 'ShapesColored32np.png'124
";
            return s.ConvertAPLChars();
        }

        #endregion public string AddColorPickEditDoc()

        #region public string AddColorGalleryDoc()

        /// <summary>
        /// Help text for AddColorGallery, which takes only page, group and gallery names, with no
        /// image or width. ValueChanged reports the selected colour as R, G and B.
        /// </summary>
        public string AddColorGalleryDoc()
        {
            string s = @"The AddColorGallery method allows to add a ColorGallery editor to a PageGroup object.

Syntax:    'rib'⎕wi'XAddColorGallery'pageTitle pageGroupTitle colorGalleryTitle
or:        'ff.rib'⎕wi'*AddColorGallery'pageTitle pageGroupTitle colorGalleryTitle

pageTitle:          the name of the Page in which the button is added
pageGroupTitle:     the name of the PageGroup in which the button is added
colorGalleryTitle:  the ColorGallery editor name

Note:  the ValueChanged event fires in APL (with the Red, Green and Blue values) when a color is selected

Example:
      'rib'⎕wi'XAddColorGallery' 'Charts' 'Color' 'Colors'
";
            return s.ConvertAPLChars();
        }

        #endregion public string AddColorGalleryDoc()

        #region public string AddComboBoxDoc()

        /// <summary>
        /// Help text for AddComboBox, which takes eight arguments. In the example, ((⊂'Item
        /// '),¨⍕¨⍳10) builds ten items, 'Item 1' to 'Item 10', and the final 1 makes the list
        /// dropdown-only. SelectedIndexChanged then returns an origin-1 index plus the item text.
        /// </summary>
        public string AddComboBoxDoc()
        {
            string s = @"The AddComboBox method allows to add a ComboBox to a PageGroup

Syntax:    'rib'⎕wi'XAddComboBox'pageTitle pageGroupTitle comboBoxCaption items imageFile width tooltip dropdownOnly
or:        'ff.rib'⎕wi'*AddComboBox'pageTitle pageGroupTitle comboBoxCaption items imageFile width tooltip dropdownOnly

pageTitle:       the name of the Page in which the ComboBox is added
pageGroupTitle:  the name of the PageGroup in which the ComboBox is added
comboBoxCaption: the ComboBox caption
items:           a nested vector of strings (the items to populate the combo box with)
imageFile:       the name of an image contained in the specified images DLL
                 or '' if no image should be used
width:           the desired width for the combo box itself (integer scalar)
tooltip:         either '' or a string containing the tooltip attached to the ComboBox
                 or a nested vector of strings containing the supertooltip
                 header, body and footer (see the SuperTooltipDoc method)
dropdownOnly:    1 if the combo box should be a dropdown only combobox (with not editable field)
                 0 otherwise

Events:
The SelectedIndexChanged event fires when an item is selected in the ComboBox.
It returns the origin-1 index of the item as well as its text.

Note:  imageFile must be the exact complete name (with extension) of an image contained
in the images DLL file: the image must be either a 16x16 or 32x32 pixels image

Example:
      tip←'SuperToolTip <b>Header</b>'(300⍴'This is the SuperToolTip <b>body</b>',⎕tcnl)'SuperToolTip <i>Footer</i>'
      'rib'⎕wi'XAddComboBox' 'Helpers' 'ComboBoxes' 'ComboBox1'((⊂'Item '),¨⍕¨⍳10)'Title16np.png'100 tip 1

See also:
AddTextEdit
GetText
SetText
SelectedIndexChanged
";
            return s.ConvertAPLChars();
        }

        #endregion public string AddComboBoxDoc()

        #region public string AddFontGalleryDoc()

        /// <summary>
        /// Help text for AddFontGallery, which takes page, group and gallery names. ValueChanged
        /// fires for a font, a font size or a font colour choice.
        /// </summary>
        public string AddFontGalleryDoc()
        {
            string s = @"The AddFontGallery method allows to add a FontGallery editor to a PageGroup object.

Syntax:    'rib'⎕wi'XAddFontGallery'pageTitle pageGroupTitle fontGalleryTitle
or:        'ff.rib'⎕wi'*AddFontGallery'pageTitle pageGroupTitle fontGalleryTitle

pageTitle:         the name of the Page in which the button is added
pageGroupTitle:    the name of the PageGroup in which the button is added
fontGalleryTitle:  the FontGallery editor name

Note:  the ValueChanged event fires in APL when a font, a font size or a font color is selected

Example:
      'rib'⎕wi'XAddFontGallery' 'Home' 'Fonts' 'Fonts'
";
            return s.ConvertAPLChars();
        }

        #endregion public string AddFontGalleryDoc()

        #region public string AddPageDoc()

        /// <summary>
        /// Help text for AddPage, which takes only the page title. That title is the pageTitle
        /// argument every other Add method uses to find the page.
        /// </summary>
        public string AddPageDoc()
        {
            string s = @"The AddPage method allows to add a new ribbon Page (or Tab) to the ribbon.

Syntax:    'rib'⎕wi'XAddPage'pageTitle
or:        'ff.rib'⎕wi'*AddPage'pageTitle

pageTitle:  the name of the Page to be added to the ribbon

Example:
      'rib'⎕wi'XAddPage' 'Home'
";
            return s.ConvertAPLChars();
        }

        #endregion public string AddPageDoc()

        #region public string AddPageGroupDoc()

        /// <summary>
        /// Help text for AddPageGroup. The third argument, dialogLauncher, may be left out and then
        /// counts as 0. A Dialog Launcher click raises ButtonItemClick with page and group joined
        /// by an underscore, so Home and Font arrive as Home_Font.
        /// </summary>
        public string AddPageGroupDoc()
        {
            string s = @"The AddPageGroup method allows to add a new PageGroup to an existing ribbon Page (or Tab).

Syntax:    'rib'⎕wi'XAddPageGroup'pageTitle pageGroupTitle[dialogLauncher]
or:        'ff.rib'⎕wi'*AddPageGroup'pageTitle pageGroupTitle[dialogLauncher]

pageTitle:       the name of the Page in which the PageGroup is added
pageGroupTitle:  the PageGroup name
dialogLauncher:  1 to display the Dialog Launcher button (the small button at the
                 bottom right of the PageGroup), 0 otherwise
                 (optional: 0 when left out)

Notes:
1. An error is signalled when the Page does not exist
2. When the Dialog Launcher button is clicked, the ButtonItemClick event fires in APL
   with the Page name and the PageGroup name separated by an underscore (Home_Font)
3. dialogLauncher may be left out since version 3.00 (the ActiveX required it
   from its version 1.84 on)

Example:
      'rib'⎕wi'XAddPageGroup' 'Home' 'Font'0
      'rib'⎕wi'XAddPageGroup' 'Home' 'Clipboard'

See Also:
    AddPage
    AddPageGroup_2
";
            return s.ConvertAPLChars();
        }

        #endregion public string AddPageGroupDoc()

        #region public string AddPageGroup_2Doc()

        /// <summary>
        /// Help text for AddPageGroup_2, where padNbBlanks must be even and is split evenly around
        /// the caption. With the example's 100, 50 blanks go before Font and 50 after it, which
        /// widens the group. An odd count is said to signal an error.
        /// </summary>
        public string AddPageGroup_2Doc()
        {
            string s = @"The AddPageGroup_2 method allows to add a new PageGroup to an existing ribbon Page (or Tab)
specifying a number of padding blanks for the PageGroup caption, thus allowing to force
the PageGroup to have a larger width

Syntax:    'rib'⎕wi'XAddPageGroup_2'pageTitle pageGroupTitle dialogLauncher padNbBlanks
or:        'ff.rib'⎕wi'*AddPageGroup_2'pageTitle pageGroupTitle dialogLauncher padNbBlanks

pageTitle:       the name of the Page in which the PageGroup is added
pageGroupTitle:  the PageGroup name
dialogLauncher:  1 to display the Dialog Launcher button (the small button at the
                 bottom right of the PageGroup), 0 otherwise
padNbBlanks:     the total number of blanks to add to the PageGroup caption
                 (an even integer: half of the blanks are added before the caption,
                 half of them after it)

Notes:
1. An error is signalled when the Page does not exist or when padNbBlanks is odd
2. When the Dialog Launcher button is clicked, the ButtonItemClick event fires in APL
   with the Page name and the PageGroup name separated by an underscore (Home_Font)

Example:
      'rib'⎕wi'XAddPageGroup_2' 'Home' 'Font'0 100

See Also:
    AddPage
    AddPageGroup
";
            return s.ConvertAPLChars();
        }

        #endregion public string AddPageGroup_2Doc()

        #region public string AddQuickAccessToolbarDoc()

        /// <summary>
        /// Help text for AddQuickAccessToolbar, whose three nested vectors are read side by side.
        /// In the example, four button names pair with four image names. The tooltips vector starts
        /// empty and gains one enclosed string per button through ,←⊂, giving four as well.
        /// </summary>
        public string AddQuickAccessToolbarDoc()
        {
            string s = @"The AddQuickAccessToolbar method allows to add a Quick Access Toolbar (QAT) to the Ribbon
A QAT is a small toolbar displayed at the top of the ribbon where you can place the most
commonly used buttons for your application.

Syntax:    'rib'⎕wi'XAddQuickAccessToolbar'buttons images tooltips
or:        'ff.rib'⎕wi'*AddQuickAccessToolbar'buttons images tooltips

buttons:   a nested vector of strings containing the names of the buttons to add to the QAT
images:    a nested vector of strings containing the names of the images for the buttons
tooltips:  a nested vector of strings containing the tooltips texts for the buttons

Example:
      buttons←'Open' 'Save' 'Undo' 'Replace...'
      images←'OpenFileorFolder16np.png' 'SaveBlue16np.png' 'Undo16np.png' 'Refresh16np.png'
      tooltips←''
      tooltips,←⊂'Open a file'
      tooltips,←⊂'Save the active document with its current file name'
      tooltips,←⊂'Undo (Ctrl+Z)'
      tooltips,←⊂'Replace... (Ctrl+H)'
      'rib'⎕wi'XAddQuickAccessToolbar'buttons images tooltips
";
            return s.ConvertAPLChars();
        }

        #endregion public string AddQuickAccessToolbarDoc()

        #region public string AddSkinGalleryDoc()



        /// <summary>
        /// Help text for AddSkinGallery, which adds a gallery of the DevExpress skins to a
        /// PageGroup. It takes only page, group and gallery names.
        /// </summary>
        public string AddSkinGalleryDoc()
        {
            string s = @"The AddSkinGallery method allows to add a SkinGallery (a gallery of the DevExpress skins,
i.e. of the looks the ribbon can take) to a PageGroup object.

Syntax:    'rib'⎕wi'XAddSkinGallery'pageTitle pageGroupTitle skinGalleryTitle
or:        'ff.rib'⎕wi'*AddSkinGallery'pageTitle pageGroupTitle skinGalleryTitle

pageTitle:         the name of the Page in which the button is added
pageGroupTitle:    the name of the PageGroup in which the button is added
skinGalleryTitle:  the SkinGallery editor name

Example:
      'rib'⎕wi'XAddSkinGallery' 'Home' 'Skins' 'Skins'
";
            return s.ConvertAPLChars();
        }

        #endregion public string AddSkinGalleryDoc()

        #region public string AddSplitButtonDoc()

        /// <summary>
        /// Help text for AddSplitButton. buttonTitles and imageFiles must have the same length,
        /// with '' meaning no image. In the example, the first option, Paste, has no image and
        /// Paste Special... uses Paste16np.png.
        /// </summary>
        public string AddSplitButtonDoc()
        {
            // The doubled quotes around the dash come out as "-" in the returned text. That dash
            // is the caption the help names as a separator line.
            string s = @"The AddSplitButton method allows to add a new SplitButton to a PageGroup.
A SplitButton is a button with a dropdown list of additional buttons.

Syntax:    'rib'⎕wi'XAddSplitButton'pageTitle pageGroupTitle buttonTitle imageFile tooltip buttonTitles imageFiles
or:        'ff.rib'⎕wi'*AddSplitButton'pageTitle pageGroupTitle buttonTitle imageFile tooltip buttonTitles imageFiles

pageTitle:       the name of the Page in which the button is added
pageGroupTitle:  the name of the PageGroup in which the button is added
buttonTitle:     the button caption
imageFile:       the name of an image contained in the specified images DLL
tooltip:         either '' or a string containing the tooltip attached to the button
buttonTitles:    the captions of the buttons included in the SplitButton dropdown list
                 (a caption may be ""-"" to indicate a separation line)
imageFiles:      the images to be displayed for the buttons included in the SplitButton dropdown list
                 (as many elements as in buttonTitles; '' for no image)

Note:  imageFile (and names in imageFiles) must be exact complete names (with extension) of images 
contained in the images DLL file: images must be either a 16x16 or 32x32 pixels image

Example:
      'rib'⎕wi'XAddSplitButton' 'Home' 'Clipboard' 'Paste' 'Paste32np.png' 'Paste the Content of the Clipboard or Paste Special'('Paste' 'Paste Special...')('' 'Paste16np.png')
";
            return s.ConvertAPLChars();
        }

        #endregion public string AddSplitButtonDoc()

        #region public string AddSplitButtonOptionDoc()

        /// <summary>
        /// Help text for AddSplitButtonOption, which appends one option to an existing split
        /// button. The split button is found by page, group and button caption, and '' for
        /// imageFile leaves the option without an image.
        /// </summary>
        public string AddSplitButtonOptionDoc()
        {
            string s = @"The AddSplitButtonOption method allows to add a new option to a SplitButton dropdown menu.

Syntax:    'rib'⎕wi'XAddSplitButtonOption'pageTitle pageGroupTitle buttonTitle optionTitle imageFile
or:        'ff.rib'⎕wi'*AddSplitButtonOption'pageTitle pageGroupTitle buttonTitle optionTitle imageFile

pageTitle:       the name of the Page in which the button is added
pageGroupTitle:  the name of the PageGroup in which the button is added
buttonTitle:     the splitbutton caption
optionTitle:     the caption of the option (button) to be added to the splitbutton dropdown menu
imageFile:       the name of an image (to be used for the new option button) contained in the specified images DLL
                 or '' if no image should be used

Note:  imageFile must be an exact complete name (with extension) of image 
contained in the images DLL file: images must be either a 16x16 or 32x32 pixels image

Example:
      'rib'⎕wi'XAddSplitButtonOption' 'Home' 'Clipboard' 'Paste' 'New Paste Option...' ''
";
            return s.ConvertAPLChars();
        }

        #endregion public string AddSplitButtonOptionDoc()

        #endregion Public Doc Methods
    }
}
