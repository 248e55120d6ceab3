using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace WELROFEN.RibbonDXNet.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[DebuggerNonUserCode]
internal class Resources
    {
	    private static global::System.Resources.ResourceManager resourceMan;

	    private static global::System.Globalization.CultureInfo resourceCulture;

	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    internal static global::System.Resources.ResourceManager ResourceManager
	    {
		get
		{
		    if (object.ReferenceEquals(resourceMan, null))
		    {
			global::System.Resources.ResourceManager resourceManager = new global::System.Resources.ResourceManager("WELROFEN.RibbonDXNet.Properties.Resources", typeof(Resources).Assembly);
			resourceMan = resourceManager;
		    }
		    return resourceMan;
		}
	    }

	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    internal static global::System.Globalization.CultureInfo Culture
	    {
		get
		{
		    return resourceCulture;
		}
		set
		{
		    resourceCulture = value;
		}
	    }

	    internal static global::System.Drawing.Bitmap ApplicationButton
	    {
		get
		{
		    object obj = ResourceManager.GetObject("ApplicationButton", resourceCulture);
		    return (global::System.Drawing.Bitmap)obj;
		}
	    }

	    internal static global::System.Drawing.Bitmap SuperToolTipImage
	    {
		get
		{
		    object obj = ResourceManager.GetObject("SuperToolTipImage", resourceCulture);
		    return (global::System.Drawing.Bitmap)obj;
		}
	    }

	    internal Resources()
	    {
	    }
    }
}
