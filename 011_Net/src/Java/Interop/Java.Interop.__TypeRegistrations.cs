/*
 * Registers empty Java package and converter lists with TypeManager, and resolves a Java type name
 * to a .NET Type, or null when no mapping exists.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string [] {
					},
					new Converter<string, Type>[]{
					}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			return t == null ? null : Type.GetType (t); 
		}
	}
}
