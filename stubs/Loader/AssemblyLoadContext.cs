// Stand-in for System.Runtime.Loader.AssemblyLoadContext: the NuGet package compiles for net48 but
// has no implementation on .NET Framework or Mono. One default context holds every assembly.
using System.Collections.Generic;
using System.Reflection;

namespace System.Runtime.Loader
{
    public class AssemblyLoadContext
    {
        public static AssemblyLoadContext Default { get; } = new AssemblyLoadContext();
        public static AssemblyLoadContext GetLoadContext(Assembly assembly) => Default;
        public IEnumerable<Assembly> Assemblies => AppDomain.CurrentDomain.GetAssemblies();
        public Assembly LoadFromAssemblyPath(string assemblyPath) => Assembly.LoadFrom(assemblyPath);
        public event Func<AssemblyLoadContext, AssemblyName, Assembly> Resolving;
    }
}
