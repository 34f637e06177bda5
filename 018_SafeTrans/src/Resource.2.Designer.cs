#pragma warning disable 1591

namespace SafeTrans {
	
	
	public partial class Resource {
		
		public partial class Attribute {
			
			static Attribute() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Boolean {
			
			// aapt resource value: 0x7f050000
			public const int abc_action_bar_embed_tabs = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int abc_config_actionMenuItemAllCaps = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int config_materialPreferenceIconSpaceReserved = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int enable_system_alarm_service_default = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int enable_system_foreground_service_default = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int enable_system_job_service_default = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int mtrl_btn_textappearance_all_caps = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int workmanager_test_configuration = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int zs_request_image_picker_full_screen = 2131034120;
			
			static Boolean() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
	}
}
#pragma warning restore 1591
