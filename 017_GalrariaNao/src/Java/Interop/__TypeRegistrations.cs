/*
 * Maps Java class names in two SDK packages to managed type names, so the runtime can find the
 * managed type for a Java class. RegisterPackages gives TypeManager the package prefixes and one
 * lookup delegate for each. Each delegate builds its string table on its first call, then asks
 * TypeManager for the entry that matches the class and loads that managed type by name. The tables
 * are static and shared by every later lookup.
 */
using Android.Runtime;
using System;

namespace Java.Interop
{
	internal class __TypeRegistrations {

		/// <summary>
		/// Stays null until the first lookup in the external package fills it.
		/// </summary>
		static string[] package_com_galraria_naosdk_api_external_mappings;
		static string[] package_com_galraria_naosdk_api_mappings;

		/// <summary>
		/// The prefix array and the delegate array are paired by position. The first prefix goes
		/// with the first delegate, so reordering one array without the other would send lookups to
		/// the wrong table.
		/// </summary>
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new[] { "com/galraria/naosdk/api/external", "com/galraria/naosdk/api" },
					new Converter <string, Type>[] {
						new Converter <string, Type> (lookup_com_galraria_naosdk_api_external_package),
						new Converter <string, Type> (lookup_com_galraria_naosdk_api_package)});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			// A class with no entry gives null, not an exception.
			if (t == null)
				return null;
			// Type.GetType returns null when the name can't be loaded, so an entry naming a
			// missing type also gives null.
			return System.Type.GetType (t);
		}

		static Type lookup_com_galraria_naosdk_api_external_package (string klass)
		{
			// The table is built only on the first call and reused after that.
			if (package_com_galraria_naosdk_api_external_mappings == null) {
				// Each entry pairs a Java class name with a managed type name after the colon. For
				// example, com/galraria/naosdk/api/external/TBEACONSTATE resolves to
				// Galraria.Nao.NAOBeaconState. Names can differ in case, as NaoAlert becomes
				// NAOAlert, so the table alone decides the mapping.
				package_com_galraria_naosdk_api_external_mappings = new string[] {
					"com/galraria/naosdk/api/external/NAOERRORCODE:Galraria.Nao.NAOErrorCode",
					"com/galraria/naosdk/api/external/NAOException:Galraria.Nao.NAOException",
					"com/galraria/naosdk/api/external/NAOServicesConfig:Galraria.Nao.NAOServicesConfig",
					"com/galraria/naosdk/api/external/NAOWakeUpNotifier:Galraria.Nao.NAOWakeUpNotifier",
					"com/galraria/naosdk/api/external/NaoAlert:Galraria.Nao.NAOAlert",
					"com/galraria/naosdk/api/external/TALERTRULE:Galraria.Nao.NAOAlertRuleType",
					"com/galraria/naosdk/api/external/TBEACONSTATE:Galraria.Nao.NAOBeaconState",
					"com/galraria/naosdk/api/external/TNAOFIXSTATUS:Galraria.Nao.NAOFixStatus",
					"com/galraria/naosdk/api/external/TNAOWAKEUP_REGISTER_STATUS:Galraria.Nao.NAOWakeupRegisterStatus",
					"com/galraria/naosdk/api/external/TPOWERMODE:Galraria.Nao.NAOPowerMode",
				};
			}
			return Lookup (package_com_galraria_naosdk_api_external_mappings, klass);
		}

		/// <summary>
		/// Same pattern as the external package, but with its own table.
		/// </summary>
		static Type lookup_com_galraria_naosdk_api_package (string klass)
		{
			if (package_com_galraria_naosdk_api_mappings == null) {
				// Interfaces and classes are both listed here, each mapped to its managed
				// counterpart.
				package_com_galraria_naosdk_api_mappings = new string[] {
					"com/galraria/naosdk/api/GeofenceOS:Galraria.Nao.GeofenceOS",
					"com/galraria/naosdk/api/IDebugCallback:Galraria.Nao.IDebugCallback",
					"com/galraria/naosdk/api/IMqttBroker:Galraria.Nao.IMqttBroker",
					"com/galraria/naosdk/api/IMqttCallback:Galraria.Nao.IMqttCallback",
					"com/galraria/naosdk/api/INAOCoverageClient:Galraria.Nao.INAOCoverageClient",
					"com/galraria/naosdk/api/INAOSyncListener:Galraria.Nao.INAOSyncListener",
					"com/galraria/naosdk/api/INAOTrackingClient:Galraria.Nao.INAOTrackingClient",
					"com/galraria/naosdk/api/NAOLoggerManager:Galraria.Nao.NAOLoggerManager",
					"com/galraria/naosdk/api/SensorConfigParam:Galraria.Nao.SensorConfigParam",
				};
			}
			return Lookup (package_com_galraria_naosdk_api_mappings, klass);
		}
	}
}
