// Stand-in for DevExpress (no registry here serves it): the editors, repository items, label and
// font dialog that WELROFEN.RibbonDXNet calls. An in-place editor of a BarEditItem is a BaseEdit
// whose Properties is the repository item; its public user-action members (Type, LeaveEditor,
// OpenList, Pick, EnterValue, OpenPopup, ClosePopup) raise what that user action raises.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : Control
    {
        object editValue;
        BarEditItem owner;
        public RepositoryItem Properties { get; private set; }

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value))
                    return;
                object previous = editValue;
                editValue = value;
                Properties.OnEditValueChanged(this);
                OnEditValueChanged(previous);
            }
        }

        protected virtual void OnEditValueChanged(object previous) { }

        internal void Attach(BarEditItem item, RepositoryItem properties)
        {
            owner = item;
            Properties = properties;
            editValue = item.EditValue;
        }

        /// <summary>The editor's value goes to its bar item, as when the user confirms it.</summary>
        protected void Post()
        {
            if (owner != null)
                owner.EditValue = EditValue;
        }

        /// <summary>The user leaves the editor: its value is posted, then Leave and Validating.</summary>
        public void LeaveEditor()
        {
            Post();
            Properties.OnLeave(this);
            // Validating here gets a fresh CancelEventArgs whose Cancel is never read, and Leave
            // and Validating come only from LeaveEditor. In WinForms, a Validating handler that
            // sets Cancel keeps focus in the control; this stub does nothing of the kind.
            Properties.OnValidating(this, new CancelEventArgs());
        }
    }

    public class TextEdit : BaseEdit
    {
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        /// <summary>The user types text; an editor whose text box is disabled takes none.</summary>
        public void Type(string text)
        {
            if (Properties.TextEditStyle == TextEditStyles.Standard)
                EditValue = text;
        }
    }

    public class ComboBoxEdit : TextEdit
    {
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        public object SelectedItem => SelectedIndex < 0 ? null : Properties.Items[SelectedIndex];

        public int SelectedIndex
        {
            get => Properties.Items.IndexOf(EditValue);
            set
            {
                if (value != SelectedIndex)
                    EditValue = value < 0 ? null : Properties.Items[value];
            }
        }

        /// <summary>A new value that moves the index, a pick or a cleared value, raises SelectedIndexChanged.</summary>
        protected override void OnEditValueChanged(object previous)
        {
            if (Properties.Items.IndexOf(previous) != SelectedIndex)
                Properties.OnSelectedIndexChanged(this);
        }

        /// <summary>The user opens the list.</summary>
        public void OpenList() => Properties.OnPopup(this);

        /// <summary>The user picks the item at this 0-based index.</summary>
        public void Pick(int index)
        {
            SelectedIndex = index;
            Post();
        }
    }

    public class CalcEdit : BaseEdit
    {
        public new RepositoryItemCalcEdit Properties => (RepositoryItemCalcEdit)base.Properties;

        /// <summary>The user enters a value in the calculator.</summary>
        public void EnterValue(decimal value)
        {
            EditValue = value;
            Properties.OnValueChanged(this);
            Post();
        }
    }

    public class ColorPickEdit : BaseEdit
    {
        public new RepositoryItemColorPickEdit Properties => (RepositoryItemColorPickEdit)base.Properties;

        /// <summary>The user opens the colour popup; false when a handler cancels it.</summary>
        public bool OpenPopup()
        {
            CancelEventArgs e = new CancelEventArgs();
            Properties.OnQueryPopUp(this, e);
            return !e.Cancel;
        }

        /// <summary>The user closes the popup: with a picked colour, or cancelled (null).</summary>
        public void ClosePopup(Color? picked)
        {
            CloseUpEventArgs e = picked.HasValue
                ? new CloseUpEventArgs(picked.Value, true, PopupCloseMode.Normal)
                : new CloseUpEventArgs(EditValue, false, PopupCloseMode.Cancel);
            Properties.OnCloseUp(this, e);
            if (e.AcceptValue)
            {
                EditValue = e.Value;
                Post();
            }
        }
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum LineLocation { Default, Top, Bottom, Left, Right, Center }

    /// <summary>A label drawn in its Appearance font; with AutoSizeMode Vertical its height follows
    /// the wrapped text, and a visible bottom line is drawn under it.</summary>
    public class LabelControl : Control
    {
        const int LineSpace = 4;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode { get; set; }
        public LineLocation LineLocation { get; set; }
        public bool LineVisible { get; set; }
        public bool ShowLineShadow { get; set; }

        TextFormatFlags Flags => TextFormatFlags.WordBreak | TextFormatFlags.Left | TextFormatFlags.Top;

        void FitHeight()
        {
            if (AutoSizeMode != LabelAutoSizeMode.Vertical)
                return;
            int height = TextRenderer.MeasureText(Text, Appearance.Font, new Size(Math.Max(Width, 1), int.MaxValue), Flags).Height + LineSpace;
            if (Height != height)
                Height = height;
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); FitHeight(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Appearance.Font, ClientRectangle, Appearance.ForeColor, Flags);
            if (LineVisible && LineLocation == LineLocation.Bottom)
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }
    }

    /// <summary>A font dialog: family list, size, styles, OK and Cancel. OK sets ResultFont.</summary>
    public class XtraFontDialog : Form
    {
        readonly ListBox families = new ListBox { Dock = DockStyle.Fill };
        readonly NumericUpDown size = new NumericUpDown { Dock = DockStyle.Top, Minimum = 1, Maximum = 400, DecimalPlaces = 1 };
        readonly CheckBox[] styles =
        {
            new CheckBox { Text = "Bold", Tag = FontStyle.Bold }, new CheckBox { Text = "Italic", Tag = FontStyle.Italic },
            new CheckBox { Text = "Strikeout", Tag = FontStyle.Strikeout }, new CheckBox { Text = "Underline", Tag = FontStyle.Underline },
        };

        public XtraFontDialog(Font font)
        {
            Text = "Font";
            ClientSize = new Size(320, 360);
            families.Items.AddRange(FontFamily.Families.Select(f => (object)f.Name).ToArray());
            families.SelectedItem = font.FontFamily.Name;
            size.Value = (decimal)font.Size;
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 64 };
            foreach (CheckBox style in styles)
            {
                style.Checked = font.Style.HasFlag((FontStyle)style.Tag);
                bottom.Controls.Add(style);
            }
            Button ok = new Button { Text = "OK" }, cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += (sender, e) => Choose();
            bottom.Controls.Add(ok);
            bottom.Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(families);
            Controls.Add(size);
            Controls.Add(bottom);
        }

        public Font ResultFont { get; private set; }

        /// <summary>The user picks family, size and style, then presses OK.</summary>
        public void Choose(string family, float emSize, FontStyle style)
        {
            families.SelectedItem = family;
            size.Value = (decimal)emSize;
            foreach (CheckBox box in styles)
                box.Checked = style.HasFlag((FontStyle)box.Tag);
            Choose();
        }

        void Choose()
        {
            FontStyle style = FontStyle.Regular;
            foreach (CheckBox box in styles)
                if (box.Checked)
                    style |= (FontStyle)box.Tag;
            ResultFont = new Font((string)families.SelectedItem, (float)size.Value, style);
            DialogResult = DialogResult.OK;
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component
    {
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public bool AutoHeight { get; set; } = true;
        public event EventHandler EditValueChanged;
        public event EventHandler Leave;
        public event CancelEventHandler Validating;

        internal virtual BaseEdit CreateEditor() => new BaseEdit();
        internal void OnEditValueChanged(BaseEdit editor) => EditValueChanged?.Invoke(editor, EventArgs.Empty);
        internal void OnLeave(BaseEdit editor) => Leave?.Invoke(editor, EventArgs.Empty);
        internal void OnValidating(BaseEdit editor, CancelEventArgs e) => Validating?.Invoke(editor, e);
    }

    public class RepositoryItemCollection : List<RepositoryItem> { }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public TextEditStyles TextEditStyle { get; set; }
        internal override BaseEdit CreateEditor() => new TextEdit();
    }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        public List<object> Items { get; } = new List<object>();
        public event EventHandler SelectedIndexChanged;
        public event EventHandler Popup;
        internal override BaseEdit CreateEditor() => new ComboBoxEdit();
        internal void OnSelectedIndexChanged(BaseEdit editor) => SelectedIndexChanged?.Invoke(editor, EventArgs.Empty);
        internal void OnPopup(BaseEdit editor) => Popup?.Invoke(editor, EventArgs.Empty);
    }

    public class RepositoryItemCalcEdit : RepositoryItem
    {
        public event EventHandler ValueChanged;
        internal override BaseEdit CreateEditor() => new CalcEdit();
        internal void OnValueChanged(BaseEdit editor) => ValueChanged?.Invoke(editor, EventArgs.Empty);
    }

    public class RepositoryItemColorPickEdit : RepositoryItem
    {
        public event CancelEventHandler QueryPopUp;
        public event CloseUpEventHandler CloseUp;
        internal override BaseEdit CreateEditor() => new ColorPickEdit();
        internal void OnQueryPopUp(BaseEdit editor, CancelEventArgs e) => QueryPopUp?.Invoke(editor, e);
        internal void OnCloseUp(BaseEdit editor, CloseUpEventArgs e) => CloseUp?.Invoke(editor, e);
    }

    public class RepositoryItemSpinEdit : RepositoryItem
    {
        public decimal MaxValue { get; set; }
        public decimal MinValue { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value, bool acceptValue, PopupCloseMode closeMode) { Value = value; AcceptValue = acceptValue; CloseMode = closeMode; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
        public PopupCloseMode CloseMode { get; }
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class CustomDrawBarItemEventArgs : EventArgs { }
}

namespace DevExpress.XtraEditors.Popup
{
    public static class ColorListBoxViewInfo
    {
        public static Color[] WebColors { get; } = Known(false);
        public static Color[] SystemColors { get; } = Known(true);

        static Color[] Known(bool system) => Enum.GetValues(typeof(KnownColor)).Cast<KnownColor>()
            .Select(Color.FromKnownColor).Where(c => c.IsSystemColor == system).ToArray();
    }
}
