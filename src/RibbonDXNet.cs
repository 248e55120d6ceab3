/*
 * Hosts a DevExpress ribbon inside a COM-visible user control, so that an APL host can build and
 * drive it through plain strings, numbers and arrays. The constructor takes
 * WinFormsSetup.CreateGate, runs the shared setup, configures the ribbon and subscribes the
 * control's own handlers. Each Add method calls LicenseGuard.Ensure first and converts its titles
 * with AV2ANSI. It then looks up the page and group by name, builds a bar item, registers it in
 * ribbonControl1.Items and links it into the group; when a lookup fails it adds nothing. The
 * methods share the public fields page, group, buttonGroup and button, which hold whatever the
 * latest call created or found. Property accessors turn APL values into colours, cultures and
 * bounds, and window messages and focus loss are turned into Enter, Leave and Validating so the
 * host sees focus changes.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;       //Stopwatch
using System.IO;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using ComTypes = System.Runtime.InteropServices.ComTypes;
using WELROFEN.Licensing;
using System.Runtime.CompilerServices;
using DevExpress.LookAndFeel;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Xml.Schema;
using System.Globalization;
using DevExpress.XtraEditors;

namespace WELROFEN.RibbonDXNet
{
    [ComVisible(true)]
    [Guid("1a06cda6-da34-4add-814c-9ee282d9d8bb")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IRibbonDXNet))]
    [ComSourceInterfaces(typeof(IRibbonDXNetEvents))]

    public partial class RibbonDXNet : EmbeddableUserControl, IRibbonDXNet, IProvideClassInfo
    {
        /// <summary>
        /// ClassId repeats the string in the Guid attribute on the class, so the two must be kept
        /// equal.
        /// </summary>
        public const string ClassId = "1a06cda6-da34-4add-814c-9ee282d9d8bb";
        public const string InterfaceId = "62e3bbe3-0ca2-498c-8bf9-ce1acc6bc777";
        public const string EventsId = "826811f6-b6cd-4245-a73b-df9683f3f469";

        /// <summary>
        /// Set once in the constructor; the Images property combines it with ImagesDll to find the
        /// image assembly on disk.
        /// </summary>
        string currentAssemblyPath;
        public Font selFont;
        public Color selColor;
        public BarButtonItem button;
        public BarButtonItem option;
        public BarButtonItem bbiFontColorPopup;
        public BarButtonItem iFontColor;
        public BarButtonGroup buttonGroup;

        public BarEditItem barEditItem;
        public BarEditItem beiFontSize;

        public CalcEdit calcEdit;

        private System.ComponentModel.IContainer components;
        private MyRibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar ribbonMiniToolbar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool ReleaseCapture();

        ComponentResourceManager? resources = new ComponentResourceManager(typeof(RibbonDXNet));
        Color previousColor = Color.FromArgb(0, 0, 1);     // to ensure that the overwrite of the color indicator is funcionning at designtime.

        /// <summary>
        /// An empty value means MessageBoxCaption builds its default text from Version instead of
        /// returning this field.
        /// </summary>
        string messageBoxCaption = "";

        /// <summary>
        /// Passes the concrete class type to ComClassInfo, so a COM client that asks for class
        /// information gets the type info of RibbonDXNet.
        /// </summary>
        int IProvideClassInfo.GetClassInfo(out ComTypes.ITypeInfo typeInfo)
        {
            return ComClassInfo.GetClassInfo(typeof(RibbonDXNet), out typeInfo);
        }
        public RepositoryItemCalcEdit repCalcEdit;
        public RepositoryItemColorPickEdit repColorPickEdit;
        public RepositoryItemSpinEdit repSpinEdit;
        public RepositoryItemTextEdit repTextEdit;
        public RepositoryItemComboBox repComboBox;

        /// <summary>
        /// The constructor subscribes this control's own RibbonDX_ handlers to each of these
        /// events, so raising one also runs that handler before or alongside any host subscriber.
        /// </summary>
        public event ButtonItemClickEvent ButtonItemClick;
        public event ValueChangedEvent ValueChanged;
        public event ExpandCollapseChangedEvent ExpandCollapseChanged;
        public event RibbonClickEvent RibbonClick;
        public event ValidatingEvent Validating;
        public event LeaveEvent Leave;
        public event SelectedIndexChangedEvent SelectedIndexChanged;

        public ColorPopup colorPopup;

        public GalleryDropDown gddFont;
        public GalleryDropDown gddFontColor;
        public GalleryItem fCurrentFontItem;
        public GalleryItem fCurrentColorItem;
        public GalleryItemGroup galleryItemGroup1;

        public PopupControlContainer popupControlContainer1;
        public PopupMenu pmenu;

        public RibbonPage page;
        public RibbonPageGroup group;

        public RibbonGalleryBarItem rgbiSkins;
        public RibbonGalleryBarItem rgbiFont;
        public RibbonGalleryBarItem rgbiFontColor;
        

        public BackstageViewControl bvc;
        public BackstageViewClientControl bvcc2;
        public BackstageViewClientControl bvcc4;
        public BackstageViewClientControl bvcc5;
        public BackstageViewClientControl bvcc6;
        public RecentItemsControl recentItemsControl;

        int previousHeight, previousWidth;
        /// <summary>
        /// Holds the process-wide default controller; CreateSuperToolTip changes its ToolTipStyle,
        /// so every tooltip that uses the default controller is affected, not only this ribbon's.
        /// </summary>
        DevExpress.Utils.ToolTipController defaultTooltipController = null;

        public RibbonDXNet()
        {
            // Serialize initialization on the same gate as WinFormsSetup so that the
            // lazy setup never races a control's InitializeComponent.
            Monitor.Enter(WinFormsSetup.CreateGate);
            // The finally releases the gate even when InitializeComponent throws, and the catch
            // logs the exception before rethrowing it unchanged, so the caller still sees the
            // original error.
            try
            {
            // Runs inside the gate, so any setup it performs has finished before this control's
            // InitializeComponent creates DevExpress components.
            WinFormsSetup.Ensure();

            InitializeComponent();

            // Defaults to true, so every AV2ANSI call in the Add methods converts the text unless
            // the host sets this to false first.
            CalledFromAPL = true;
            currentAssemblyPath = GetCurrentAssemblyPath();
            // A bare file name, resolved against currentAssemblyPath when Images loads it.
            ImagesDll = "LC.RibbonDXNet.Images.dll";
            // Setting the skin on UserLookAndFeel.Default changes it for every control in the
            // process that follows the default look and feel.
            UserLookAndFeel.Default.SetSkinStyle("Office 2013");

            ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.AllowCustomization = true;

            // ExpandCollapseItem as last item on ribbon 
            ribbonControl1.ExpandCollapseItem.Id = 0;
            // The expand/collapse item must be in Items for the ribbon to show it; it gets Id 0
            // before it is added.
            ribbonControl1.Items.Add(ribbonControl1.ExpandCollapseItem);
            ribbonControl1.AllowKeyTips = false;

            // Main Ribbon Controls choices
            ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;

            defaultTooltipController = DevExpress.Utils.ToolTipController.DefaultController;
            // DefaultController is one instance shared by every control in the process. The
            // handler added here reacts to hyperlinks in any tooltip that uses it, until Dispose
            // removes it.
            defaultTooltipController.HyperlinkClick += DefaultTooltipController_HyperlinkClick;

            this.LostFocus += RibbonDX_LostFocus;
            // Subscribed only after InitializeComponent, so controls created there are not passed
            // through RibbonDX_ControlAdded; only children added later are.
            this.ControlAdded += new System.Windows.Forms.ControlEventHandler(RibbonDX_ControlAdded);

            OnCreateControl();
            Load += new EventHandler(RibbonDX_Load);

            // Events hooks
            this.ButtonItemClick += RibbonDX_ButtonItemClick;
            this.ValueChanged += RibbonDX_ValueChanged;
            this.ExpandCollapseChanged += RibbonDX_ExpandCollapseChanged;
            this.RibbonClick += RibbonDX_RibbonClick;
            this.Validating += RibbonDX_Validating;
            this.Leave += RibbonDX_Leave;
            this.SelectedIndexChanged += RibbonDX_SelectedIndexChanged;

            // These two come straight from the inner ribbon, unlike the control-level events
            // hooked just above.
            ribbonControl1.MinimizedChanged += ribbonControl1_MinimizedChanged;
            ribbonControl1.Click += ribbonControl1_Click;
            }
            catch (Exception ex)
            {
                WinFormsSetup.LogCreateError(ex);
                throw;
            }
            finally
            {
                // Matches the Monitor.Enter at the top; every path out of the constructor passes
                // through here exactly once.
                Monitor.Exit(WinFormsSetup.CreateGate);
            }
        }

        void RibbonDX_ControlAdded(object sender, System.Windows.Forms.ControlEventArgs e)
        {
            // Hooks ValidationHandler onto the new child, so that when focus leaves that child the
            // control can raise Leave and Validating for itself.
            ActiveXControlHelpers.WireUpHandlers(e.Control, new System.EventHandler(this.ValidationHandler));
        }

        /// <summary>
        /// Turns raw window messages into focus events the host can see, and disposes the control
        /// when its window is destroyed. base.WndProc is always called last, so default processing
        /// still runs for every message, WM_DESTROY included.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == ActiveXControlHelpers.WM_SETFOCUS)
                OnEnter(EventArgs.Empty);
            else if (m.Msg == ActiveXControlHelpers.WM_PARENTNOTIFY)
            {
                // Mouse presses on a child window reach this control as WM_PARENTNOTIFY, with the
                // button message carried in WParam.
                if (m.WParam.ToInt32() == ActiveXControlHelpers.WM_LBUTTONDOWN ||
                    m.WParam.ToInt32() == ActiveXControlHelpers.WM_RBUTTONDOWN)
                {
                    // Without this check every click inside an already focused control would raise
                    // Enter again.
                    if (!ContainsFocus)
                    {
                        OnEnter(EventArgs.Empty);
                    }
                }
            }
            // The host destroying the window disposes the control.
            else if (m.Msg == ActiveXControlHelpers.WM_DESTROY && !IsDisposed && !Disposing)
            {
                // The IsDisposed and Disposing checks keep a second WM_DESTROY, or one that
                // arrives while disposal is already running, from calling Dispose again.
                Dispose();
            }
            base.WndProc(ref m);
        }

        void RibbonDX_LostFocus(object sender, System.EventArgs e)
        {
            // Focus handling on loss of focus is left to the shared helper; no event is raised
            // here.
            ActiveXControlHelpers.HandleFocus(this);
        }
        /// <summary>
        /// Called when a wired-up child raises the handler set in RibbonDX_ControlAdded. If focus
        /// is still somewhere inside this control, nothing happens. Otherwise it raises Leave, and
        /// when CausesValidation is set it also raises Validating. A cancelled validation puts
        /// focus back on ActiveControl and skips Validated; with no ActiveControl the cancel is
        /// ignored and Validated is raised anyway.
        /// </summary>
        internal void ValidationHandler(object sender, System.EventArgs e)
        {
            if (ContainsFocus)
                return;

            OnLeave(e);
            if (CausesValidation)
            {
                CancelEventArgs ev = new CancelEventArgs();
                OnValidating(ev);
                if (ev.Cancel && ActiveControl != null)
                {
                    // This control is not getting the focus.
                    ActiveControl.Focus();
                    return;
                }
                OnValidated(e);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The mask strips modifier bits, so Shift+Escape or Ctrl+Escape are swallowed as well.
            Keys key = keyData & Keys.KeyCode;
            if (key == Keys.Escape)
            {
                // Disable Escape key to cause Form close
                return true;
            }
            // Returning true above marks Escape as handled, so the hosting form never receives it;
            // all other keys take the normal route here.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public Object BackColor
        {
            get
            {
                Color c = base.BackColor;
                int[] colval = new int[] { c.R, c.G, c.B };

                return colval;
            }
            set
            {
                // ColorFromApl returns null for values it cannot read, and the colour then stays
                // unchanged. A single number such as 200 becomes {200,0,0}, a pure red.
                // Color.FromArgb throws ArgumentException when any component lies outside 0 to
                // 255.
                int[]? colval = ColorFromApl(value);
                if (colval is not null)
                    base.BackColor = Color.FromArgb(colval[0], colval[1], colval[2]);
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool CalledFromAPL { get; set; }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public Object Culture
        {
            get
            {
                try
                {
                    string[] aCulture = { System.Threading.Thread.CurrentThread.CurrentCulture.Name, WELROFEN.RibbonDXNet.Extensions.ANSI2AV(System.Threading.Thread.CurrentThread.CurrentCulture.NativeName, CalledFromAPL) };
                    return aCulture;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Extensions.MessageEx(ex));
                    // On any exception a message box is shown and an empty string is returned in
                    // place of the array.
                    return "";
                }
            }
            set
            {
                if (value is string sCulture)
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(sCulture);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(sCulture);
                }
                else if (value is string[] aCulture)
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(aCulture[0]);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(aCulture[0]);
                }
                // Under a French culture the bars and the editors speak French from now on.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "fr")
                {
                    DevExpress.XtraBars.Localization.BarLocalizer.Active = new FrenchBarLocalizer();
                    DevExpress.XtraEditors.Controls.Localizer.Active = new FrenchEditorsLocalizer();
                }
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        new public Boolean Enabled
        {
            set { base.Enabled = value; }
            get { return base.Enabled; }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public Object ForeColor
        {
            get
            {
                Color c = base.ForeColor;
                int[] colval = new int[] { c.R, c.G, c.B };
                return colval;
            }
            set
            {
                int[]? colval = ColorFromApl(value);
                if (colval is not null)
                    base.ForeColor = Color.FromArgb(colval[0], colval[1], colval[2]);
            }
        }

        public int Handle
        {
            // Returns the inner ribbon's window handle rather than this control's own, and 0 while
            // this control has no handle yet.
            get { return base.IsHandleCreated ? (int)ribbonControl1.Handle : 0; }
        }

        public string[] Images
        {
            get
            {
                // The assembly is loaded again on every read and only its manifest resource names
                // are returned; no image is loaded here.
                Assembly asm = Assembly.LoadFile(Path.Combine(currentAssemblyPath, ImagesDll));
                String[] resourceNames = asm.GetManifestResourceNames();
                return resourceNames;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public string ImagesDll { get; set; }

        /// <summary>See IRibbonDXNet.IsMinimized.</summary>
        public bool IsMinimized
        {
            get { return ribbonControl1.Minimized; }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public string MessageBoxCaption
        {
            get
            {
                // For example, with Version "2.05" and no caption set, the caption is
                // "LC.RibbonDXNet v2.05". Setting it to "" brings the default back.
                if (messageBoxCaption == "")
                    return "LC.RibbonDXNet " + "v" + Version;
                else
                    return messageBoxCaption;
            }
            set
            {
                messageBoxCaption = value;
            }
        }
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        new public Boolean Visible
        {
            set { base.Visible = value; }
            get { return base.Visible; }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public Object Where
        {
            set
            {
                int[] where = ToIntArray(value);
                int[] whereinparent = WhereInParent();
                // With fewer than four numbers only the position changes. The third and fourth
                // values come from WhereInParent, keeping the current size.
                if (3 < where.Length)
                    MoveTo(where[0], where[1], where[2], where[3]);
                else
                    MoveTo(where[0], where[1], whereinparent[2], whereinparent[3]);
            }
            get
            {
                return WhereInParent();
            }
        }


        /// <summary>See IRibbonDXNet.SelectedPage.</summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
        public string SelectedPage
        {
            // Works with the page's Name, not its visible caption; the setter assigns whatever
            // GetPageByName returns for that name.
            get { return this.ribbonControl1.SelectedPage.Name; }
            set { this.ribbonControl1.SelectedPage = this.GetPageByName(value); }
        }
        public string Version
        {
            get
            {
                System.Version version = Assembly.GetExecutingAssembly().GetName().Version;
                // The minor part is padded to two digits, so assembly version 2.5 reads as "2.05".
                return version.Major.ToString() + "." + version.Minor.ToString("D2");
            }
        }

        /// <summary>Coerces an APL value (a number, numeric vector or matrix) to int[].</summary>
        static int[] ToIntArray(object value)
        {
            if (value is int[] a) return a;
            if (value is Array arr)
            {
                int[] b = new int[arr.Length]; int i = 0;
                foreach (object o in arr) b[i++] = Convert.ToInt32(o);
                return b;
            }
            return new int[] { Convert.ToInt32(value) };
        }

        /// <summary>An APL colour - a number or RGB numeric vector.</summary>
        static int[]? ColorFromApl(object? value)
        {
            // Strings and booleans are turned away before conversion, so "255" or true never
            // becomes a colour.
            if (value is null or string or bool || (value is not Array && value is not IConvertible))
                return null;
            int[] rgb;
            try
            {
                rgb = ToIntArray(value);
            }
            catch (FormatException)
            {
                return null;
            }
            catch (InvalidCastException)
            {
                return null;
            }
            // A lone number fills only the red component: 128 gives {128,0,0}.
            if (rgb.Length == 1)
                rgb = new[] { rgb[0], 0, 0 };
            return rgb;
        }

        /// <summary>The licensee named in the key as the About box shows it;
        /// "no licence key" until the key has been entered.</summary>
        private static string AboutLicensedTo(int days)
        {
            if (LicenseGuard.IsLicensed())
            {
                string licensee = LicenseGuard.Licensee();
                return licensee.Length == 0 ? "(no name in the key)" : licensee;
            }

            if (days <= 0)
                return "(no licence key)";

            foreach (AssemblyMetadataAttribute meta
                     in Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyMetadataAttribute), false))
            {
                if (meta.Key == "LC.Licensing.TrialDays")
                    return meta.Value + "-day trial";
            }
            return "trial";
        }
        public void About()
        {
            // Called here as well as in the constructor, so the About box can be shown before any
            // instance has been created.
            WinFormsSetup.Ensure();
            // Product name from the assembly, not typed.
            string product = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name!;
            string registered = RegisteredDll;
            int days = LicenseGuard.DaysRemaining();
            MessageBox.Show(
                product + "\n"
                + "Version " + Version + "\n"
                + "© Galnobex Consulting" + "\n\n"
                + "Licensed to:       " + AboutLicensedTo(days) + "\n"
                + LicenseGuard.Status() + "\n"
                + "Remaining days:    " + (days >= 36500 ? "unlimited" : days.ToString()) + "\n"
                + "Registered dll:\n" + (registered.Length == 0 ? "(not registered)" : registered),
                product, MessageBoxButtons.OK, MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1,
                (MessageBoxOptions)(0x40000 | 0x10000));   // MB_TOPMOST | MB_SETFOREGROUND
        }
        /// <summary>
        /// Adds a page and marks it through its Tag with a three-element array: the text
        /// "ApplicationMenu", the RGB colour and the opacity. The page is fetched again by its
        /// converted title, so the lookup sees the same text AddPage received.
        /// </summary>
        public void AddBackStage(string title, int[] backColor, int opacity)
        {
            LicenseGuard.Ensure();
            // All titles come from APL 8-bit strings; decode once so that page
            // lookups, button labels and tooltips all see Unicode.
            title = title.AV2ANSI(CalledFromAPL);

            AddPage(title);
            page = GetPageByName(title);
            page.Tag = new object[] { "ApplicationMenu", backColor, opacity };

        }
        /// <summary>
        /// Adds nothing when the page or the group is not found. The name is built from the group's
        /// Name and the normalized title. Alignment is trimmed and compared case-insensitively, and
        /// only "right" changes it. An empty or blank imageFile leaves the group without an image.
        /// </summary>
        public void AddBarButtonGroup(string pageTitle, string pageGroupTitle, string buttonGroupTitle,
                                      string imageFile, string alignment)
        {
            LicenseGuard.Ensure();
            pageTitle = pageTitle.AV2ANSI(CalledFromAPL);
            pageGroupTitle = pageGroupTitle.AV2ANSI(CalledFromAPL);
            buttonGroupTitle = buttonGroupTitle.AV2ANSI(CalledFromAPL);

            page = GetPageByName(pageTitle);
            if (page is not null)
            {
                group = GetPageGroupByName(page, pageGroupTitle);
                if (group is not null)
                {
                    buttonGroup = new BarButtonGroup();
                    buttonGroup.Name = group.Name + "_" + Extensions.NormalizeName(buttonGroupTitle);
                    buttonGroup.Caption = buttonGroupTitle;

                    if (alignment.Trim().ToLower() == "right")
                        buttonGroup.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;

                    if (imageFile.Trim().Length > 0)
                    {
                        Image im = GetImage(imageFile);
                        // The image height picks the slot: a 32-pixel icon becomes LargeGlyph and
                        // a 16-pixel one becomes Glyph.
                        if (im.Height > 16)
                            buttonGroup.LargeGlyph = im;
                        else
                            buttonGroup.Glyph = im;
                    }

                    // An item shows only after it is both registered in the ribbon's Items and
                    // linked into the group's ItemLinks.
                    ribbonControl1.Items.Add(buttonGroup);
                    group.ItemLinks.Add(buttonGroup);
                }
            }
        }
        /// <summary>
        /// A non-empty string tooltip becomes a title-only super tip. A string array is handed
        /// whole to CreateSuperToolTip, and any other value, or "", adds no tooltip. The caption
        /// goes through NormalizeCaption, while the name uses NormalizeName.
        /// </summary>
        public void AddButton(string pageTitle, string pageGroupTitle,
                              string buttonTitle, string imageFile, object tooltip)
        {
            LicenseGuard.Ensure();
            pageTitle = pageTitle.AV2ANSI(CalledFromAPL);
            pageGroupTitle = pageGroupTitle.AV2ANSI(CalledFromAPL);
            buttonTitle = buttonTitle.AV2ANSI(CalledFromAPL);

            page = GetPageByName(pageTitle);
            if (page is not null)
            {
                group = GetPageGroupByName(page, pageGroupTitle);
                if (group is not null)
                {
                    // The shared button field is replaced on each call, so afterwards it refers to
                    // the latest button added by any Add method.
                    button = new BarButtonItem();
                    button.Name = group.Name + "_" + Extensions.NormalizeName(buttonTitle);
                    button.Caption = buttonTitle.NormalizeCaption();

                    if (tooltip is string tt && tt != "")
                        button.SuperTip = CreateSuperToolTip([tt.AV2ANSI(CalledFromAPL), ""]);
                    else if (tooltip is string[] superTip)
                        button.SuperTip = CreateSuperToolTip(superTip);

                    button.ItemClick += button_ItemClick;
                    if (imageFile.Trim().Length > 0)
                    {
                        Image im = GetImage(imageFile);
                        if (im.Height > 16)
                            button.LargeGlyph = im;
                        else
                            button.Glyph = im;
                    }
                    ribbonControl1.Items.Add(button);
                    group.ItemLinks.Add(button);
                }
            }
        }
        /// <summary>
        /// Element 0 is always the title. After that, a ".png" entry becomes the content image if
        /// there is none yet and fewer than two texts have been placed; any other ".png" becomes
        /// the footer image. The first text becomes the content, and each later text overwrites the
        /// footer. For {"Save","save.png","Writes file"} the image goes in the content; for
        /// {"Save","Writes file","save.png","Ctrl+S"} the count is already 2, so the image and
        /// "Ctrl+S" both go to the footer.
        /// </summary>
        private SuperToolTip CreateSuperToolTip(string[] stooltip)
        {
            SuperToolTip supertooltip = new SuperToolTip();
            SuperToolTipSetupArgs args = new SuperToolTipSetupArgs();
            int iParse = 0;
            for (int i = 0; i < stooltip.Length; i++)
            {
                if (i == 0)
                {
                    args.Title.Text = stooltip[i].AV2ANSI(CalledFromAPL);
                    iParse++;
                }
                else if (stooltip[i].Contains(".png") && args.Contents.Image is null && iParse < 2)
                {
                    Image im = GetImage(stooltip[i]);
                    args.Contents.Image = im;
                }
                else if (stooltip[i].Contains(".png"))
                {
                    args.ShowFooterSeparator = true;
                    Image imfooter = GetImage(stooltip[i]);
                    args.Footer.Image = imfooter;
                }
                else if (args.Contents.Text.Trim() == "")
                {
                    args.Contents.Text = stooltip[i].AV2ANSI(CalledFromAPL);
                    iParse++;
                }
                else
                {
                    args.ShowFooterSeparator = true;
                    args.Footer.Text = stooltip[i].AV2ANSI(CalledFromAPL);
                    iParse++;
                }
            }
            supertooltip.Setup(args);
            // HTML text lets a tooltip carry links, which DefaultTooltipController_HyperlinkClick
            // then opens.
            supertooltip.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            defaultTooltipController.ToolTipStyle = (DevExpress.Utils.ToolTipStyle)2;
            return supertooltip;
        }

        /// <summary>
        /// Opens the clicked link with the shell "open" verb, so the system's default handler for
        /// that link type runs. Any failure to start it is swallowed, and the click then has no
        /// effect.
        /// </summary>
        void DefaultTooltipController_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            Process myProcess = new Process();
            myProcess.StartInfo.FileName = e.Link;
            myProcess.StartInfo.Verb = "open";
            myProcess.StartInfo.UseShellExecute = true;
            myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            try
            {
                myProcess.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Places the button inside the bar button group that GetButtonGroupByName returns, and
        /// names it after that group. Unlike the other AddButton overload, the tooltip is a plain
        /// hint rather than a super tip, and the caption is not normalized.
        /// </summary>
        public void AddButton(string pageTitle, string pageGroupTitle, string buttonGroupTitle,
                              string buttonTitle, string imageFile, string tooltip)
        {
            LicenseGuard.Ensure();
            // Every title comes from APL as an 8-bit string: decode once so that
            // page lookups, button labels and tooltips all see Unicode.
            pageTitle = pageTitle.AV2ANSI(CalledFromAPL);
            pageGroupTitle = pageGroupTitle.AV2ANSI(CalledFromAPL);
            buttonGroupTitle = buttonGroupTitle.AV2ANSI(CalledFromAPL);
            buttonTitle = buttonTitle.AV2ANSI(CalledFromAPL);
            tooltip = tooltip.AV2ANSI(CalledFromAPL);

            page = GetPageByName(pageTitle);
            if (page is not null)
            {
                group = GetPageGroupByName(page, pageGroupTitle);
                if (group is not null)
                {
                    buttonGroup = GetButtonGroupByName(page, group, buttonGroupTitle);
                    button = new BarButtonItem();
                    button.Name = buttonGroup.Name + "_" + Extensions.NormalizeName(buttonTitle);
                    button.Caption = buttonTitle;
                    if (tooltip != "")
                        button.Hint = tooltip;

                    button.ItemClick += button_ItemClick;
                    if (imageFile.Trim().Length > 0)
                    {
                        Image im = GetImage(imageFile);
                        if (im.Height > 16)
                            button.LargeGlyph = im;
                        else
                            button.Glyph = im;
                    }
                    ribbonControl1.Items.Add(button);
                    buttonGroup.ItemLinks.Add(button);    // Caption to be displayed in LabelGroup
                }
            }
        }

        /// <summary>
        /// Behaves like AddButton with an object tooltip, and in addition sets how the button is
        /// drawn from the buttonStyle text through GetRibbonItemStyle.
        /// </summary>
        public void AddButtonWithStyle(string pageTitle, string pageGroupTitle,
                              string buttonTitle, string imageFile, object tooltip, string buttonStyle)
        {
            LicenseGuard.Ensure();
            pageTitle = pageTitle.AV2ANSI(CalledFromAPL);
            pageGroupTitle = pageGroupTitle.AV2ANSI(CalledFromAPL);
            buttonTitle = buttonTitle.AV2ANSI(CalledFromAPL);

            page = GetPageByName(pageTitle);
            if (page is not null)
            {
                group = GetPageGroupByName(page, pageGroupTitle);
                if (group is not null)
                {
                    button = new BarButtonItem();
                    button.Name = group.Name + "_" + Extensions.NormalizeName(buttonTitle);
                    button.Caption = buttonTitle.NormalizeCaption();
                    if (tooltip is string tt && tt != "")
                        button.SuperTip = CreateSuperToolTip([tt.AV2ANSI(CalledFromAPL), ""]);
                    else if (tooltip is string[] superTip)
                        button.SuperTip = CreateSuperToolTip(superTip);

                    button.ItemClick += button_ItemClick;

                    // https://docs.devexpress.com/WindowsForms/DevExpress.XtraBars.BarItem.RibbonStyle
                    // HideInRibbon 	The hidden in Ribbon BarItem
                    // Large            Item is displayed Large
                    // LargeWithoutText	Item is displayed Large Without Text
                    // Office2003       Item is displayed in Office 2003 style with text
                    // SmallWithoutText Item is displayed Small without text
                    // SmallWithText    Item is displayed Small with text
                    // LargeWithText 	Item is displayed Large with text
                    button.RibbonStyle = GetRibbonItemStyle(buttonStyle);

                    if (imageFile.Trim().Length > 0)
                    {
                        Image im = GetImage(imageFile);
                        if (im.Height > 16)
                            button.LargeGlyph = im;
                        else
                            button.Glyph = im;
                    }
                    ribbonControl1.Items.Add(button);
                    group.ItemLinks.Add(button);
                }
            }
        }
        /// <summary>
        /// Builds a calculator editor from a new repository item and a BarEditItem. The repository
        /// item's Tag holds the key later sent with ValueChanged, and width sets the BarEditItem's
        /// Width. Nothing is added when the page or the group is not found.
        /// </summary>
        public void AddCalcEdit(string pageTitle, string pageGroupTitle,
                                string calcEditTitle, string imageFile, int width)
        {
            LicenseGuard.Ensure();
            pageTitle = pageTitle.AV2ANSI(CalledFromAPL);
            pageGroupTitle = pageGroupTitle.AV2ANSI(CalledFromAPL);
            calcEditTitle = calcEditTitle.AV2ANSI(CalledFromAPL);

            page = GetPageByName(pageTitle);
            if (page is not null)
            {
                group = GetPageGroupByName(page, pageGroupTitle);
                if (group is not null)
                {
                    repCalcEdit = new RepositoryItemCalcEdit();
                    repCalcEdit.AutoHeight = false;
                    repCalcEdit.ValueChanged += repCalcEdit_ValueChanged;
                    // The key is built from the visible texts with spaces removed from the title
                    // only, so page "Home", group "Tools" and title "Unit Price" give
                    // "Home_Tools_UnitPrice". This can differ from the item's Name, which starts
                    // from group.Name.
                    repCalcEdit.Tag = page.Text + "_" + group.Text + "_" + calcEditTitle.Replace(" ", "");

                    barEditItem = new BarEditItem();
                    barEditItem.Caption = calcEditTitle;
                    barEditItem.Edit = repCalcEdit;
                    barEditItem.Name = group.Name + "_" + Extensions.NormalizeName(calcEditTitle);
                    barEditItem.Width = width;

                    if (imageFile.Trim().Length > 0)
                    {
                        Image im = GetImage(imageFile);
                        if (im.Height > 16)
                            barEditItem.LargeGlyph = im;
                        else
                            barEditItem.Glyph = im;
                    }

                    // The repository item is registered with the ribbon alongside the item that
                    // uses it.
                    ribbonControl1.RepositoryItems.Add(repCalcEdit);
                    ribbonControl1.Items.Add(barEditItem);
                    group.ItemLinks.Add(barEditItem);
                }
            }
        }
        /// <summary>
        /// Raised by the in-place CalcEdit; reads the key from the Tag seen through its Properties
        /// and passes it to ValueChanged together with the editor's current EditValue.
        /// </summary>
        void repCalcEdit_ValueChanged(object? sender, EventArgs e)
        {
            var calcEditor = sender as CalcEdit;
            var key = (string)calcEditor.Properties.Tag;
            ValueChanged(key, calcEditor.EditValue);
        }
    }
}
