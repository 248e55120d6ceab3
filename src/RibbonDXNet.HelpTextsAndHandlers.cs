/*
 * Holds the help texts of the RibbonDXNet control and the handlers that turn ribbon activity into
 * the control's own events. Each ...Doc member returns a fixed usage text, run through
 * ConvertAPLChars, for the method, property or event of the same name. A button click raises
 * ButtonItemClick with a name built from the item's name and caption. A click on the ribbon raises
 * RibbonClick. A minimize or expand raises ExpandCollapseChanged with the sizes before and after,
 * using previousHeight and previousWidth, which the Load handler seeds and the MinimizedChanged
 * handler refreshes. RegisteredDll and RegisterFolder read the class's COM registration from the
 * registry on every get.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection.Emit;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.LookAndFeel;


namespace WELROFEN.RibbonDXNet
{
    public partial class RibbonDXNet : EmbeddableUserControl, IRibbonDXNet, IProvideClassInfo
    {
        /// <summary>
        /// Returns the AddTextEdit help. The result depends only on the constant text, not on the
        /// ribbon's state, so every call gives the same string. Its tooltip paragraph refers to
        /// SuperTooltipDoc below for the nested header/body/footer form.
        /// </summary>
        public string AddTextEditDoc()
        {
            // The literal is not returned as written: ConvertAPLChars is applied to it first. The
            // same holds for every ...Doc member in this file.
            return ("The AddTextEdit method allows to add a TextEdit (or TextBox) to a PageGroup\r\n\r\nSyntax:    'rib'⎕wi'XAddTextEdit'pageTitle pageGroupTitle textEditCaption imageFile width tooltip\r\nor:        'ff.rib'⎕wi'*AddTextEdit'pageTitle pageGroupTitle textEditCaption imageFile width tooltip\r\n\r\npageTitle:       the name of the Page in which the TextEdit is added\r\npageGroupTitle:  the name of the PageGroup in which the TextEdit is added\r\ntextEditCaption: the TextEdit caption\r\nimageFile:       the name of an image contained in the specified images DLL\r\n                 or '' if no image should be used\r\nwidth:           the desired width for the text box itself (integer scalar)\r\ntooltip:         either '' or a string containing the tooltip attached to the TextEdit\r\n                 or a nested vector of strings containing the supertooltip\r\n                 header, body and footer (see the SuperTooltipDoc method)\r\n\r\nEvents:\r\nThe ValueChanged event fires while you make changes to the TextEdit control content.\r\nThe Validating event fires when the TextEdit control content is validated.\r\nThe Leave event fires when the TextEdit control loses focus (if due to a mouse action).\r\n\r\nNote:  imageFile must be the exact complete name (with extension) of an image contained\r\nin the images DLL file: the image must be either a 16x16 or 32x32 pixels image\r\n\r\nExample:\r\n      'rib'⎕wi'XAddTextEdit' 'Helpers' 'TextBoxes' 'TextBox3' 'Appointment16np.png'100'Simple ToolTip for TextBox3'\r\n\r\nSee also:\r\nAddComboBox\r\nGetText\r\nSetText\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Load handler that seeds the size memory read by ribbonControl1_MinimizedChanged.
        /// </summary>
        private void RibbonDX_Load(object sender, EventArgs e)
        {
            // Without this seed, the first ExpandCollapseChanged would report whatever
            // previousHeight and previousWidth held before, instead of the size the ribbon had
            // when loaded.
            previousHeight = ribbonControl1.Height;
            previousWidth = ribbonControl1.Width;
        }

        /// <summary>
        /// Help for EnableButton, which addresses a button by a three-level path: page, page group,
        /// button title.
        /// </summary>
        public string EnableButtonDoc()
        {
            return ("The EnableButton method allows to enable or disable a button \r\n\r\nSyntax:    'rib'⎕wi'XEnableButton'pageTitle pageGroupTitle buttonTitle enabled\r\nor:        'ff.rib'⎕wi'*EnableButton'pageTitle pageGroupTitle buttonTitle enabled\r\n\r\npageTitle:         the name of the Page containing the specified PageGroup\r\npageGroupTitle:    the name of the PageGroup containing the specified Button\r\nbuttonTitle:       the name of the Button to enable or disable\r\nenabled:           0=disable the button, 1=enable the button\r\n\r\nExample:\r\n      'rib'⎕wi'XEnableButton' 'File' 'File' 'New'0\r\n\r\nSee Also:\r\nEnableGroupButton\r\nEnableQATButton\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for EnableGroupButton, whose path has one more level than EnableButton's: the
        /// button group between the page group and the button.
        /// </summary>
        public string EnableGroupButtonDoc()
        {
            return ("The EnableGroupButton method allows to enable or disable a button in a button group\r\n\r\nSyntax:    'rib'⎕wi'XEnableGroupButton'pageTitle pageGroupTitle buttonGroupTitle buttonTitle enabled\r\nor:        'ff.rib'⎕wi'*EnableGroupButton'pageTitle pageGroupTitle buttonGroupTitle buttonTitle enabled\r\n\r\npageTitle:         the name of the Page containing the specified PageGroup\r\npageGroupTitle:    the name of the PageGroup containing the specified BarButtonGroup\r\nbuttonGroupTitle:  the name of the BarButtonGroup containing the specified Button\r\nbuttonTitle:       the name of the Button to enable or disable\r\nenabled:           0=disable the button, 1=enable the button\r\n\r\nExample:\r\n      'rib'⎕wi'XEnableGroupButton' 'Home' 'Font' 'Size' 'Larger'0\r\n\r\nSee Also:\r\nEnableButton\r\nEnableQATButton\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for EnableQATButton. Quick Access Toolbar buttons are addressed by title alone,
        /// with no page or group path.
        /// </summary>
        public string EnableQATButtonDoc()
        {
            return ("The EnableQATButton method allows to enable or disable a Quick Access Toolbar Button\r\n\r\nSyntax:    'rib'⎕wi'XEnableQATButton'buttonTitle enabled\r\nor:        'ff.rib'⎕wi'*EnableQATButton'buttonTitle enabled\r\n\r\nbuttonTitle:       the name of the Button to enable or disable\r\nenabled:           0=disable the button, 1=enabled the button\r\n\r\nExample:\r\n      'rib'⎕wi'XEnableQATButton' 'Cut'0\r\n\r\nSee Also:\r\nEnableButton\r\nEnableGroupButton\r\n").ConvertAPLChars();
        }

        public string GetTextDoc()
        {
            return ("The GetText method allows to retrieve the text displayed in the edit part of a\r\nTextEdit or ComboBox control\r\n\r\nSyntax:    text\u2190'rib'⎕wi'XGetText'pageTitle pageGroupTitle caption\r\nor:        text\u2190'ff.rib'⎕wi'*GetText'pageTitle pageGroupTitle caption\r\n\r\npageTitle:       the name of the Page containing the TextEdit or ComboBox control\r\npageGroupTitle:  the name of the PageGroup containing the TextEdit or ComboBox control\r\ncaption:         the TextEdit or ComboBox caption (exactly as given when the control was added)\r\ntext:            the text currently displayed in the TextEdit or ComboBox control\r\n                 or '' when no control with this caption is found\r\n\r\nNote:  '' is also returned when the control exists but has never contained any text\r\n       (before version 3.03, an error was signalled in that case)\r\n\r\nExample:\r\n      'rib'⎕wi'XSetText' 'Home' 'Repos' 'TextEdit1' 'This is a test'\r\n      'rib'⎕wi'XGetText' 'Home' 'Repos' 'TextEdit1'\r\nThis is a test\r\n\r\nSee Also:\r\nAddComboBox\r\nAddTextEdit\r\nSetText\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for RemoveButton. Its See Also list names the four other Remove... members
        /// documented below.
        /// </summary>
        public string RemoveButtonDoc()
        {
            return ("The RemoveButton method allows to remove a button from a PageGroup\r\n\r\nSyntax:    'rib'⎕wi'XRemoveButton'pageTitle pageGroupTitle buttonTitle\r\nor:        'ff.rib'⎕wi'*RemoveButton'pageTitle pageGroupTitle buttonTitle\r\n\r\npageTitle:       the name of the Page containing the PageGroup\r\npageGroupTitle:  the name of the PageGroup containing the Button\r\nbuttonTitle:     the name of the Button to be removed\r\n\r\nExample:\r\n      'rib'⎕wi'XRemoveButton' 'File' 'File' 'New'\r\n\r\nSee Also:\r\nRemoveButtonGroup\r\nRemoveGroupButton\r\nRemovePage\r\nRemovePageGroup\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for RemoveButtonGroup, which removes a whole group, whereas RemoveGroupButton
        /// removes one button inside it.
        /// </summary>
        public string RemoveButtonGroupDoc()
        {
            return ("The RemoveButtonGroup method allows to remove a ButtonGroup from a PageGroup\r\n\r\nSyntax:    'rib'⎕wi'XRemoveButtonGroup'pageTitle pageGroupTitle buttonGroupTitle\r\nor:        'ff.rib'⎕wi'*RemoveButtonGroup'pageTitle pageGroupTitle buttonGroupTitle\r\n\r\npageTitle:         the name of the Page containing the PageGroup\r\npageGroupTitle:    the name of the PageGroup containing the ButtonGroup\r\nbuttonGroupTitle:  the name of the ButtonGroup to be removed\r\n\r\nExample:\r\n      'rib'⎕wi'XRemoveButtonGroup' 'Home' 'Font' 'Size'\r\n\r\nSee Also:\r\nRemoveButton\r\nRemoveGroupButton\r\nRemovePage\r\nRemovePageGroup\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for RemoveComboBox. Removal is described as final, unlike ShowComboBox, which only
        /// hides the control.
        /// </summary>
        public string RemoveComboBoxDoc()
        {
            return ("The RemoveComboBox method allows to definitely remove a ComboBox control from the ribbon\r\n\r\nSyntax:         'rib'⎕wi'XRemoveComboBox'pageTitle pageGroupTitle caption\r\nor:             'ff.rib'⎕wi'*RemoveComboBox'pageTitle pageGroupTitle caption\r\n\r\npageTitle:       the name of the Page containing the ComboBox control\r\npageGroupTitle:  the name of the PageGroup containing the ComboBox control\r\ncaption:         the ComboBox caption\r\n\r\nExample:\r\n      'rib'⎕wi'XRemoveComboBox' 'Home' 'Repos' 'ComboBox1'\r\n\r\nSee Also:\r\nRemoveTextEdit\r\nShowComboBox\r\nShowTextEdit\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for RemoveGroupButton, the four-argument counterpart of RemoveButton.
        /// </summary>
        public string RemoveGroupButtonDoc()
        {
            return ("The RemoveGroupButton method allows to remove a button from a ButtonGroup in a PageGroup\r\n\r\nSyntax:    'rib'⎕wi'XRemoveGroupButton'pageTitle pageGroupTitle buttonGroupTitle buttonTitle\r\nor:        'ff.rib'⎕wi'*RemoveGroupButton'pageTitle pageGroupTitle buttonGroupTitle buttonTitle\r\n\r\npageTitle:         the name of the Page containing the PageGroup\r\npageGroupTitle:    the name of the PageGroup containing the ButtonGroup\r\nbuttonGroupTitle:  the name of the BarButtonGroup containing the Button\r\nbuttonTitle:       the name of the button to be removed\r\n\r\nExample:\r\n      'rib'⎕wi'XRemoveGroupButton' 'Home' 'Font' 'Size' 'Larger'\r\n\r\nSee Also:\r\nRemoveButton\r\nRemoveButtonGroup\r\nRemovePage\r\nRemovePageGroup\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for RemovePage, the only Remove... call that takes a single argument.
        /// </summary>
        public string RemovePageDoc()
        {
            return ("The RemovePage method allows to remove a ribbon Page \r\n\r\nSyntax:    'rib'⎕wi'XRemovePage'pageTitle\r\nor:        'ff.rib'⎕wi'*RemovePage'pageTitle\r\n\r\npageTitle:  the name of the Page to be removed\r\n\r\nExample:\r\n      'rib'⎕wi'XRemovePage' 'Home'\r\n\r\nSee Also:\r\nRemoveButton\r\nRemoveButtonGroup\r\nRemoveGroupButton\r\nRemovePageGroup\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for RemovePageGroup, addressed by page and page-group titles.
        /// </summary>
        public string RemovePageGroupDoc()
        {
            return ("The RemovePageGroup method allows to remove a PageGroup from a ribbon Page\r\n\r\nSyntax:    'rib'⎕wi'XRemovePageGroup'pageTitle pageGroupTitle\r\nor:        'ff.rib'⎕wi'*RemovePageGroup'pageTitle pageGroupTitle\r\n\r\npageTitle:         the name of the Page containing the PageGroup\r\npageGroupTitle:    the name of the PageGroup to be removed\r\n\r\nExample:\r\n      'rib'⎕wi'XRemovePageGroup' 'Home' 'Font'\r\n\r\nSee Also:\r\nRemoveButton\r\nRemoveButtonGroup\r\nRemoveGroupButton\r\nRemovePage\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for RemoveTextEdit, mirroring RemoveComboBoxDoc with TextEdit in place of ComboBox.
        /// </summary>
        public string RemoveTextEditDoc()
        {
            return ("The RemoveTextEdit method allows to definitely remove a TextEdit control from the ribbon\r\n\r\nSyntax:         'rib'⎕wi'XRemoveTextEdit'pageTitle pageGroupTitle caption\r\nor:             'ff.rib'⎕wi'*RemoveTextEdit'pageTitle pageGroupTitle caption\r\n\r\npageTitle:       the name of the Page containing the TextEdit control\r\npageGroupTitle:  the name of the PageGroup containing the TextEdit control\r\ncaption:         the TextEdit caption\r\n\r\nExample:\r\n      'rib'⎕wi'XRemoveTextEdit' 'Home' 'Repos' 'TextEdit1'\r\n\r\nSee Also:\r\nRemoveComboBox\r\nShowComboBox\r\nShowTextEdit\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for Refresh. The call takes no arguments, so the text has no parameter section.
        /// </summary>
        public string RefreshDoc()
        {
            return ("The Refresh method can be used to force the Ribbon to get repainted\r\n\r\nSyntax:    'rib'⎕wi'XRefresh'\r\nor:        'ff.rib'⎕wi'*Refresh'\r\n\r\nExample:\r\n      'rib'⎕wi'XRefresh'\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for RemoveSplitButtonOption. The option is named by its caption inside the split
        /// button's dropdown menu.
        /// </summary>
        public string RemoveSplitButtonOptionDoc()
        {
            return ("The RemoveSplitButtonOption method allows to remove an option from a SplitButton dropdown menu.\r\n\r\nSyntax:    'rib'⎕wi'XRemoveSplitButtonOption'pageTitle pageGroupTitle buttonTitle optionTitle\r\nor:        'ff.rib'⎕wi'*RemoveSplitButtonOption'pageTitle pageGroupTitle buttonTitle optionTitle\r\n\r\npageTitle:       the name of the Page containing the splitbutton\r\npageGroupTitle:  the name of the PageGroup containing the splitbutton\r\nbuttonTitle:     the splitbutton caption\r\noptionTitle:     the caption of the option (button) to be removed from the splitbutton dropdown menu\r\n\r\nExample:\r\n      'rib'⎕wi'XRemoveSplitButtonOption' 'Home' 'Clipboard' 'Paste' 'New Paste Option...'\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for SetText, the writing counterpart of GetText above; both address the control by
        /// page, page group and caption.
        /// </summary>
        public string SetTextDoc()
        {
            return ("The SetText method allows to set the text displayed in the edit part of a\r\nTextEdit or ComboBox control\r\n\r\nSyntax:         'rib'⎕wi'XSetText'pageTitle pageGroupTitle caption newText\r\nor:             'ff.rib'⎕wi'*SetText'pageTitle pageGroupTitle caption newText\r\n\r\npageTitle:       the name of the Page containing the TextEdit or ComboBox control\r\npageGroupTitle:  the name of the PageGroup containing the TextEdit or ComboBox control\r\ncaption:         the TextEdit or ComboBox caption\r\nnewText:         the text to be displayed in the TextEdit or ComboBox control\r\n\r\nExample:\r\n      'rib'⎕wi'XSetText' 'Home' 'Repos' 'TextEdit1' 'This is a test'\r\n\r\nSee Also:\r\nGetText\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for ShowComboBox, where the last argument is 1 to show and 0 to hide.
        /// </summary>
        public string ShowComboBoxDoc()
        {
            return ("The ShowComboBox method allows to show or hide a ComboBox control in the ribbon\r\n\r\nSyntax:         'rib'⎕wi'XShowComboBox'pageTitle pageGroupTitle caption visible\r\nor:             'ff.rib'⎕wi'*ShowComboBox'pageTitle pageGroupTitle caption visible\r\n\r\npageTitle:       the name of the Page containing the ComboBox control\r\npageGroupTitle:  the name of the PageGroup containing the ComboBox control\r\ncaption:         the ComboBox caption\r\nvisible:         1 to show the ComboBox control or 0 to hide it\r\n\r\nExample:\r\n      'rib'⎕wi'XShowComboBox' 'Home' 'Repos' 'ComboBox1'0\r\n\r\nSee Also:\r\nRemoveComboBox\r\nRemoveTextEdit\r\nShowTextEdit\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for ShowKeyTips. Unlike its neighbours, the text gives only the '*' form of the
        /// call, with no 'X' form.
        /// </summary>
        public string ShowKeyTipsDoc()
        {
            return ("The ShowKeyTips method allows to fisplay the ribbon KeyTips programmatically\r\n******************************************************************************\r\nNOTE: This is EXPERIMENTAL in this version of the Ribbon\r\nThe ShowKeyTips method work but the Key Tips themselves do NOT work yet in \r\nthis version of the Ribbon!\r\n******************************************************************************\r\n\r\nSyntax:    'ff.rib'⎕wi'*ShowKeyTips'\r\n\r\nExample:\r\n      'ff'⎕wi'*.rib.ShowKeyTips'\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for ShowSplitButton, with the same 1 = show, 0 = hide convention as ShowComboBox
        /// and ShowTextEdit.
        /// </summary>
        public string ShowSplitButtonDoc()
        {
            return ("The ShowSplitButton method allows to show or hide a SplitButton control in the ribbon\r\n\r\nSyntax:         'rib'⎕wi'XShowSplitButton'pageTitle pageGroupTitle buttonTitle visible\r\nor:             'ff.rib'⎕wi'*ShowSplitButton'pageTitle pageGroupTitle buttonTitle visible\r\n\r\npageTitle:       the name of the Page containing the SplitButton control\r\npageGroupTitle:  the name of the PageGroup containing the SplitButton control\r\nbuttonTitle:     the SplitButton title\r\nvisible:         1 to show the SplitButton control or 0 to hide it\r\n\r\nExample:\r\n      'rib'⎕wi'XShowSplitButton' 'Home' 'Clipboard' 'Paste'0\r\n\r\nSee Also:\r\nShowSplitButtonOption\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for ShowTextEdit, which hides the control while keeping it, unlike RemoveTextEdit.
        /// </summary>
        public string ShowTextEditDoc()
        {
            return ("The ShowTextEdit method allows to show or hide a TextEdit control in the ribbon\r\n\r\nSyntax:         'rib'⎕wi'XShowTextEdit'pageTitle pageGroupTitle caption visible\r\nor:             'ff.rib'⎕wi'*ShowTextEdit'pageTitle pageGroupTitle caption visible\r\n\r\npageTitle:       the name of the Page containing the TextEdit control\r\npageGroupTitle:  the name of the PageGroup containing the TextEdit control\r\ncaption:         the TextEdit caption\r\nvisible:         1 to show the TextEdit control or 0 to hide it\r\n\r\nExample:\r\n      'rib'⎕wi'XShowTextEdit' 'Home' 'Repos' 'TextEdit1'0\r\n\r\nSee Also:\r\nRemoveComboBox\r\nRemoveTextEdit\r\nShowComboBox\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help shared by the AddButton, AddButtonWithStyle, AddComboBox and AddTextEdit help
        /// texts. It explains the nested tooltip vector and the markup tags a tooltip may carry.
        /// </summary>
        public string SuperTooltipDoc()
        {
            return ("A number of RibbonDXNet methods (AddButton, AddButtonWithStyle, AddComboBox and AddTextEdit) allow you\r\nto define and use SuperToolTips in the ribbon.\r\n\r\nSyntax:    'rib'⎕wi'XAddButton'pageTitle pageGroupTitle buttonTitle imageFile tooltip\r\nor:        'ff.rib'⎕wi'*AddButton'pageTitle pageGroupTitle buttonTitle imageFile tooltip\r\n\r\ntooltip:   a nested vector of strings: the SuperToolTip header, body and footer\r\n           An element which contains .png is the name of an image of the images DLL:\r\n           the first one is displayed in the body, the next one in the footer\r\n\r\nExample:\r\n      tip←'<b>Paste</b> (Ctrl+V)' 'Inserts the content of the <color=red>Clipboard</color>' 'Press <b>F1</b> for more help'\r\n      'rib'⎕wi'XAddButton' 'Home' 'Clipboard' 'Paste' 'Paste32np.png'tip\r\n\r\nAll these tooltips may include HTML-like tags.  Here is documentation about those tags:\r\n\r\nTag                 End Tag         Description\r\n¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯  ¯¯¯¯¯¯¯¯¯¯¯¯¯¯  ¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯\r\n<br>                                Inserts a single line break.\r\n\r\n<color=value>       </color>        Specifies the text color.\r\nExamples:\r\n<color=red>\r\n<color=0,255,0>\r\n<color=#0000FF>\r\n\r\n<backcolor=value>   </backcolor>  \tSpecifies the background color.\r\nExamples:\r\n<backcolor=red>\r\n<backcolor=0,255,0>\r\n<backcolor=#0000FF>\r\n\r\n<size=value>        </size>         Specifies the font size.\r\nExamples:\r\n<size=10>\r\n<size=+4>\r\n<size=-4>\r\n\r\n<b>\t                </b>\t        Defines bold text.\r\n\r\n<i>\t                </i>\t        Defines italic text.\r\n\r\n<s>\t                </s>\t        Defines strikethrough text.\r\n\r\n<u>\t                </u>\t        Defines underlined text.\r\n\r\n<image=value>                       Inserts an image from a bound image collection or from project resources.\r\nExamples:                           The following attributes for the image tag are supported.\r\n<image=UpArrow.png>                 size - sets the display size of the image.\r\n<image=#LeftArrow>                  align - specifies the vertical alignment of the image relative to the text.\r\n<image=DownArrow.png;size=20,20;align=top>  Possible values: top, bottom and center.\r\n                                    To insert an image from project resources, the image's name must be\r\n                                    preceded with the '#' character.\r\n\r\n<href=value>        </href>         Displays a hyperlink. The value string specifies the hyperlink source,\r\nExample:                            and the string between the opening and closing tags is the text to be displayed.\r\n<href=www.ribbonvendor.example>             Clicking a hyperlink opens it (in the default browser for a web address).\r\nOur web site</href>\r\n\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for the ExpandCollapseChanged event. The three ⎕warg elements it lists match the
        /// three arguments passed by ribbonControl1_MinimizedChanged below.
        /// </summary>
        public string ExpandCollapseChangedDoc()
        {
            return ("The ExpandCollapseChanged event fires when the Ribbon is either expanded or collapsed\r\n\r\nSyntax:    'rib'⎕wi'onXExpandCollapseChanged'handler\r\nor:        'ff.rib'⎕wi'*onXExpandCollapseChanged'handler\r\n\r\nhandler:   (string) the APL expression to run when the event fires\r\n\r\nWhen the event fires, ⎕warg is a 3-element vector:\r\n\r\n⎕warg[1]= 0 if the ribbon is minimized or 1 if it is expanded\r\n⎕warg[2]= the ribbon size (height,width) when the event fires\r\n⎕warg[3]= the ribbon size (height,width) memorized at the previous event\r\n          (or when the ribbon was loaded)\r\n\r\nExample:\r\n      'rib'⎕wi'onXExpandCollapseChanged' 'RibExpandCollapse'\r\n\r\n    ∇ RibExpandCollapse\r\n[1]   ⎕←'Ribbon expanded: ',(⍕↑⎕warg),', sizes: ',⍕1↓⎕warg\r\n    ∇\r\n\r\nSee Also:\r\n    IsMinimized\r\n    RibbonClick\r\n").ConvertAPLChars();
        }

        //Events
        private void RibbonDX_RibbonClick(bool isMinimized)
        {

        }

        /// <summary>
        /// Empty body, so a call returns at once without effect. The same holds for the other
        /// RibbonDX_ event methods next to it.
        /// </summary>
        private void RibbonDX_ButtonItemClick(string buttonName)
        {

        }

        private void RibbonDX_ExpandCollapseChanged(bool isCollapsed, int[] oldSize, int[] newSize)
        {

        }

        private void RibbonDX_Leave(string objectName, object value)
        {

        }

        private void RibbonDX_SelectedIndexChanged(string objectName, int index, object value)
        {
        }

        private void RibbonDX_Validating(string objectName, object value)
        {
        }

        private void RibbonDX_ValueChanged(string objectName, object value)
        {

        }

        /// <summary>
        /// Click handler for ribbon items. It reports a click as a name made of the item name's
        /// prefix plus the caption currently shown.
        /// </summary>
        private void button_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A BarSubItem only opens a submenu, so clicking it returns before any name is built
            // and raises no ButtonItemClick.
            if (e.Item is BarSubItem)
            {
                return;
            }

            // The item Name must contain at least one underscore. If it has none, LastIndexOf
            // returns -1 and the Substring call below throws ArgumentOutOfRangeException.
            string name = e.Item.Name;
            string caption = e.Item.Caption;
            // Everything from the last underscore on is replaced by the caption. For example, Name
            // "Home_Clipboard_7" with Caption "Paste" becomes "Home_Clipboard" and then
            // "Home_Clipboard_Paste".
            name = name.Substring(0, name.LastIndexOf("_"));
            name = name + "_" + caption;
            // ANSI2AV converts the name, with CalledFromAPL steering that conversion, before
            // ButtonItemClick is raised with it.
            ButtonItemClick(name.ANSI2AV(CalledFromAPL));
        }

        /// <summary>
        /// Raises RibbonClick with the Minimized state read at the moment of the click.
        /// </summary>
        private void ribbonControl1_Click(object sender, EventArgs e)
        {
            RibbonClick(ribbonControl1.Minimized);
        }

        /// <summary>
        /// Raises ExpandCollapseChanged with the current size first and the remembered size second,
        /// then updates the memory.
        /// </summary>
        private void ribbonControl1_MinimizedChanged(object sender, EventArgs e)
        {
            // The flag passed is the inverse of Minimized: false when the ribbon has just been
            // minimized, true when it has been expanded, matching the 0/1 of ⎕warg[1] in the event
            // help.
            if (ribbonControl1.Minimized)
            {
                // Example: the ribbon was 150 by 1000 at load and reads 50 by 1000 after
                // minimizing. The call gets false, {50, 1000} and {150, 1000}, and the memory then
                // becomes 50 and 1000.
                ExpandCollapseChanged(false, new int[] { ribbonControl1.Height, ribbonControl1.Width }, new int[] { previousHeight, previousWidth });
            }
            else
            {
                ExpandCollapseChanged(true, new int[] { ribbonControl1.Height, ribbonControl1.Width }, new int[] { previousHeight, previousWidth });
            }

            // The memory is updated only after the event has been raised, so handlers still see
            // the old size as the third argument. Swapping these lines would make both size
            // arguments equal.
            previousHeight = ribbonControl1.Height;
            previousWidth = ribbonControl1.Width;
        }

        /// <summary>
        /// Help for RegisteredDll, which the property below produces by a registry read on every
        /// get.
        /// </summary>
        public string RegisteredDllDoc()
        {
            return ("The readonly RegisteredDll property returns the full name of the WELROFEN.RibbonDXNet DLL as it is\r\nregistered on this PC\r\n\r\nSyntax:    dll\u2190'rib'⎕wi'xRegisteredDll'\r\nor:        dll\u2190'ff.rib'⎕wi'*xRegisteredDll'\r\n\r\ndll:       (string) the full path of WELROFEN.RibbonDXNet.dll as registered for 32-bit programs\r\n           (APL+Win and APL64 both use the 32-bit registration)\r\n           or an empty string when the DLL is not registered\r\n\r\nNotes:\r\n1.         it tells which copy of the DLL APL is using, when several copies exist on the PC\r\n2.         the files delivered with the DLL (WELROFEN.RibbonDXNet.Images.dll, RibbonDXNet.w3...) are in the same folder\r\n3.         this property needs no licence key\r\n\r\nExample:\r\n      'rib'⎕wi'xRegisteredDll'\r\nC:\\Users\\jdoe\\AppData\\Local\\ContosoSoftware\\WELROFEN.RibbonDXNet\\WELROFEN.RibbonDXNet.dll\r\n\r\nSee Also:\r\n    RegisterFolder\r\n    Version\r\n").ConvertAPLChars();
        }

        // note: reads the in-process entry (Software\Classes\CLSID\{guid}\InprocServer32) of this DLL's class id
        public string RegisteredDll
        {
            get
            {
                // Format "B" gives the GUID in braces, for example "{0A1B...}", upper-cased to
                // match the form usually used for CLSID keys. If the type has no GuidAttribute,
                // .NET derives the GUID.
                string clsid = typeof(RibbonDXNet).GUID.ToString("B").ToUpperInvariant();
                // Looked up under HKEY_CLASSES_ROOT, whose view follows the bitness of the running
                // process. OpenSubKey returns null when the key is absent, and a using block
                // accepts a null resource without error.
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("CLSID\\" + clsid + "\\InprocServer32"))
                {
                    // GetValue("") reads the key's default value. A missing key, a missing value
                    // or a non-string value all end up as null here and give "" below.
                    string v = key?.GetValue("") as string;
                    // a .NET COMHost InprocServer32 entry is <name>.comhost.dll: the real dll is <name>.dll
                    if (string.IsNullOrEmpty(v)) { return ""; }
                    // The suffix test ignores case, so "C:\Apps\WELROFEN.RibbonDXNet.COMHOST.DLL"
                    // becomes "C:\Apps\WELROFEN.RibbonDXNet.dll". A path without that suffix is
                    // returned unchanged.
                    return v.EndsWith(".comhost.dll", StringComparison.OrdinalIgnoreCase) ? v.Substring(0, v.Length - ".comhost.dll".Length) + ".dll" : v;
                }
            }
        }

        /// <summary>
        /// Help for RegisterFolder, which is derived from RegisteredDll rather than read
        /// separately.
        /// </summary>
        public string RegisterFolderDoc()
        {
            return ("The readonly RegisterFolder property returns the folder which contains the registered\r\nLC.RibbonDXNet DLL\r\n\r\nSyntax:    folder\u2190'rib'⎕wi'xRegisterFolder'\r\nor:        folder\u2190'ff.rib'⎕wi'*xRegisterFolder'\r\n\r\nfolder:    (string) the full path of the folder of WELROFEN.RibbonDXNet.dll as registered for 32-bit\r\n           programs (APL+Win and APL64 both use the 32-bit registration), ending with a \\\r\n           or an empty string when the DLL is not registered\r\n\r\nNotes:\r\n1.         the files delivered with the DLL (WELROFEN.RibbonDXNet.Images.dll, RibbonDXNet.w3...) are in this folder\r\n2.         this property needs no licence key\r\n\r\nExample:\r\n      'rib'⎕wi'xRegisterFolder'\r\nC:\\Users\\jdoe\\AppData\\Local\\ContosoSoftware\\WELROFEN.RibbonDXNet\\\r\n\r\nSee Also:\r\n    RegisteredDll\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Folder of the registered DLL, derived from RegisteredDll's path on each get.
        /// </summary>
        public string RegisterFolder
        {
            get
            {
                // Reads the registry again through RegisteredDll. That getter always returns a
                // string, possibly "", so LastIndexOf below is never called on null.
                string dll = this.RegisteredDll;
                // Only backslashes count as separators. A path that uses forward slashes only
                // falls to the "" result.
                int i = dll.LastIndexOf('\\');
                // The trailing backslash is kept, so "C:\Apps\WELROFEN.RibbonDXNet.dll" yields
                // "C:\Apps\". An unregistered DLL gives "", and a registered value with no
                // backslash at all also gives "".
                if (i >= 0) { return dll.Substring(0, i + 1); }
                return "";
            }
        }

        /// <summary>
        /// Help for BackColor: the color is an RGB vector of three integers from 0 to 255.
        /// </summary>
        public string BackColorDoc()
        {
            return ("The BackColor property lets you get or set the background color of the control\r\n(the area of the control which is not covered by the ribbon)\r\n\r\nSyntax:    color\u2190'rib'⎕wi'xBackColor'\r\n           'rib'⎕wi'xBackColor'color\r\nor:        color\u2190'ff.rib'⎕wi'*xBackColor'\r\n           'ff.rib'⎕wi'*xBackColor'color\r\n\r\ncolor:     a 3-element integer vector: the Red, Green and Blue values (each between 0 and 255)\r\n\r\nExample:\r\n      'rib'⎕wi'xBackColor'255 255 255\r\n      'rib'⎕wi'xBackColor'\r\n255 255 255\r\n\r\nSee Also:\r\n    ForeColor\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for Enabled, which applies to the whole ribbon at once, as opposed to EnableButton
        /// for a single button.
        /// </summary>
        public string EnabledDoc()
        {
            return ("The Enabled property lets you get or set whether the whole ribbon reacts to the mouse and keyboard\r\n\r\nSyntax:    enabled\u2190'rib'⎕wi'xEnabled'\r\n           'rib'⎕wi'xEnabled'enabled\r\nor:        enabled\u2190'ff.rib'⎕wi'*xEnabled'\r\n           'ff.rib'⎕wi'*xEnabled'enabled\r\n\r\nenabled:   boolean scalar (1=the ribbon is enabled, 0=the ribbon is disabled)\r\n\r\nExample:\r\n      'rib'⎕wi'xEnabled'0\r\n      'rib'⎕wi'xEnabled'\r\n0\r\n      'rib'⎕wi'xEnabled'1\r\n\r\nSee Also:\r\n    EnableButton\r\n    Visible\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for ForeColor, using the same three-element RGB vector as BackColor.
        /// </summary>
        public string ForeColorDoc()
        {
            return ("The ForeColor property lets you set the foreground color of the control\r\n\r\nSyntax:    'rib'⎕wi'xForeColor'color\r\n           color\u2190'rib'⎕wi'xForeColor'\r\nor:        'ff.rib'⎕wi'*xForeColor'color\r\n           color\u2190'ff.rib'⎕wi'*xForeColor'\r\n\r\ncolor:     a 3-element integer vector: the Red, Green and Blue values (each between 0 and 255)\r\n\r\nNote:      when read, this property returns the foreground color of the control.\r\n           (The WELROFEN.Objects.RibbonDX ActiveX control returned the background color\r\n           instead: that bug is fixed in WELROFEN.RibbonDXNet 3.00)\r\n\r\nExample:\r\n      'rib'⎕wi'xForeColor'0 0 0\r\n\r\nSee Also:\r\n    BackColor\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for Handle. The text states that the value stays 0 until the control has been
        /// placed in a form with XEmbedIn.
        /// </summary>
        public string HandleDoc()
        {
            return ("The readonly Handle property returns the Windows handle of the ribbon\r\n\r\nSyntax:    hwnd\u2190'rib'⎕wi'xHandle'\r\nor:        hwnd\u2190'ff.rib'⎕wi'*xHandle'\r\n\r\nhwnd:      the Windows handle of the ribbon (an integer)\r\n           or 0 as long as the control has not been placed in a form with XEmbedIn\r\n\r\nExample:\r\n      'rib'⎕wi'Create' 'WELROFEN.RibbonDXNet.RibbonDXNet'\r\n      'rib'⎕wi'xHandle'\r\n0\r\n      'rib'⎕wi'XEmbedIn'('fmRib'⎕wi'hwnd')0 0 150 1000\r\n      'rib'⎕wi'xHandle'\r\n1312462\r\n\r\nSee Also:\r\n    EmbedIn\r\n").ConvertAPLChars();
        }

        /// <summary>
        /// Help for Images. The names it lists are the imageFile arguments accepted by the Add...
        /// methods, and the text ties the list to the DLL named by ImagesDll.
        /// </summary>
        public string ImagesDoc()
        {
            return ("The readonly Images property returns the names of all the images contained in the images DLL\r\n\r\nSyntax:    images\u2190'rib'⎕wi'xImages'\r\nor:        images\u2190'ff.rib'⎕wi'*xImages'\r\n\r\nimages:    a nested vector of character strings: the names of the images of the DLL\r\n           named by the ImagesDll property (WELROFEN.RibbonDXNet.Images.dll by default)\r\n\r\nNote:      these names are the ones to use as the imageFile argument of the AddButton,\r\n           AddSplitButton, AddTextEdit... methods\r\n\r\nExample:\r\n      ⍴'rib'⎕wi'xImages'\r\n112\r\n      3↑'rib'⎕wi'xImages'\r\n AddDocument316np.png AddDocument332np.png Appointment16np.png\r\n\r\nSee Also:\r\n    ImagesDll\r\n").ConvertAPLChars();
        }
    }
}
