using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace WELROFEN.RibbonDXNet
{
    /// <summary>
    /// The font colour chooser that AddFontGallery puts into its popup container: a list of the
    /// web colours. The colour the user picks becomes ResultColor, the font colour button is
    /// clicked so the control takes it, the popup closes, and ColorValueChanged reports it under
    /// the name given (the font gallery's).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ColorPopup
    {
        public delegate void ColorValueChangedEvent(string objectName, Color color);

        public event ColorValueChangedEvent ColorValueChanged;

        readonly PopupControlContainer container;
        readonly string objectName;
        readonly BarButtonItem fontColorItem;

        public ColorPopup(PopupControlContainer container, string objectName, BarButtonItem fontColorItem, RibbonDXNet owner)
        {
            this.container = container;
            this.objectName = objectName;
            this.fontColorItem = fontColorItem;

            ListBox colors = new ListBox { Dock = DockStyle.Fill, DrawMode = DrawMode.OwnerDrawFixed, Font = owner.Font };
            colors.Items.AddRange(DevExpress.XtraEditors.Popup.ColorListBoxViewInfo.WebColors
                .Where(c => c != Color.Transparent).Cast<object>().ToArray());
            colors.DrawItem += (sender, e) =>
            {
                if (e.Index < 0)
                    return;
                Color color = (Color)colors.Items[e.Index];
                e.DrawBackground();
                using (Brush swatch = new SolidBrush(color))
                    e.Graphics.FillRectangle(swatch, e.Bounds.Left + 2, e.Bounds.Top + 2, 24, e.Bounds.Height - 4);
                TextRenderer.DrawText(e.Graphics, color.Name, e.Font, new Point(e.Bounds.Left + 30, e.Bounds.Top), e.ForeColor);
            };
            colors.SelectedIndexChanged += (sender, e) =>
            {
                if (colors.SelectedItem is Color color)
                    Pick(color);
            };
            container.Size = new Size(180, 240);
            container.Controls.Add(colors);
        }

        public Color ResultColor { get; set; }

        void Pick(Color color)
        {
            ResultColor = color;
            container.Hide();
            fontColorItem.PerformClick();
            ColorValueChanged?.Invoke(objectName, color);
        }
    }
}
