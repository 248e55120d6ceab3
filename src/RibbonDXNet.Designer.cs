namespace WELROFEN.RibbonDXNet
{
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class RibbonDXNet : EmbeddableUserControl, IRibbonDXNet, IProvideClassInfo
    {
        [ComVisible(false)]
        public delegate void ButtonItemClickEvent(string buttonName);

        [ComVisible(false)]
        public delegate void ExpandCollapseChangedEvent(bool isCollapsed, int[] oldSize, int[] newSize);

        [ComVisible(false)]
        public delegate void LeaveEvent(string objectName, object value);

        [ComVisible(false)]
        public delegate void RibbonClickEvent(bool isMinimized);

        [ComVisible(false)]
        public delegate void SelectedIndexChangedEvent(string objectName, int index, object value);

        [ComVisible(false)]
        public delegate void ValidatingEvent(string objectName, object value);

        [ComVisible(false)]
        public delegate void ValueChangedEvent(string objectName, object value);

        public string IsMinimizedDoc() => Extensions.ConvertAPLChars("""
            The readonly IsMinimized property tells if the ribbon is currently minimized (collapsed)

            Syntax:    minimized←'rib'⎕wi'xIsMinimized'
            or:        minimized←'ff.rib'⎕wi'*xIsMinimized'

            minimized: boolean scalar (1=the ribbon is minimized: only its page headers show,
                       0=the ribbon is expanded)

            Example:
                  'rib'⎕wi'xIsMinimized'
            0

            See Also:
                ExpandCollapseChanged

            """);

        public string VisibleDoc() => Extensions.ConvertAPLChars("""
            The Visible property lets you get or set whether the control is visible or not

            Syntax:     visible←'rib'⎕wi'xVisible'
                        'rib'⎕wi'xVisible'visible
            or:         visible←'ff.rib'⎕wi'*xVisible'
                        'ff.rib'⎕wi'*xVisible'visible

            visible:    boolean scalar (1=the control is made visible, 0=the control is made invisible)

            Note:       the control becomes visible when it is placed in a form with XEmbedIn

            Example:
                  'rib'⎕wi'xVisible'0
                  'rib'⎕wi'xVisible'
            0
                  'rib'⎕wi'xVisible'1

            """);

        public string WhereDoc() => Extensions.ConvertAPLChars("""
            The Where property lets you get or set the position and the size of the control inside its form

            Syntax:    where←'rib'⎕wi'xWhere'
                       'rib'⎕wi'xWhere'where
            or:        where←'ff.rib'⎕wi'*xWhere'
                       'ff.rib'⎕wi'*xWhere'where

            where:     a 4-element integer vector: top left height width, in pixels
                       when set, a 2-element vector (top left) only moves the control

            Example:
                  'rib'⎕wi'xWhere'
            0 0 150 1000
                  'rib'⎕wi'xWhere'0 0 150 800

            See Also:
                Move
                EmbedIn

            """);

        public string PerformClickDoc() => Extensions.ConvertAPLChars("""
            The PerformClick method clicks a ribbon button by program, as if the user had clicked it

            Syntax:    'rib'⎕wi'XPerformClick'pageTitle pageGroupTitle buttonTitle
            or:        'ff.rib'⎕wi'*PerformClick'pageTitle pageGroupTitle buttonTitle

            pageTitle:       the name of the Page which contains the button
            pageGroupTitle:  the name of the PageGroup which contains the button
            buttonTitle:     the button caption

            Notes:
            1.         The ButtonItemClick event fires, as for a click with the mouse
            2.         Nothing happens when the button does not exist

            Example:
                  'rib'⎕wi'XPerformClick' 'Home' 'Clipboard' 'Paste'

            See Also:
                ButtonItemClick

            """);

        public string ShowButtonDoc() => Extensions.ConvertAPLChars("""
            The ShowButton method shows or hides a button of a PageGroup

            Syntax:    'rib'⎕wi'XShowButton'pageTitle pageGroupTitle buttonTitle visible
            or:        'ff.rib'⎕wi'*ShowButton'pageTitle pageGroupTitle buttonTitle visible

            pageTitle:       the name of the Page which contains the button
            pageGroupTitle:  the name of the PageGroup which contains the button
            buttonTitle:     the button caption
            visible:         boolean scalar (1=the button is shown, 0=the button is hidden)

            Example:
                  'rib'⎕wi'XShowButton' 'Home' 'Clipboard' 'Paste'0
                  'rib'⎕wi'XShowButton' 'Home' 'Clipboard' 'Paste'1

            See Also:
                EnableButton
                RemoveButton

            """);

        public string ShowButtonGroupDoc() => Extensions.ConvertAPLChars("""
            The ShowButtonGroup method shows or hides a ButtonGroup (and all the buttons it contains)

            Syntax:    'rib'⎕wi'XShowButtonGroup'pageTitle pageGroupTitle buttonGroupTitle visible
            or:        'ff.rib'⎕wi'*ShowButtonGroup'pageTitle pageGroupTitle buttonGroupTitle visible

            pageTitle:         the name of the Page which contains the ButtonGroup
            pageGroupTitle:    the name of the PageGroup which contains the ButtonGroup
            buttonGroupTitle:  the name of the ButtonGroup
            visible:           boolean scalar (1=the ButtonGroup is shown, 0=the ButtonGroup is hidden)

            Example:
                  'rib'⎕wi'XShowButtonGroup' 'Home' 'Font' 'Size'0
                  'rib'⎕wi'XShowButtonGroup' 'Home' 'Font' 'Size'1

            See Also:
                AddBarButtonGroup
                RemoveButtonGroup

            """);

        public string ShowGroupButtonDoc() => Extensions.ConvertAPLChars("""
            The ShowGroupButton method shows or hides a button which belongs to a ButtonGroup

            Syntax:    'rib'⎕wi'XShowGroupButton'pageTitle pageGroupTitle buttonGroupTitle buttonTitle visible
            or:        'ff.rib'⎕wi'*ShowGroupButton'pageTitle pageGroupTitle buttonGroupTitle buttonTitle visible

            pageTitle:         the name of the Page which contains the button
            pageGroupTitle:    the name of the PageGroup which contains the button
            buttonGroupTitle:  the name of the ButtonGroup which contains the button
            buttonTitle:       the button caption
            visible:           boolean scalar (1=the button is shown, 0=the button is hidden)

            Example:
                  'rib'⎕wi'XShowGroupButton' 'Home' 'Font' 'Size' 'Larger'0
                  'rib'⎕wi'XShowGroupButton' 'Home' 'Font' 'Size' 'Larger'1

            See Also:
                EnableGroupButton
                RemoveGroupButton

            """);

        public string ShowPageDoc() => Extensions.ConvertAPLChars("""
            The ShowPage method shows or hides a ribbon Page

            Syntax:    'rib'⎕wi'XShowPage'pageTitle visible
            or:        'ff.rib'⎕wi'*ShowPage'pageTitle visible

            pageTitle:  the name of the Page
            visible:    boolean scalar (1=the Page is shown, 0=the Page is hidden)

            Note:       the method also makes this Page the selected Page (see the SelectedPage property)

            Example:
                  'rib'⎕wi'XShowPage' 'Insert'0
                  'rib'⎕wi'XShowPage' 'Insert'1

            See Also:
                AddPage
                RemovePage
                SelectedPage

            """);

        public string ShowPageGroupDoc() => Extensions.ConvertAPLChars("""
            The ShowPageGroup method shows or hides a PageGroup (and all it contains)

            Syntax:    'rib'⎕wi'XShowPageGroup'pageTitle pageGroupTitle visible
            or:        'ff.rib'⎕wi'*ShowPageGroup'pageTitle pageGroupTitle visible

            pageTitle:       the name of the Page which contains the PageGroup
            pageGroupTitle:  the name of the PageGroup
            visible:         boolean scalar (1=the PageGroup is shown, 0=the PageGroup is hidden)

            Example:
                  'rib'⎕wi'XShowPageGroup' 'Home' 'Clipboard'0
                  'rib'⎕wi'XShowPageGroup' 'Home' 'Clipboard'1

            See Also:
                AddPageGroup
                RemovePageGroup

            """);

        public string ShowSplitButtonOptionDoc() => Extensions.ConvertAPLChars("""
            The ShowSplitButtonOption method shows or hides one option of the menu of a SplitButton

            Syntax:    'rib'⎕wi'XShowSplitButtonOption'pageTitle pageGroupTitle buttonTitle optionTitle visible
            or:        'ff.rib'⎕wi'*ShowSplitButtonOption'pageTitle pageGroupTitle buttonTitle optionTitle visible

            pageTitle:       the name of the Page which contains the SplitButton
            pageGroupTitle:  the name of the PageGroup which contains the SplitButton
            buttonTitle:     the SplitButton caption
            optionTitle:     the caption of the option
            visible:         boolean scalar (1=the option is shown, 0=the option is hidden)

            Example:
                  'rib'⎕wi'XShowSplitButtonOption' 'Home' 'Clipboard' 'Paste' 'Paste Special...'0
                  'rib'⎕wi'XShowSplitButtonOption' 'Home' 'Clipboard' 'Paste' 'Paste Special...'1

            See Also:
                AddSplitButtonOption
                RemoveSplitButtonOption
                ShowSplitButton

            """);

        public string EmbedInDoc() => Extensions.ConvertAPLChars("""
            The EmbedIn method places the ribbon control inside an APL form (or any other window)

            Syntax:    'rib'⎕wi'XEmbedIn'parentHwnd top left height width
            or:        'ff.rib'⎕wi'*EmbedIn'parentHwnd top left height width

            parentHwnd:  the Windows handle of the APL form (its hwnd property)
            top:         the vertical position of the control inside the form, in pixels
            left:        the horizontal position of the control inside the form, in pixels
            height:      the height of the control, in pixels
            width:       the width of the control, in pixels

            Notes:
            1.         Call XEmbedIn once, just after the object has been created with its
                       WELROFEN.RibbonDXNet.RibbonDXNet name: the control is not visible before
            2.         This method checks the licence (the licence key is read again at each call):
                       without a valid licence an error is signalled (see the Status and Activate methods)
            3.         Use the Move method to move or resize the control later
            4.         Use the Destroy method to remove the control from the form
            5.         XEmbedIn is not needed when the ribbon is created the way of the former
                       ActiveX control, as a child of the form with its where property (second
                       example): the ribbon is then in the form at once, and where moves it

            Example:
                  'fmRib'⎕wi'Create' 'Form'('scale'5)('size'400 1000)
                  hwnd←'fmRib'⎕wi'hwnd'
                  'rib'⎕wi'Create' 'WELROFEN.RibbonDXNet.RibbonDXNet'
                  'rib'⎕wi'XEmbedIn'hwnd 0 0 150 1000
                  'rib'⎕wi'XAddPage' 'Home'

            Example (the way of the former ActiveX control, no XEmbedIn):
                  'ff'⎕wi'*Create' 'Form'('*scale'5)('*size'400 1000)
                  'ff'⎕wi'*.rib.Create' 'WELROFEN.RibbonDXNet.RibbonDXNet'('*where'0 0 150 1000)
                  'ff.rib'⎕wi'*AddPage' 'Home'

            See Also:
                Move
                Destroy
                Handle

            """);

        public string MoveDoc() => Extensions.ConvertAPLChars("""
            The Move method moves and resizes the control inside the APL form

            Syntax:    'rib'⎕wi'XMove'top left height width
            or:        'ff.rib'⎕wi'*Move'top left height width

            top:       the vertical position of the control inside the form, in pixels
            left:      the horizontal position of the control inside the form, in pixels
            height:    the height of the control, in pixels
            width:     the width of the control, in pixels

            Note:      call this method from the event handler that runs when the APL form is resized,
                       so that the ribbon follows the width of the form

            Example:
                  'rib'⎕wi'XEmbedIn'hwnd 0 0 150 1000
                  'rib'⎕wi'XMove'0 0 150 800

            See Also:
                EmbedIn
                Where

            """);

        public string DestroyDoc() => Extensions.ConvertAPLChars("""
            The Destroy method removes the control from the APL form and frees the memory it uses

            Syntax:    'rib'⎕wi'XDestroy'
            or:        'ff.rib'⎕wi'*Destroy'

            Notes:
            1.         After this method the object can no longer be used: delete it
            2.         Call this method before the APL form is deleted

            Example:
                  'rib'⎕wi'XDestroy'
                  'rib'⎕wi'Delete'
                  'fmRib'⎕wi'Delete'

            See Also:
                EmbedIn

            """);

        public string ActivateDoc() => Extensions.ConvertAPLChars("""
            The Activate method installs a WELROFEN.RibbonDXNet licence key on this PC

            Syntax:    result←'rib'⎕wi'XActivate'key
            or:        result←'ff.rib'⎕wi'*Activate'key

            key:       (string) the licence key received from Galnobex Consulting
            result:    (string) OK when the key is valid: it is then stored on this PC
                       INVALID KEY when the key is not valid for WELROFEN.RibbonDXNet (or for this PC)

            Notes:
            1.         Once per PC is enough: the key stays installed
            2.         This method needs no licence itself

            Example:
                  'rib'⎕wi'XActivate' 'LICENSE_KEY'
            OK
                  'rib'⎕wi'XStatus'
            Licensed to Acme -- expires 2027-12-31.

            See Also:
                Status
                IsLicensed
                MachineCode

            """);

        public string StatusDoc() => Extensions.ConvertAPLChars("""
            The Status method returns a sentence telling the state of the WELROFEN.RibbonDXNet licence on this PC

            Syntax:    status←'rib'⎕wi'XStatus'
            or:        status←'ff.rib'⎕wi'*Status'

            status:    (string) one of:
                       Licensed to <name>.
                       Licensed to <name> -- expires <yyyy-mm-dd>.
                       Your WELROFEN.RibbonDXNet licence expired on <yyyy-mm-dd>. Please contact ...
                       Trial: <n> day(s) remaining (expires <yyyy-mm-dd>).
                       Your 30-day trial of WELROFEN.RibbonDXNet has expired. Please contact ...

            Notes:
            1.         This method needs no licence itself
            2.         Without a licence key WELROFEN.RibbonDXNet works 30 days (free trial), counted from its first
                       installation on this PC: installing it again later does not start a new trial

            Example:
                  'rib'⎕wi'XStatus'
            Licensed to Acme -- expires 2027-12-31.

            See Also:
                Activate
                DaysRemaining
                IsLicensed
                Licensee

            """);

        public string DaysRemainingDoc() => Extensions.ConvertAPLChars("""
            The DaysRemaining method returns the number of days left in the WELROFEN.RibbonDXNet licence or free trial

            Syntax:    days←'rib'⎕wi'XDaysRemaining'
            or:        days←'ff.rib'⎕wi'*DaysRemaining'

            days:      (integer) the number of days left in the licence
                       36500 when the licence has no end date
                       without a licence key: the number of days left in the 30-day free trial
                       0 when the licence or the free trial has expired

            Example:
                  'rib'⎕wi'XDaysRemaining'
            31

            See Also:
                Status

            """);

        public string LicenseeDoc() => Extensions.ConvertAPLChars("""
            The Licensee method returns the customer name held in the licence key installed on this PC

            Syntax:    name←'rib'⎕wi'XLicensee'
            or:        name←'ff.rib'⎕wi'*Licensee'

            name:      (string) the customer name, or '' when there is no valid licence key on this PC

            Example:
                  'rib'⎕wi'XLicensee'
            Acme

            See Also:
                Status

            """);

        public string IsLicensedDoc() => Extensions.ConvertAPLChars("""
            The IsLicensed method tells if a valid WELROFEN.RibbonDXNet licence key is installed on this PC

            Syntax:    licensed←'rib'⎕wi'XIsLicensed'
            or:        licensed←'ff.rib'⎕wi'*IsLicensed'

            licensed:  boolean scalar (1=a valid licence key is installed, 0=there is none)

            Note:      the result is 0 during the 30-day free trial: use Status or DaysRemaining to follow the trial

            Example:
                  'rib'⎕wi'XIsLicensed'
            1
                  :if~'rib'⎕wi'XIsLicensed'
                      ⎕←'rib'⎕wi'XStatus'
                  :endif

            See Also:
                Activate
                Status

            """);

        public string MachineCodeDoc() => Extensions.ConvertAPLChars("""
            The MachineCode method returns the code of this PC

            Syntax:    code←'rib'⎕wi'XMachineCode'
            or:        code←'ff.rib'⎕wi'*MachineCode'

            code:      (string) the code of this PC (8 characters)

            Note:      Galnobex Consulting needs this code to make a licence key that only works on this PC

            Example:
                  'rib'⎕wi'XMachineCode'
            4F7A91C2

            See Also:
                Activate

            """);

        public string ButtonItemClickDoc() => Extensions.ConvertAPLChars("""
            The ButtonItemClick event fires in APL when the user clicks a ribbon button, an option of a
            SplitButton, a button of the Quick Access Toolbar or the dialog launcher of a PageGroup

            Syntax:    'rib'⎕wi'onXButtonItemClick'handler
            or:        'ff.rib'⎕wi'*onXButtonItemClick'handler

            handler:   (string) the APL expression to run when the event fires

            ⎕warg:     in the handler, the name of the clicked button, made of the Page name,
                       the PageGroup name and the button caption separated by underscores:
                       Home_Clipboard_Paste
                       For the dialog launcher of a PageGroup: the Page name and the PageGroup name:
                       Home_Font

            Note:      the PerformClick method fires this event too

            Example:
                  'rib'⎕wi'onXButtonItemClick' 'RibButtonClick'

                ∇ RibButtonClick
            [1]   :select ⎕warg
            [2]   :case'Home_Clipboard_Paste'
            [3]       ⎕←'Paste clicked'
            [4]   :endselect
                ∇

            See Also:
                PerformClick

            """);

        public string ValueChangedDoc() => Extensions.ConvertAPLChars("""
            The ValueChanged event fires in APL when the user changes the value of a ribbon editor:
            a TextEdit, a CalcEdit, a ColorPickEdit, the Color gallery or the Font gallery

            Syntax:    'rib'⎕wi'onXValueChanged'handler
            or:        'ff.rib'⎕wi'*onXValueChanged'handler

            handler:   (string) the APL expression to run when the event fires

            ⎕warg:     in the handler, a 2-element nested vector:
            ⎕warg[1]=  the name of the object whose value changed
            ⎕warg[2]=  the new value:
                       TextEdit:       the text
                       CalcEdit:       the number
                       ColorPickEdit:  the color (3 integers: Red Green Blue)
                       Color gallery:  the color (3 integers: Red Green Blue)
                       Font gallery:   the font name and the font size, followed by the color
                                       (3 integers) when a color has been selected;
                                       the font size alone (a number) when only the size is changed;
                                       when the Font dialog is closed with OK (⎕warg[1] is then the
                                       name of the PageGroup): the font name, the font size, the color
                                       (3 integers) and 4 strings: 'bold' or '', 'italic' or '',
                                       'strikeout' or '', 'underline' or ''

            Example:
                  'rib'⎕wi'onXValueChanged' 'RibValueChanged'

                ∇ RibValueChanged
            [1]   ⎕←'New value of ',(↑⎕warg),': ',⍕2⊃⎕warg
                ∇

            See Also:
                AddTextEdit
                AddCalcEdit
                AddColorPickEdit
                AddColorGallery
                AddFontGallery

            """);

        public string RibbonClickDoc() => Extensions.ConvertAPLChars("""
            The RibbonClick event fires in APL when the user clicks the ribbon itself

            Syntax:    'rib'⎕wi'onXRibbonClick'handler
            or:        'ff.rib'⎕wi'*onXRibbonClick'handler

            handler:   (string) the APL expression to run when the event fires

            ⎕warg:     in the handler, a boolean scalar (1=the ribbon is minimized, 0=the ribbon is expanded)

            Example:
                  'rib'⎕wi'onXRibbonClick' 'RibClick'

                ∇ RibClick
            [1]   ⎕←'Ribbon clicked, minimized: ',⍕⎕warg
                ∇

            See Also:
                IsMinimized
                ExpandCollapseChanged

            """);

        public string ValidatingDoc() => Extensions.ConvertAPLChars("""
            The Validating event fires in APL when the text of a TextEdit control is being validated
            (when the user leaves the control after having changed its text)

            Syntax:    'rib'⎕wi'onXValidating'handler
            or:        'ff.rib'⎕wi'*onXValidating'handler

            handler:   (string) the APL expression to run when the event fires

            ⎕warg:     in the handler, a 2-element nested vector:
            ⎕warg[1]=  the name of the TextEdit control
            ⎕warg[2]=  its text

            Example:
                  'rib'⎕wi'onXValidating' 'RibValidating'

                ∇ RibValidating
            [1]   ⎕←'Validating ',(↑⎕warg),': ',⍕2⊃⎕warg
                ∇

            See Also:
                AddTextEdit
                Leave

            """);

        public string LeaveDoc() => Extensions.ConvertAPLChars("""
            The Leave event fires in APL when the user leaves a TextEdit control

            Syntax:    'rib'⎕wi'onXLeave'handler
            or:        'ff.rib'⎕wi'*onXLeave'handler

            handler:   (string) the APL expression to run when the event fires

            ⎕warg:     in the handler, a 2-element nested vector:
            ⎕warg[1]=  the name of the TextEdit control
            ⎕warg[2]=  its text

            Example:
                  'rib'⎕wi'onXLeave' 'RibLeave'

                ∇ RibLeave
            [1]   ⎕←'Leaving ',(↑⎕warg),': ',⍕2⊃⎕warg
                ∇

            See Also:
                AddTextEdit
                Validating

            """);

        public string SelectedIndexChangedDoc() => Extensions.ConvertAPLChars("""
            The SelectedIndexChanged event fires in APL when the user selects an item in a ComboBox control

            Syntax:    'rib'⎕wi'onXSelectedIndexChanged'handler
            or:        'ff.rib'⎕wi'*onXSelectedIndexChanged'handler

            handler:   (string) the APL expression to run when the event fires

            ⎕warg:     in the handler, a 3-element nested vector:
            ⎕warg[1]=  the name of the ComboBox control
            ⎕warg[2]=  the index of the selected item (1 for the first item)
            ⎕warg[3]=  the text of the selected item

            Example:
                  'rib'⎕wi'onXSelectedIndexChanged' 'RibComboChanged'

                ∇ RibComboChanged
            [1]   ⎕←'Item ',(⍕2⊃⎕warg),' selected in ',(↑⎕warg),': ',3⊃⎕warg
                ∇

            See Also:
                AddComboBox

            """);

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new MyRibbonControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonMiniToolbar1 = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            // 
            // 
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem1});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 2;
            this.ribbonControl1.MiniToolbars.Add(this.ribbonMiniToolbar1);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Size = new System.Drawing.Size(791, 47);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 1;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // RibbonDXNet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.HotTrack;
            this.Controls.Add(this.ribbonControl1);
            this.Name = "RibbonDXNet";
            this.Size = new System.Drawing.Size(791, 142);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        void IRibbonDXNet.EmbedIn(int parentHwnd, int top, int left, int height, int width)
        {
            WELROFEN.Licensing.LicenseGuard.Refresh();
            WELROFEN.Licensing.LicenseGuard.Ensure();
            WinFormsSetup.Ensure();
            this.EmbedIn(new System.IntPtr(parentHwnd), top, left, height, width);
        }
        void IRibbonDXNet.Move(int top, int left, int height, int width)
        {
            this.MoveTo(top, left, height, width);
        }
        void IRibbonDXNet.Destroy()
        {
            if (!this.IsDisposed)
            {
                this.Dispose();
            }
        }
        public string Activate(string key)
        {
            if (!WELROFEN.Licensing.LicenseGuard.Activate(key)) return "INVALID KEY";
            return "OK";
        }
        public string Status() => WELROFEN.Licensing.LicenseGuard.Status();

        public int DaysRemaining() => WELROFEN.Licensing.LicenseGuard.DaysRemaining();

        public string Licensee() => WELROFEN.Licensing.LicenseGuard.Licensee();

        public bool IsLicensed() => WELROFEN.Licensing.LicenseGuard.IsLicensed();

        public string MachineCode() => WELROFEN.Licensing.LicenseGuard.MachineCode;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                defaultTooltipController.HyperlinkClick -= DefaultTooltipController_HyperlinkClick;
            base.Dispose(disposing);
        }
    }
}
