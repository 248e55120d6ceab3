using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace WELROFEN.RibbonDXNet {
  [ComVisible(false)]
  public static class ComClassInfo {
    const int S_OK = 0;
    const int E_NOTIMPL = unchecked((int)0x80004001);

    [DllImport("oleaut32.dll", CharSet = CharSet.Unicode, PreserveSig = false)]
    static extern void LoadTypeLibEx(string szFile, int regkind, out ITypeLib pptlib);

    /// <summary>
    /// Each .tlb path is loaded once and cached case-insensitively for the process lifetime; cached
    /// libraries are never released.
    /// </summary>
    static readonly ConcurrentDictionary<string, ITypeLib> TypeLibs = new ConcurrentDictionary<string, ITypeLib>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Retrieves a type information object, which can be used to access the type information for a COM class.
    /// </summary>
    /// <param name="comClass">The COM class to retrieve type information for.</param>
    /// <param name="typeInfo">On success, holds the COM class' type information.</param>
    /// <returns>An HRESULT error code.</returns>
    public static int GetClassInfo(Type comClass, out ITypeInfo typeInfo) {
      typeInfo = null;
      try {
        // The type library must sit beside the assembly with a .tlb extension. Without it,
        // E_NOTIMPL is returned instead of an exception.
        var tlbFile = Path.ChangeExtension(comClass.Assembly.Location, ".tlb");
        if(!File.Exists(tlbFile)) {
          return E_NOTIMPL;
        }
        var typeLib = TypeLibs.GetOrAdd(tlbFile, path => {
          LoadTypeLibEx(path, 0 /*REGKIND_DEFAULT*/, out var library);
          return library;
        });
        var guid = comClass.GUID;
        typeLib.GetTypeInfoOfGuid(ref guid, out typeInfo);
        return S_OK;
      } catch (Exception ex) {
        // Every failure becomes an HRESULT. An exception carrying S_OK is reported as E_NOTIMPL so
        // a failure never reads as success.
        return ex.HResult == S_OK ? E_NOTIMPL : ex.HResult;
      }
    }
  }
}
