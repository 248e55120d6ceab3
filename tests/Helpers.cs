/*
 * Lets tests reach from a ribbon control down to the DevExpress objects it builds: the ribbon,
 * then a page group, then a link, then the typed item. Home builds the base layout that most tests
 * start from.
 */
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace WELROFEN.RibbonDXNet.Tests
{
    static class Helpers
    {
        public static RibbonControl Ribbon(this RibbonDXNet rib) => (RibbonControl)rib.Controls[0];

        /// <summary>
        /// The group's text is trimmed because AddPageGroup can pad it. First throws when nothing
        /// matches, while Link gives null.
        /// </summary>
        public static RibbonPageGroup Group(this RibbonDXNet rib, string page, string group) =>
            rib.GetPageByName(page).Groups.Cast<RibbonPageGroup>().First(g => g.Text.Trim() == group);

        public static BarItemLink Link(this RibbonPageGroup group, string caption) =>
            group.ItemLinks.Cast<BarItemLink>().FirstOrDefault(l => l.Caption == caption);

        public static T Item<T>(this RibbonDXNet rib, string page, string group, string caption) where T : BarItem =>
            (T)rib.Group(page, group).Link(caption).Item;

        /// <summary>A ribbon with page Home and group Clipboard (with its dialog launcher).</summary>
        public static RibbonDXNet Home()
        {
            RibbonDXNet rib = new RibbonDXNet();
            rib.AddPage("Home");
            rib.AddPageGroup("Home", "Clipboard", true);
            return rib;
        }
    }
}
