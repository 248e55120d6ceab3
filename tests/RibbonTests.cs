using System.Collections.Generic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WELROFEN.RibbonDXNet.Tests
{
    public class RibbonTests
    {
        [Fact]
        public void PerformClickRaisesButtonItemClick()
        {
            var rib = new RibbonDXNet();
            var clicks = new List<string>();
            rib.ButtonItemClick += clicks.Add;
            rib.AddPage("Home");
            rib.AddPageGroup("Home", "Clipboard");
            rib.AddButton("Home", "Clipboard", "Paste", "", "");
            rib.PerformClick("Home", "Clipboard", "Paste");
            Assert.Equal(new[] { "Home_Clipboard_Paste" }, clicks);
        }
    }
}
