/*
 * Checks the control's identity and support members. These include the About box, the version and
 * caption, the DLL path read from the COM registration, culture and localizers, image resources,
 * help texts, the warm-up and the backstage label. ExtensionsTests covers the string helpers those
 * members use. Several tests change process-wide state, such as the registry, thread cultures and
 * the active localizers, and put it back afterwards. That depends on the assembly attribute in
 * RibbonTests.cs, which turns off parallel test runs.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraEditors.Controls;
using Microsoft.Win32;
using Xunit;

namespace WELROFEN.RibbonDXNet.Tests
{
    public class IdentityTests
    {
        [Fact]
        public void AboutShowsProductVersionMakerLicenceAndDll()
        {
            RibbonDXNet rib = new RibbonDXNet();
            string shown = null;
            // About shows a modal box and returns only when the box closes. A WinForms timer,
            // whose ticks that box's message loop still handles, therefore reads the text and
            // closes the box.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "WELROFEN.RibbonDXNet");
                if (box == null)
                    return;
                timer.Stop();
                // The text is read by reflection from the box's private field msgbox_text, so
                // renaming that field breaks this test.
                shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            timer.Start();
            rib.About();
            timer.Dispose();
            // The remaining trial time in the middle changes from run to run, so only the start
            // and the end of the text are compared.
            Assert.StartsWith("WELROFEN.RibbonDXNet\nVersion 3.05\n© Galnobex Consulting\n\nLicensed to:       30-day trial\nTrial: ", shown);
            Assert.EndsWith("Registered dll:\n(not registered)", shown);
        }

        [Fact]
        public void VersionAndMessageBoxCaptionDefault()
        {
            RibbonDXNet rib = new RibbonDXNet();
            Assert.Equal("3.05", rib.Version);
            Assert.Equal("LC.RibbonDXNet v3.05", rib.MessageBoxCaption);
            rib.MessageBoxCaption = "MyApp";
            Assert.Equal("MyApp", rib.MessageBoxCaption);
            // An empty caption falls back to the default and is not stored as given.
            rib.MessageBoxCaption = "";
            Assert.Equal("LC.RibbonDXNet v3.05", rib.MessageBoxCaption);
        }

        [Fact]
        public void TheRegisteredComHostGivesTheDllAndItsFolder()
        {
            RibbonDXNet rib = new RibbonDXNet();
            // With no COM registration, both properties give an empty string.
            Assert.Equal("", rib.RegisteredDll);
            Assert.Equal("", rib.RegisterFolder);
            string key = @"CLSID\{1A06CDA6-DA34-4ADD-814C-9EE282D9D8BB}";
            // Writing under HKEY_CLASSES_ROOT needs registry write access. The finally block
            // deletes the whole CLSID key again, even when an assertion fails.
            using (RegistryKey server = Registry.ClassesRoot.CreateSubKey(key + @"\InprocServer32"))
                server.SetValue("", @"C:\Apps\WELROFEN.RibbonDXNet.comhost.dll");
            try
            {
                // RegisteredDll drops the comhost part of the registered file name, so
                // X.comhost.dll becomes X.dll. RegisterFolder is that file's directory, with a
                // trailing backslash.
                Assert.Equal(@"C:\Apps\WELROFEN.RibbonDXNet.dll", rib.RegisteredDll);
                Assert.Equal(@"C:\Apps\", rib.RegisterFolder);
            }
            finally
            {
                Registry.ClassesRoot.DeleteSubKeyTree(key);
            }
        }

        [Fact]
        public void SettingAFrenchCultureFromAVectorMakesTheLocalizersFrench()
        {
            RibbonDXNet rib = new RibbonDXNet();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // Only the first element of the vector is used.
                rib.Culture = new[] { "fr-FR", "ignored" };
                // The getter gives the culture name and its native name, converted by
                // ANSI2AV(true).
                string[] now = (string[])rib.Culture;
                Assert.Equal("fr-FR", now[0]);
                Assert.Equal(new CultureInfo("fr-FR").NativeName.ANSI2AV(true), now[1]);
                Assert.Equal("fr-FR", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal("Annuler", BarLocalizer.Active.GetLocalizedString(BarString.Cancel));
                Assert.Equal("Annuler", Localizer.Active.GetLocalizedString(StringId.Cancel));
                Assert.Equal("<>", Localizer.Active.GetLocalizedString(StringId.FilterCriteriaToStringBinaryOperatorNotEqual));
                // An id with no French text keeps the base localizer's text.
                Assert.Equal(new Localizer().GetLocalizedString(StringId.PictureEditMenuLoad), Localizer.Active.GetLocalizedString(StringId.PictureEditMenuLoad));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
                // The localizers are static, so they are reset to new base instances before any
                // other test runs.
                BarLocalizer.Active = new BarLocalizer();
                Localizer.Active = new Localizer();
            }
            // A plain string is accepted as well. This call sets the thread cultures too, so they
            // are restored once more afterwards.
            rib.Culture = "en-US";
            Assert.Equal("English", BarLocalizer.Active.Language);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = uiCulture;
        }

        [Fact]
        public void ImagesListsTheResourcesOfTheImagesDll()
        {
            RibbonDXNet rib = new RibbonDXNet();
            Assert.Equal("LC.RibbonDXNet.Images.dll", rib.ImagesDll);
            // The names are sorted before the comparison, so the test does not depend on the order
            // Images returns them in.
            Assert.Equal(new[] { "Placeholder16.png", "Placeholder32.png" }, rib.Images.OrderBy(n => n));
        }

        [Fact]
        public void EveryHelpTextComesThroughConvertAPLChars()
        {
            RibbonDXNet rib = new RibbonDXNet();
            MethodInfo[] docs = typeof(RibbonDXNet).GetMethods().Where(m => m.Name.EndsWith("Doc") && m.GetParameters().Length == 0).ToArray();
            // Because the count is compared with the interface's Doc count minus one, the class
            // must have at least as many Doc methods as IRibbonDXNet.
            Assert.True(docs.Length > typeof(IRibbonDXNet).GetMethods().Count(m => m.Name.EndsWith("Doc")) - 1);
            foreach (MethodInfo doc in docs)
            {
                string text = (string)doc.Invoke(rib, null);
                Assert.True(text.Length > 40, doc.Name);
                // Every text must be longer than 40 characters, with its line feeds dropped and ⎕
                // mapped by ConvertAPLChars.
                Assert.False(text.Contains("\n") || text.Contains("⎕"), doc.Name);
            }
            Assert.StartsWith("The AddPage method allows to add a new ribbon Page (or Tab) to the ribbon.\r\rSyntax:    'rib'\u0095wi'XAddPage'pageTitle", rib.AddPageDoc());
        }

        [Fact]
        public void WarmUpPreparesOnceInTheBackground()
        {
            // WarmUp's state is shared by all instances. Once the work is done, a new Start does
            // not run it again, and a new instance reports the same Milliseconds.
            WarmUp warmUp = new WarmUp();
            warmUp.Start();
            // SpinUntil waits at most 60 seconds. The assertion after it fails if the warm-up did
            // not finish in that time.
            SpinWait.SpinUntil(warmUp.IsReady, 60000);
            Assert.True(warmUp.IsReady());
            Assert.Equal("", warmUp.Error());
            int milliseconds = warmUp.Milliseconds();
            Assert.True(milliseconds >= 0);
            new WarmUp().Start();
            // A second run begun by Start would have time in this pause to change Milliseconds, so
            // an unchanged value shows that none ran.
            Thread.Sleep(200);
            Assert.Equal(milliseconds, new WarmUp().Milliseconds());
        }

        [Fact]
        public void ClassInfoIsNotImplementedWithoutATypeLibrary()
        {
            // GetClassInfo returns E_NOTIMPL and gives no ITypeInfo.
            int result = ((IProvideClassInfo)new RibbonDXNet()).GetClassInfo(out var typeInfo);
            Assert.Equal(unchecked((int)0x80004001), result);
            Assert.Null(typeInfo);
        }

        [Fact]
        public void TheBackstageLabelIsBoldWithALineUnderAndGrowsWithItsText()
        {
            BackstageViewLabel label = new BackstageViewLabel { Width = 120, Text = "Recent" };
            // At a width of 120 the longer text wraps, so the label's height must grow.
            int oneLine = label.Height;
            label.Text = "Recent documents opened on this computer, newest first";
            Assert.True(label.Height > oneLine);
            Assert.True(label.Appearance.Font.Bold);
            using System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(label.Width, label.Height);
            label.DrawToBitmap(bitmap, label.ClientRectangle);
            // The line under the text is drawn on the bottom row, so that row must differ from the
            // row two pixels above it.
            Assert.NotEqual(bitmap.GetPixel(60, label.Height - 3).ToArgb(), bitmap.GetPixel(60, label.Height - 1).ToArgb());
        }
    }

    public class ExtensionsTests
    {
        [Fact]
        public void AplTextIsConvertedOnlyWhenCalledFromApl()
        {
            Assert.Equal("Qualité", "Qualit\u201a".AV2ANSI(true));
            Assert.Equal("Qualit\u201a", "Qualité".ANSI2AV(true));
            Assert.Equal("Qualit\u201a", "Qualit\u201a".AV2ANSI(false));
            Assert.Equal("Qualité", "Qualité".ANSI2AV(false));
        }

        [Fact]
        public void ConvertAPLCharsReplacesTokensMapsGlyphsAndDropsLineFeeds()
        {
            // Mono has no system ANSI code page, so the glyphs' bytes are read as Latin1.
            Assert.Equal("x\u0006y\r\u0095z\u00fd", "xAPLLEFTy\r\n⎕z¯".ConvertAPLChars());
            Assert.Equal("plain text", "plain text".ConvertAPLChars());
            // A token that holds a shorter one is replaced whole.
            Assert.Equal("⍠", "APLUPBARUP".ConvertAPLChars());
            // A glyph and its token name convert to the same result.
            Assert.Equal("⊂".ConvertAPLChars(), "APLENCLOSE".ConvertAPLChars());
        }

        [Fact]
        public void NamesAndCaptionsAreNormalized()
        {
            // NormalizeName drops the hyphen and the percent sign but keeps spaces, so Net-Total %
            // becomes NetTotal with a trailing space.
            Assert.Equal("NetTotal ", "Net-Total %".NormalizeName());
            // NormalizeCaption removes a trailing part in parentheses together with the space
            // before it. Other leading and trailing spaces stay.
            Assert.Equal("Save", "Save (Ctrl+S)".NormalizeCaption());
            Assert.Equal(" Save ", " Save ".NormalizeCaption());
            Assert.Equal("Print Preview", "Print Preview".NormalizeName());
        }

        [Fact]
        public void MessageExAndRemoveDiacritics()
        {
            Exception ex;
            try { throw new InvalidOperationException("outer", new ArgumentException("inner")); }
            catch (Exception caught) { ex = caught; }
            // MessageEx puts the outer and inner messages on separate lines, then a blank line and
            // the stack trace.
            Assert.StartsWith("outer\ninner\n\nStack Trace:\n", ex.MessageEx());
            Assert.Equal("plain ASCII", "plain ASCII".RemoveDiacritics());
        }
    }
}
