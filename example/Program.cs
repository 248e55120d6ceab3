// The host's part, as the APL host in EmbedInDoc does it: a form, a RibbonDXNet embedded in it by
// its window handle, a small ribbon, every event written to the console, Destroy when it closes.
using System;
using System.Linq;
using System.Windows.Forms;
using WELROFEN.RibbonDXNet;

static class Program
{
    /// <summary>
    /// WinForms needs a single-threaded apartment on the UI thread for clipboard and drag-and-drop
    /// calls, and Application.Run below runs on this thread.
    /// </summary>
    [STAThread]
    static void Main()
    {
        Form form = new Form { Text = "RibbonDXNet example", Width = 1000, Height = 400 };
        RibbonDXNet rib = new RibbonDXNet();
        // The same object seen through IRibbonDXNet. Events are subscribed on the class, while the
        // embedding, building and layout calls go through the interface.
        IRibbonDXNet ribbon = rib;

        // Each handler only writes the event name and its arguments to the console; array
        // arguments go through Show.
        rib.ButtonItemClick += name => Console.WriteLine("ButtonItemClick " + name);
        rib.ValueChanged += (name, value) => Console.WriteLine("ValueChanged " + name + " " + Show(value));
        rib.SelectedIndexChanged += (name, index, value) => Console.WriteLine("SelectedIndexChanged " + name + " " + index + " " + value);
        rib.Validating += (name, value) => Console.WriteLine("Validating " + name + " " + Show(value));
        rib.Leave += (name, value) => Console.WriteLine("Leave " + name + " " + Show(value));
        rib.RibbonClick += minimized => Console.WriteLine("RibbonClick " + minimized);
        rib.ExpandCollapseChanged += (expanded, size, previous) => Console.WriteLine("ExpandCollapseChanged " + expanded + " " + Show(size) + " " + Show(previous));

        // Reading form.Handle creates the form's window, so the ribbon has a parent before
        // Application.Run. Resize then calls Move with the same four values, keeping the ribbon as
        // wide as the client area.
        ribbon.EmbedIn(form.Handle.ToInt32(), 0, 0, 150, form.ClientSize.Width);
        form.Resize += (sender, e) => ribbon.Move(0, 0, 150, form.ClientSize.Width);
        form.FormClosed += (sender, e) => ribbon.Destroy();

        ribbon.AddBackStage("File", new[] { 0, 0, 255 }, 100);
        ribbon.AddPage("Home");
        ribbon.AddPageGroup("Home", "Clipboard", true);
        ribbon.AddButton("Home", "Clipboard", "Paste", "Placeholder32.png", "Paste the clipboard");
        ribbon.AddSplitButton("Home", "Clipboard", "Copy", "Placeholder16.png", "Copy", new[] { "Copy", "-", "Copy as Picture" }, new[] { "", "", "" });
        ribbon.AddPageGroup("Home", "Editing");
        ribbon.AddTextEdit("Home", "Editing", "Find", "", 100, "Text to find");
        ribbon.AddComboBox("Home", "Editing", "Zoom", new[] { "50%", "100%", "200%" }, "", 80, "", true);
        ribbon.AddPageGroup("Home", "Colors");
        ribbon.AddColorGallery("Home", "Colors", "Colors");
        // Set only after the Home page has been added above.
        ribbon.SelectedPage = "Home";

        Console.WriteLine(ribbon.Status());
        Application.Run(form);
    }

    /// <summary>
    /// Arrays print as their elements joined by spaces, e.g. new[] { 3, 4 } gives "3 4". Anything
    /// else goes through Convert.ToString, which turns null into an empty string.
    /// </summary>
    static string Show(object value) => value is Array a ? string.Join(" ", a.Cast<object>()) : Convert.ToString(value);
}
