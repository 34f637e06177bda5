/*
 * Maps Java class names in one Java package to managed types: RegisterPackages gives TypeManager a
 * lookup delegate for that package, which builds its name table on first use and resolves the
 * matched managed name through Type.GetType.
 */
using System;

namespace Java.Interop {
	internal class __TypeRegistrations {
		static string[] package_com_soltelio_naosdkwrapper_mappings;
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new[]{"com/soltelio/naosdkwrapper"},
				new[]{new Converter<string, Type> (lookup_com_soltelio_naosdkwrapper_package)}
			);
		}

		/// <summary>
		/// Returns null when the Java name has no entry in the table, or when Type.GetType cannot
		/// resolve the mapped managed name.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			return Type.GetType (managedType);
		}

		static Type lookup_com_soltelio_naosdkwrapper_package (string klass)
		{
			// The table is filled once, on the first lookup. Each entry pairs a slash-separated
			// Java class name with its managed type name, split by a colon.
			if (package_com_soltelio_naosdkwrapper_mappings == null) {
				package_com_soltelio_naosdkwrapper_mappings = new[] {
					"com/soltelio/naosdkwrapper/BuildConfig:Galraria.Nao.BuildConfig",
					"com/soltelio/naosdkwrapper/NAOBeaconProximityHandle:Galraria.Nao.NAOBeaconProximityHandle",
					"com/soltelio/naosdkwrapper/NAOBeaconReportingHandle:Galraria.Nao.NAOBeaconReportingHandle",
					"com/soltelio/naosdkwrapper/NAOLocationHandle:Galraria.Nao.NAOLocationHandle",
					"com/soltelio/naosdkwrapper/NAOServiceHandle:Galraria.Nao.NAOServiceHandle",
					"com/soltelio/naosdkwrapper/NAOServiceManager:Galraria.Nao.NAOServiceManager"
				};
			}
			return Lookup (package_com_soltelio_naosdkwrapper_mappings, klass);
		}
	}
}
