using System;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using System.Threading;
using System.Windows.Forms;

namespace WELROFEN.RibbonDXNet
{
	internal static class WinFormsSetup
    {
	    static bool done;

	/// <summary>
	/// Makes the DLL's own assemblies visible to the loader, then sets up WinForms. Idempotent.
	/// </summary>
	public static void Ensure()
	{
	    lock (CreateGate)
	    {
		if (done)
		{
		    return;
		}

		ShareOwnDllsWithMainContext();
		Application.EnableVisualStyles();
		try
		{
		    Application.SetCompatibleTextRenderingDefault(false);
		}
		catch (InvalidOperationException)
		{
		}
		done = true;
	    }
	}

	/// <summary>
	/// File the startup errors are written to - in the temp folder, outside any process
	/// output redirection.
	/// </summary>
	internal static string CreateErrorFile
	{
	    get
	    {
		return Path.Combine(Path.GetTempPath(), typeof(WinFormsSetup).Assembly.GetName().Name + ".CreateError.txt");
	    }
	}

	internal static readonly object CreateGate = new object();

	internal static void LogCreateError(Exception ex)
	{
	    try
	    {
		string path = WinFormsSetup.CreateErrorFile;
		string[] parts = new string[]
		{
		    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
		    "  ",
		    typeof(WinFormsSetup).Assembly.GetName().Name,
		    " ",
		    typeof(WinFormsSetup).Assembly.GetName().Version?.ToString(),
		    " could not be created",
		    Environment.NewLine,
		    "Thread: ",
		    Thread.CurrentThread.Name ?? "(the caller's thread)",
		    Environment.NewLine,
		    "Dll: ",
		    typeof(WinFormsSetup).Assembly.Location,
		    Environment.NewLine,
		    Environment.NewLine,
		    ex?.ToString(),
		    Environment.NewLine
		};
		File.WriteAllText(path, string.Concat(parts));
	    }
	    catch (Exception)
	    {
	    }
	}

	/// <summary>
	/// The own libraries reference each other. When the dll lives in its own load context,
	/// names the default context cannot resolve are looked up among the assemblies of the
	/// dll's context, then in the dll's folder. Satellite assemblies are left alone.
	/// </summary>
	static void ShareOwnDllsWithMainContext()
	{
	    Assembly own = typeof(WinFormsSetup).Assembly;
	    AssemblyLoadContext context = AssemblyLoadContext.GetLoadContext(own);
	    if (context == null || object.ReferenceEquals(context, AssemblyLoadContext.Default) || string.IsNullOrEmpty(own.Location))
	    {
		return;
	    }

	    string folder = Path.GetDirectoryName(own.Location);
	    AssemblyLoadContext.Default.Resolving += delegate (AssemblyLoadContext _, AssemblyName name)
	    {
		try
		{
		    if (!string.IsNullOrEmpty(name.CultureName))
		    {
			return null;
		    }

		    foreach (Assembly loaded in context.Assemblies)
		    {
			if (string.Equals(loaded.GetName().Name, name.Name, StringComparison.OrdinalIgnoreCase))
			{
			    return loaded;
			}
		    }

		    string candidate = Path.Combine(folder, name.Name + ".dll");
		    return File.Exists(candidate) ? context.LoadFromAssemblyPath(candidate) : null;
		}
		catch (Exception)
		{
		    return null;
		}
	    };
	}
    }
}
