/*
 * Registers Java package-to-type mappings with TypeManager, passing empty arrays, and resolves a
 * Java type name to a .NET Type through a mapping table.
 */
#pragma warning disable 1591

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string [] { },
				new global::System.Converter<string, global::System.Type> [] { }
			);
		}
		
		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// No mapping for the Java name gives null, without calling Type.GetType.
			if (type == null)
				return null;
			
			return global::System.Type.GetType (type);
		}
	}
}

#pragma warning restore 1591
