// Stand-in for DevExpress (no registry here serves it): the DevExpress.Utils, Utils.Drawing and
// LookAndFeel types that WELROFEN.RibbonDXNet calls. It keeps what the product puts in and gives it back.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum ToolTipStyle { Default, Windows7, Office2013 }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public static Font DefaultFont => Control.DefaultFont;
        public Font Font { get; set; } = DefaultFont;
        public Color ForeColor { get; set; } = Color.Black;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        /// <summary>
        /// The real AppearanceObject.Clone copies every appearance setting, options included; this
        /// stub copies only Font and ForeColor.
        /// </summary>
        public object Clone() => new AppearanceObject { Font = Font, ForeColor = ForeColor };
        public Brush GetForeBrush(GraphicsCache cache) => cache.GetSolidBrush(ForeColor);
        public void DrawString(GraphicsCache cache, string text, Rectangle bounds) =>
            cache.DrawString(text, Font, GetForeBrush(cache), bounds, StringFormat.GenericDefault);
    }

    public class ToolTipItem
    {
        public string Text { get; set; } = "";
        public Image Image { get; set; }
    }

    public class SuperToolTipSetupArgs
    {
        public ToolTipItem Title { get; } = new ToolTipItem();
        public ToolTipItem Contents { get; } = new ToolTipItem();
        public ToolTipItem Footer { get; } = new ToolTipItem();
        public bool ShowFooterSeparator { get; set; }
    }

    public class SuperToolTip
    {
        /// <summary>What Setup was given: title, contents, footer and the separator flag.</summary>
        public SuperToolTipSetupArgs Content { get; private set; } = new SuperToolTipSetupArgs();
        public DefaultBoolean AllowHtmlText { get; set; }
        /// <summary>
        /// The real Setup builds the tooltip's items from the args; this stub only keeps the args
        /// object, which Content gives back.
        /// </summary>
        public void Setup(SuperToolTipSetupArgs args) => Content = args;
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Link { get; set; }
    }

    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class ToolTipController
    {
        public static ToolTipController DefaultController { get; } = new ToolTipController();
        public ToolTipStyle ToolTipStyle { get; set; }
        public event HyperlinkClickEventHandler HyperlinkClick;
    }

    public static class ControlUtils
    {
        static readonly string[] SymbolFamilies = { "Symbol", "Wingdings", "Webdings", "Dingbats", "Marlett" };

        /// <summary>A font whose characters are symbols rather than letters: the symbol
        /// character set, or a family known as a symbol set.</summary>
        public static bool IsSymbolFont(Font font) =>
            font.GdiCharSet == 2 || SymbolFamilies.Any(n => font.FontFamily.Name.IndexOf(n, StringComparison.OrdinalIgnoreCase) >= 0);
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
        /// <summary>
        /// The real GraphicsCache hands out cached brushes that it owns and disposes; this stub
        /// makes a new SolidBrush on every call.
        /// </summary>
        public Brush GetSolidBrush(Color color) => new SolidBrush(color);
        public void FillRectangle(Brush brush, Rectangle bounds) => Graphics.FillRectangle(brush, bounds);
        public SizeF CalcTextSize(string text, Font font, StringFormat format, int maxWidth) =>
            Graphics.MeasureString(text, font, maxWidth, format);
        public void DrawString(string text, Font font, Brush brush, Rectangle bounds, StringFormat format) =>
            Graphics.DrawString(text, font, brush, bounds, format);
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        /// <summary>The skins this stand-in knows; it draws none of them.</summary>
        public static readonly string[] SkinNames = { "Office 2013", "Office 2016 Colorful", "Office 2019 Black", "Basic", "Visual Studio 2013 Light" };
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; private set; } = SkinNames[0];
        /// <summary>
        /// The real SetSkinStyle restyles the controls in the named skin; this stub only stores the
        /// name.
        /// </summary>
        public void SetSkinStyle(string skinName) => SkinName = skinName;
    }
}
