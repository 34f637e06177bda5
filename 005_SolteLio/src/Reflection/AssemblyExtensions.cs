/*
 * Extension methods on Assembly for enumerating types, reading embedded resources and reading two
 * assembly attributes. SafeGetTypes walks each module lazily, logs load failures through Tracer
 * and yields the types it can still use instead of throwing. The resource readers open a manifest
 * stream by plain name or by type plus name, return null when the resource is absent, and
 * otherwise copy it into a Bytes wrapper or read it as text. The attribute readers return fixed
 * fallback text when the attribute is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using PostSharp.Patterns.Contracts;
using SolteLio.Diagnostics;
using SolteLio.Linq;

namespace SolteLio.Reflection
{
    public static class AssemblyExtensions
    {
        /// <summary>
        /// This is an iterator, so modules are only inspected as the caller enumerates, and a
        /// failure in one module does not stop the others from being read.
        /// </summary>
        public static IEnumerable<Type> SafeGetTypes([NotNull] this Assembly assembly)
        {
            foreach (var module in assembly.GetModules())
            {
                var types = Array.Empty<Type>();
                try
                {
                    types = module.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    Tracer.For<Source>().With(e)
                        .Error($"Failed to load types for assembly: {assembly.FullName}");

                    // ReflectionTypeLoadException still carries the types that did load, with
                    // nulls in the slots that failed, so the nulls are dropped and the rest are
                    // kept.
                    types = e.Types.ExceptNull().ToArray();
                }
                catch (Exception e)
                {
                    // Any other failure leaves types empty, so this module yields nothing.
                    Tracer.For<Source>().With(e)
                        .Error($"Failed to load types for assembly: {assembly.FullName}");
                }

                foreach (var type in types)
                {
                    try
                    {
                        // Namespace is read only as a probe: a type whose Namespace throws is
                        // logged and skipped, and the value itself is discarded.
                        var typeNamespace = type.Namespace;
                    }
                    catch (Exception e)
                    {
                        Tracer.For<Source>().With(e)
                            .Error($"Failed to load type: {type.FullName}");
                        continue;
                    }

                    yield return type;
                }
            }
        }

        public static Bytes GetManifestResourceBytes([NotNull] this Assembly assembly, [NotEmpty] string name)
        {
            using (var manifestResourceStream = assembly.GetManifestResourceStream(name))
                if (manifestResourceStream == null)
                {
                    return null;
                }
                else
                {
                    // The buffer is sized from the stream length, so the whole resource is held in
                    // memory at once.
                    var images = new byte[manifestResourceStream.Length];
                    manifestResourceStream.Read(images);
                    return new Bytes(images);
                }
        }

        public static Bytes GetManifestResourceBytes([NotNull] this Assembly assembly, [NotNull] Type type,
            [NotEmpty] string name)
        {
            using (var manifestResourceStream = assembly.GetManifestResourceStream(type, name))
                if (manifestResourceStream == null)
                {
                    return null;
                }
                else
                {
                    var images = new byte[manifestResourceStream.Length];
                    manifestResourceStream.Read(images);
                    return new Bytes(images);
                }
        }

        public static Stream GetManifestResourceStream([NotNull] this Assembly assembly, [NotNull] Type type,
            [NotEmpty] string name)
        {
            // Since namespace collisions can occur with a type's arrangement resource with the same name, be more
            // explicit about here locating resources.
            var resourceName = $"{type.Namespace}.{name}";
            // For a type in namespace My.Data and name "seed.json" the lookup name is
            // "My.Data.seed.json"; a type with no namespace interpolates as empty, giving
            // ".seed.json".
            return assembly.GetManifestResourceStream(resourceName);
        }

        public static string GetManifestResourceString([NotNull] this Assembly assembly, [NotEmpty] string name)
        {
            using (var manifestResourceStream = assembly.GetManifestResourceStream(name))
                if (manifestResourceStream == null)
                {
                    return null;
                }
                else
                {
                    // The reader and the stream are both disposed once the text is read;
                    // StreamReader picks the encoding, defaulting to UTF-8.
                    using (var streamReader = new StreamReader(manifestResourceStream))
                        return streamReader.ReadToEnd();
                }
        }

        public static string GetManifestResourceString([NotNull] this Assembly assembly, [NotNull] Type type,
            [NotEmpty] string name)
        {
            using (var manifestResourceStream = assembly.GetManifestResourceStream(type, name))
                if (manifestResourceStream == null)
                {
                    return null;
                }
                else
                {
                    using (var streamReader = new StreamReader(manifestResourceStream))
                        return streamReader.ReadToEnd();
                }
        }

        public static string GetAssemblyCompany(this Assembly assembly)
        {
            // FirstOrDefault gives null when the attribute is absent, which matches only the
            // discard arm and yields the fallback text.
            return assembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute)).FirstOrDefault() switch
            {
                AssemblyCompanyAttribute titleAttribute => titleAttribute.Company,
                _ => "Unknown Company"
            };
        }

        public static string GetAssemblyInformationalVersion(this Assembly assembly)
        {
            return assembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute)).FirstOrDefault() switch
            {
                AssemblyInformationalVersionAttribute titleAttribute => titleAttribute.InformationalVersion,
                _ => "Unknown Version"
            };
        }

        /// <summary>
        /// Used only as the type argument to Tracer.For in SafeGetTypes.
        /// </summary>
        private class Source
        {
        }
    }
}
