using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace SolteLio
{
    /// <summary>
    /// A simple local assembly resolver aimed primarily at resolving required dependencies in scenarios where those 
    /// dependencies could not possibly be resolved.
    /// </summary>
    public class LocalAssemblyResolver
    {
        private readonly string _directory;

        /// <summary>
        /// Creates a new instance of the <see cref="LocalAssemblyResolver" /> for resolution at the specified <paramref name="directory"/>.
        /// </summary>
        /// <param name="directory">The source directory for resolving.</param>
        public LocalAssemblyResolver([NotNull] string directory)
        {
            Requires.NotNull(directory, nameof(directory));
            _directory = directory;
        } // LocalAssemblyResolver

        /// <summary>
        /// Meant to be attached to an assembly resolve event. Returning null lets resolution go on
        /// to other handlers or fail.
        /// </summary>
        public Assembly Resolve(object sender, ResolveEventArgs args)
        {
            var assemblyName = new AssemblyName(args.Name);
            try
            {
                // Only a file named after the simple assembly name with a .dll extension is looked
                // for. The version is not compared.
                var assemblyPath = Path.Combine(_directory, string.Format("{0}.dll", assemblyName.Name));
                if (File.Exists(assemblyPath))
                {
                    // The file is first loaded for inspection only, so its identity can be checked
                    // before it is loaded for execution.
                    var assembly = Assembly.ReflectionOnlyLoadFrom(assemblyPath);
                    var currentName = assembly.GetName();
                    // The name must match ignoring case, and the culture and public key token must
                    // match exactly.
                    if (currentName.Name.Equals(assemblyName.Name, StringComparison.OrdinalIgnoreCase) &&
                        currentName.CultureName == assemblyName.CultureName &&
                        currentName.GetPublicKeyToken().SequenceEqual(assemblyName.GetPublicKeyToken()))
                    {
                        return Assembly.LoadFrom(assemblyPath);
                    }
                    
                }
            }
            catch
            {
            }
            // Every failure, including errors thrown while loading, ends here as "not resolved"
            // rather than an exception.
            return null;
        }
    } // LocalAssemblyResolver
} // namespace SolteLio
