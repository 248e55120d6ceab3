/*
 * Imports the COM IProvideClassInfo interface; PreserveSig returns GetClassInfo's HRESULT instead
 * of throwing.
 */
using System.Runtime.InteropServices;

namespace WELROFEN.RibbonDXNet
{
	[Guid("B196B283-BAB4-101A-B69C-00AA00341D07")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IProvideClassInfo
    {
	    [PreserveSig]
	    int GetClassInfo(out global::System.Runtime.InteropServices.ComTypes.ITypeInfo typeInfo);
    }
}
