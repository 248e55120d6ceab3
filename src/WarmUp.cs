using System.Drawing;
using System.Runtime.InteropServices;

namespace WELROFEN.RibbonDXNet
{
	/// <summary>
	/// Off-thread pre-warmer.
	/// </summary>
	[ComVisible(true),
	ClassInterface(ClassInterfaceType.None),
	Guid(WarmUp.ClassId),
	ComDefaultInterface(typeof(IWarmUp))]
public class WarmUp : WELROFEN.RibbonDXNet.IWarmUp, IProvideClassInfo
    {
    public const string ClassId = "764f769d-18db-43c7-983c-4260dd368d15";
    public const string InterfaceId = "692ef758-cab7-48d2-a844-2f5eb7a6b624";
    // singleton + lock: only the FIRST call to any entry point pays for the warm-up -
    // every later consumer sits on an already finished copy (at most ONE warm-up will ever run)
    static readonly object Gate = new object();
    static bool started;
    static volatile bool ready;
    static volatile string error = "";
    static volatile int milliseconds;

		int IProvideClassInfo.GetClassInfo(out System.Runtime.InteropServices.ComTypes.ITypeInfo typeInfo)
		    => ComClassInfo.GetClassInfo(typeof(WarmUp), out typeInfo);

		/// <summary>
    /// Idempotent: the same warmup runs at most once, and the extra call returns without starting another.
    /// </summary>
    public void Start()
    {
        lock (Gate)
        {
            if (started) return; // exactly ONE warm-up takes place
            started = true;
        }
        System.Threading.Thread thr = new System.Threading.Thread(Prepare) { IsBackground = true };
        thr.SetApartmentState(System.Threading.ApartmentState.STA); // WinForms controls want STA
        thr.Name = "WELROFEN.RibbonDXNet warm-up";
        thr.Start();
    }

    public bool IsReady() => ready;

    /// <summary>
    /// Duration of the off-thread pre-warm (milliseconds).
    /// </summary>
    public int Milliseconds() => milliseconds;

	public string Error() => error;

	/// <summary>
	/// Pre-touches every installed font that has a regular style.
	/// </summary>
	static void TouchFonts()
    {
        Rectangle cell = new Rectangle(0, 0, 32, 28);
        foreach (FontFamily fam in FontFamily.Families)
        {
	            try
	            {
	                if (!fam.IsStyleAvailable(FontStyle.Regular)) continue;
	                using (Font f9 = new Font(fam.Name, 9f)) DevExpress.Utils.ControlUtils.IsSymbolFont(f9);
	                using (Font big = new Font(fam.Name, 12f))
	                using (Bitmap bmp = new Bitmap(32, 28))
	                using (Graphics g = Graphics.FromImage(bmp))
	                using (StringFormat sf = new StringFormat())
	                {
	                    sf.Alignment = StringAlignment.Center; sf.LineAlignment = StringAlignment.Center;
	                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
	                    g.DrawString("Aa", big, Brushes.Black, cell, sf);
	                }
	            }
            catch { }
        }
    }

    /// <summary>
		/// Own thread: builds and disposes one control, then touches the fonts.
		/// </summary>
		static void Prepare()
    {
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            try
            {
                new RibbonDXNet().Dispose();
                TouchFonts();
            }
            catch (System.Exception ex) { error = ex.GetType().Name + ": " + ex.Message; }
            milliseconds = (int)sw.ElapsedMilliseconds;
            ready = true;
        }
    }
}
