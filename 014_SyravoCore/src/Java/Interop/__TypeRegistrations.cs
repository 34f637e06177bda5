/*
 * Hands TypeManager.RegisterPackages empty package and converter arrays, so nothing is mapped.
 */
using System;

namespace Java.Interop
{
    internal class __TypeRegistrations {

        public static void RegisterPackages ()
        {
            TypeManager.RegisterPackages (new string [0], new Converter<string, Type> [0]);
        }
    }
}
