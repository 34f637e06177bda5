#pragma warning disable 1591

namespace SafeTrans {
	
	
	public partial class Resource {
		
		public partial class String {
			
			// aapt resource value: 0x7f100048
			public const int abc_action_bar_home_description = 2131755080;
			
			// aapt resource value: 0x7f100049
			public const int abc_action_bar_up_description = 2131755081;
			
			// aapt resource value: 0x7f10004a
			public const int abc_action_menu_overflow_description = 2131755082;
			
			// aapt resource value: 0x7f10004b
			public const int abc_action_mode_done = 2131755083;
			
			// aapt resource value: 0x7f10004c
			public const int abc_activity_chooser_view_see_all = 2131755084;
			
			// aapt resource value: 0x7f10004d
			public const int abc_activitychooserview_choose_application = 2131755085;
			
			// aapt resource value: 0x7f10004e
			public const int abc_capital_off = 2131755086;
			
			// aapt resource value: 0x7f10004f
			public const int abc_capital_on = 2131755087;
			
			// aapt resource value: 0x7f100050
			public const int abc_menu_alt_shortcut_label = 2131755088;
			
			// aapt resource value: 0x7f100051
			public const int abc_menu_ctrl_shortcut_label = 2131755089;
			
			// aapt resource value: 0x7f100052
			public const int abc_menu_delete_shortcut_label = 2131755090;
			
			// aapt resource value: 0x7f100053
			public const int abc_menu_enter_shortcut_label = 2131755091;
			
			// aapt resource value: 0x7f100054
			public const int abc_menu_function_shortcut_label = 2131755092;
			
			// aapt resource value: 0x7f100055
			public const int abc_menu_meta_shortcut_label = 2131755093;
			
			// aapt resource value: 0x7f100056
			public const int abc_menu_shift_shortcut_label = 2131755094;
			
			// aapt resource value: 0x7f100057
			public const int abc_menu_space_shortcut_label = 2131755095;
			
			// aapt resource value: 0x7f100058
			public const int abc_menu_sym_shortcut_label = 2131755096;
			
			// aapt resource value: 0x7f100059
			public const int abc_prepend_shortcut_label = 2131755097;
			
			// aapt resource value: 0x7f10005a
			public const int abc_search_hint = 2131755098;
			
			// aapt resource value: 0x7f10005b
			public const int abc_searchview_description_clear = 2131755099;
			
			// aapt resource value: 0x7f10005c
			public const int abc_searchview_description_query = 2131755100;
			
			// aapt resource value: 0x7f10005d
			public const int abc_searchview_description_search = 2131755101;
			
			// aapt resource value: 0x7f10005e
			public const int abc_searchview_description_submit = 2131755102;
			
			// aapt resource value: 0x7f10005f
			public const int abc_searchview_description_voice = 2131755103;
			
			// aapt resource value: 0x7f100060
			public const int abc_shareactionprovider_share_with = 2131755104;
			
			// aapt resource value: 0x7f100061
			public const int abc_shareactionprovider_share_with_application = 2131755105;
			
			// aapt resource value: 0x7f100062
			public const int abc_toolbar_collapse_description = 2131755106;
			
			// aapt resource value: 0x7f100000
			public const int AccountNotAuthorizedAlertViewMessage = 2131755008;
			
			// aapt resource value: 0x7f100001
			public const int AccountNotAuthorizedAlertViewTitle = 2131755009;
			
			// aapt resource value: 0x7f100002
			public const int AccountNotRegisteredAlertViewMessage = 2131755010;
			
			// aapt resource value: 0x7f100003
			public const int AccountNotRegisteredAlertViewTitle = 2131755011;
			
			// aapt resource value: 0x7f100004
			public const int AccountPendingAlertViewMessage = 2131755012;
			
			// aapt resource value: 0x7f100005
			public const int AccountPendingAlertViewTitle = 2131755013;
			
			// aapt resource value: 0x7f100006
			public const int AccountPreRegisteredAlertViewMessage = 2131755014;
			
			// aapt resource value: 0x7f100007
			public const int AccountPreRegisteredAlertViewTitle = 2131755015;
			
			// aapt resource value: 0x7f100008
			public const int AlertViewCancelButton = 2131755016;
			
			// aapt resource value: 0x7f100009
			public const int AlertViewOkButton = 2131755017;
			
			// aapt resource value: 0x7f100063
			public const int androidx_startup = 2131755107;
			
			// aapt resource value: 0x7f100064
			public const int app_name = 2131755108;
			
			// aapt resource value: 0x7f100065
			public const int appbar_scrolling_view_behavior = 2131755109;
			
			// aapt resource value: 0x7f10000a
			public const int ApplicationName = 2131755018;
			
			// aapt resource value: 0x7f100066
			public const int articles_list_fragment_error_message = 2131755110;
			
			// aapt resource value: 0x7f100067
			public const int articles_list_fragment_no_articles_found = 2131755111;
			
			// aapt resource value: 0x7f100068
			public const int ask_request_list_failed_request_message = 2131755112;
			
			// aapt resource value: 0x7f100069
			public const int belvedere_dialog_camera = 2131755113;
			
			// aapt resource value: 0x7f10006a
			public const int belvedere_dialog_gallery = 2131755114;
			
			// aapt resource value: 0x7f10006b
			public const int belvedere_fam_desc_collapse_fam = 2131755115;
			
			// aapt resource value: 0x7f10006c
			public const int belvedere_fam_desc_expand_fam = 2131755116;
			
			// aapt resource value: 0x7f10006d
			public const int belvedere_fam_desc_open_gallery = 2131755117;
			
			// aapt resource value: 0x7f10006e
			public const int belvedere_fam_desc_open_google_photos = 2131755118;
			
			// aapt resource value: 0x7f10006f
			public const int belvedere_image_stream_file_too_large = 2131755119;
			
			// aapt resource value: 0x7f100070
			public const int belvedere_image_stream_title = 2131755120;
			
			// aapt resource value: 0x7f100071
			public const int belvedere_image_stream_unknown_app = 2131755121;
			
			// aapt resource value: 0x7f100072
			public const int belvedere_permissions_denied = 2131755122;
			
			// aapt resource value: 0x7f100073
			public const int belvedere_sdk_fpa_suffix_v2 = 2131755123;
			
			// aapt resource value: 0x7f100074
			public const int belvedere_stream_item_camera_tile_desc = 2131755124;
			
			// aapt resource value: 0x7f100075
			public const int belvedere_stream_item_select_file_desc = 2131755125;
			
			// aapt resource value: 0x7f100076
			public const int belvedere_stream_item_select_image_desc = 2131755126;
			
			// aapt resource value: 0x7f100077
			public const int belvedere_stream_item_unselect_file_desc = 2131755127;
			
			// aapt resource value: 0x7f100078
			public const int belvedere_stream_item_unselect_image_desc = 2131755128;
			
			// aapt resource value: 0x7f100079
			public const int belvedere_toolbar_desc_collapse = 2131755129;
			
			// aapt resource value: 0x7f10007a
			public const int bottom_sheet_behavior = 2131755130;
			
			// aapt resource value: 0x7f10007b
			public const int bottomsheet_action_expand_halfway = 2131755131;
			
			// aapt resource value: 0x7f10000b
			public const int ButtonAccept = 2131755019;
			
			// aapt resource value: 0x7f10000c
			public const int ButtonDefer = 2131755020;
			
			// aapt resource value: 0x7f10000d
			public const int ButtonTermsAndConditions = 2131755021;
			
			// aapt resource value: 0x7f10007c
			public const int button_cancel = 2131755132;
			
			// aapt resource value: 0x7f10007d
			public const int button_feedback = 2131755133;
			
			// aapt resource value: 0x7f10007e
			public const int button_next = 2131755134;
			
			// aapt resource value: 0x7f10007f
			public const int button_ok = 2131755135;
			
			// aapt resource value: 0x7f100080
			public const int button_privacy_policy = 2131755136;
			
			// aapt resource value: 0x7f100081
			public const int button_reset_password = 2131755137;
			
			// aapt resource value: 0x7f100082
			public const int button_sign_in = 2131755138;
			
			// aapt resource value: 0x7f100083
			public const int button_sign_out = 2131755139;
			
			// aapt resource value: 0x7f100084
			public const int categories_list_fragment_error_message = 2131755140;
			
			// aapt resource value: 0x7f100085
			public const int change_vehicle_name_hint = 2131755141;
			
			// aapt resource value: 0x7f100086
			public const int change_vehicle_name_label = 2131755142;
			
			// aapt resource value: 0x7f100087
			public const int character_counter_content_description = 2131755143;
			
			// aapt resource value: 0x7f100088
			public const int character_counter_overflowed_content_description = 2131755144;
			
			// aapt resource value: 0x7f100089
			public const int character_counter_pattern = 2131755145;
			
			// aapt resource value: 0x7f10008a
			public const int chip_text = 2131755146;
			
			// aapt resource value: 0x7f10008b
			public const int clear_text_end_icon_content_description = 2131755147;
			
			// aapt resource value: 0x7f10008c
			public const int common_google_play_services_enable_button = 2131755148;
			
			// aapt resource value: 0x7f10008d
			public const int common_google_play_services_enable_text = 2131755149;
			
			// aapt resource value: 0x7f10008e
			public const int common_google_play_services_enable_title = 2131755150;
			
			// aapt resource value: 0x7f10008f
			public const int common_google_play_services_install_button = 2131755151;
			
			// aapt resource value: 0x7f100090
			public const int common_google_play_services_install_text = 2131755152;
			
			// aapt resource value: 0x7f100091
			public const int common_google_play_services_install_title = 2131755153;
			
			// aapt resource value: 0x7f100092
			public const int common_google_play_services_notification_channel_name = 2131755154;
			
			// aapt resource value: 0x7f100093
			public const int common_google_play_services_notification_ticker = 2131755155;
			
			// aapt resource value: 0x7f100094
			public const int common_google_play_services_unknown_issue = 2131755156;
			
			// aapt resource value: 0x7f100095
			public const int common_google_play_services_unsupported_text = 2131755157;
			
			// aapt resource value: 0x7f100096
			public const int common_google_play_services_update_button = 2131755158;
			
			// aapt resource value: 0x7f100097
			public const int common_google_play_services_update_text = 2131755159;
			
			// aapt resource value: 0x7f100098
			public const int common_google_play_services_update_title = 2131755160;
			
			// aapt resource value: 0x7f100099
			public const int common_google_play_services_updating_text = 2131755161;
			
			// aapt resource value: 0x7f10009a
			public const int common_google_play_services_wear_update_text = 2131755162;
			
			// aapt resource value: 0x7f10009b
			public const int common_open_on_phone = 2131755163;
			
			// aapt resource value: 0x7f10009c
			public const int common_signin_button_text = 2131755164;
			
			// aapt resource value: 0x7f10009d
			public const int common_signin_button_text_long = 2131755165;
			
			// aapt resource value: 0x7f10009e
			public const int contact_fragment_title = 2131755166;
			
			// aapt resource value: 0x7f10009f
			public const int copy = 2131755167;
			
			// aapt resource value: 0x7f1000a0
			public const int copy_toast_msg = 2131755168;
			
			// aapt resource value: 0x7f10000e
			public const int DevicePermissionsActivityMonitoringRequestPermissionMessage = 2131755022;
			
			// aapt resource value: 0x7f10000f
			public const int DevicePermissionsBackgroundLocationPermissionRequestMessage = 2131755023;
			
			// aapt resource value: 0x7f100010
			public const int DevicePermissionsBatteryOptimizationExclusionRequestMessage = 2131755024;
			
			// aapt resource value: 0x7f100011
			public const int DevicePermissionsBluetoothPermissionRequestMessage = 2131755025;
			
			// aapt resource value: 0x7f100012
			public const int DevicePermissionsCameraPermissionRequestMessage = 2131755026;
			
			// aapt resource value: 0x7f100013
			public const int DevicePermissionsCancelButton = 2131755027;
			
			// aapt resource value: 0x7f100014
			public const int DevicePermissionsForegroundLocationPermissionRequestMessage = 2131755028;
			
			// aapt resource value: 0x7f100015
			public const int DevicePermissionsHibernationExclusionRequestMessageAndroid11 = 2131755029;
			
			// aapt resource value: 0x7f100016
			public const int DevicePermissionsHibernationExclusionRequestMessageAndroid12 = 2131755030;
			
			// aapt resource value: 0x7f100017
			public const int DevicePermissionsHibernationExclusionRequestMessageAndroid13 = 2131755031;
			
			// aapt resource value: 0x7f100018
			public const int DevicePermissionsInitialPermissionsPreludeMessage = 2131755032;
			
			// aapt resource value: 0x7f100019
			public const int DevicePermissionsInitialPermissionsPreludeTitle = 2131755033;
			
			// aapt resource value: 0x7f10001a
			public const int DevicePermissionsNextButton = 2131755034;
			
			// aapt resource value: 0x7f10001b
			public const int DevicePermissionsOkButton = 2131755035;
			
			// aapt resource value: 0x7f10001c
			public const int DevicePermissionsPermissionRequiredTitle = 2131755036;
			
			// aapt resource value: 0x7f10001d
			public const int DevicePermissionsPhoneCallPermissionRequestMessage = 2131755037;
			
			// aapt resource value: 0x7f10001e
			public const int DevicePermissionsPhotoLibraryPermissionRequestMessage = 2131755038;
			
			// aapt resource value: 0x7f10001f
			public const int DevicePermissionsPreciseLocationPermissionRequestMessage = 2131755039;
			
			// aapt resource value: 0x7f100020
			public const int DevicePermissionsPushNotificationPermissionRequestMessage = 2131755040;
			
			// aapt resource value: 0x7f100021
			public const int DevicePermissionsSettingsButton = 2131755041;
			
			// aapt resource value: 0x7f100022
			public const int DevicePermissionsTorchPermissionRequestMessage = 2131755042;
			
			// aapt resource value: 0x7f1000a1
			public const int dialog_cache_registered_safe_zones = 2131755169;
			
			// aapt resource value: 0x7f1000a2
			public const int dialog_canceling = 2131755170;
			
			// aapt resource value: 0x7f1000a3
			public const int dialog_logging_in = 2131755171;
			
			// aapt resource value: 0x7f1000a4
			public const int dialog_password_reset_message = 2131755172;
			
			// aapt resource value: 0x7f1000a5
			public const int dialog_password_reset_title = 2131755173;
			
			// aapt resource value: 0x7f1000a6
			public const int dialog_please_wait_tips = 2131755174;
			
			// aapt resource value: 0x7f1000a7
			public const int dialog_please_wait_title = 2131755175;
			
			// aapt resource value: 0x7f1000a8
			public const int dialog_requesting_reset = 2131755176;
			
			// aapt resource value: 0x7f1000a9
			public const int dialog_saving_credentials = 2131755177;
			
			// aapt resource value: 0x7f1000aa
			public const int dialog_sign_in_account_disabled_message = 2131755178;
			
			// aapt resource value: 0x7f1000ab
			public const int dialog_sign_in_account_disabled_title = 2131755179;
			
			// aapt resource value: 0x7f1000ac
			public const int dialog_sign_in_failed_message = 2131755180;
			
			// aapt resource value: 0x7f1000ad
			public const int dialog_sign_in_failed_title = 2131755181;
			
			// aapt resource value: 0x7f100023
			public const int ErrorForbiddenAlertViewMessage = 2131755043;
			
			// aapt resource value: 0x7f100024
			public const int ErrorForbiddenAlertViewTitle = 2131755044;
			
			// aapt resource value: 0x7f100025
			public const int ErrorGenericAlertViewMessage = 2131755045;
			
			// aapt resource value: 0x7f100026
			public const int ErrorGenericAlertViewTitle = 2131755046;
			
			// aapt resource value: 0x7f100027
			public const int ErrorInvalidCredentialsAlertViewMessage = 2131755047;
			
			// aapt resource value: 0x7f100028
			public const int ErrorInvalidCredentialsAlertViewTitle = 2131755048;
			
			// aapt resource value: 0x7f100029
			public const int ErrorNotAvailableAlertViewMessage = 2131755049;
			
			// aapt resource value: 0x7f10002a
			public const int ErrorNotAvailableAlertViewTitle = 2131755050;
			
			// aapt resource value: 0x7f10002b
			public const int ErrorObsoleteAlertViewMessage = 2131755051;
			
			// aapt resource value: 0x7f10002c
			public const int ErrorObsoleteAlertViewTitle = 2131755052;
			
			// aapt resource value: 0x7f10002d
			public const int ErrorOkButton = 2131755053;
			
			// aapt resource value: 0x7f1000ae
			public const int error_icon_content_description = 2131755182;
			
			// aapt resource value: 0x7f1000af
			public const int error_msg_invalid_email = 2131755183;
			
			// aapt resource value: 0x7f1000b0
			public const int error_msg_invalid_message = 2131755184;
			
			// aapt resource value: 0x7f1000b1
			public const int error_msg_invalid_name = 2131755185;
			
			// aapt resource value: 0x7f10002e
			public const int EulaAcceptButton = 2131755054;
			
			// aapt resource value: 0x7f10002f
			public const int EulaActivityTitle = 2131755055;
			
			// aapt resource value: 0x7f100030
			public const int EulaChangedLabel = 2131755056;
			
			// aapt resource value: 0x7f100031
			public const int EulaDeclineButton = 2131755057;
			
			// aapt resource value: 0x7f100032
			public const int EulaDeferButton = 2131755058;
			
			// aapt resource value: 0x7f100033
			public const int EulaDeferDescription = 2131755059;
			
			// aapt resource value: 0x7f100034
			public const int EulaPromptTitle = 2131755060;
			
			// aapt resource value: 0x7f100035
			public const int EulaUrlButton = 2131755061;
			
			// aapt resource value: 0x7f1000b2
			public const int expand_button_title = 2131755186;
			
			// aapt resource value: 0x7f1000b3
			public const int exposed_dropdown_menu_content_description = 2131755187;
			
			// aapt resource value: 0x7f1000b4
			public const int fab_transformation_scrim_behavior = 2131755188;
			
			// aapt resource value: 0x7f1000b5
			public const int fab_transformation_sheet_behavior = 2131755189;
			
			// aapt resource value: 0x7f1000b6
			public const int fallback_menu_item_copy_link = 2131755190;
			
			// aapt resource value: 0x7f1000b7
			public const int fallback_menu_item_open_in_browser = 2131755191;
			
			// aapt resource value: 0x7f1000b8
			public const int fallback_menu_item_share_link = 2131755192;
			
			// aapt resource value: 0x7f100036
			public const int GooglePlayServicesCheckerMessage = 2131755062;
			
			// aapt resource value: 0x7f100037
			public const int GooglePlayServicesCheckerOkButton = 2131755063;
			
			// aapt resource value: 0x7f100038
			public const int GooglePlayServicesCheckerTitle = 2131755064;
			
			// aapt resource value: 0x7f1000b9
			public const int help_search_no_results_label = 2131755193;
			
			// aapt resource value: 0x7f1000ba
			public const int help_search_subtitle_format = 2131755194;
			
			// aapt resource value: 0x7f1000bb
			public const int help_see_all_articles_label = 2131755195;
			
			// aapt resource value: 0x7f1000bc
			public const int help_see_all_n_articles_label = 2131755196;
			
			// aapt resource value: 0x7f1000bd
			public const int hide_bottom_view_on_scroll_behavior = 2131755197;
			
			// aapt resource value: 0x7f1000be
			public const int icon_content_description = 2131755198;
			
			// aapt resource value: 0x7f1000bf
			public const int item_view_role_description = 2131755199;
			
			// aapt resource value: 0x7f1000c0
			public const int label = 2131755200;
			
			// aapt resource value: 0x7f1000c1
			public const int m3_ref_typeface_brand_medium = 2131755201;
			
			// aapt resource value: 0x7f1000c2
			public const int m3_ref_typeface_brand_regular = 2131755202;
			
			// aapt resource value: 0x7f1000c3
			public const int m3_ref_typeface_plain_medium = 2131755203;
			
			// aapt resource value: 0x7f1000c4
			public const int m3_ref_typeface_plain_regular = 2131755204;
			
			// aapt resource value: 0x7f1000c5
			public const int m3_sys_motion_easing_emphasized = 2131755205;
			
			// aapt resource value: 0x7f1000c6
			public const int m3_sys_motion_easing_emphasized_accelerate = 2131755206;
			
			// aapt resource value: 0x7f1000c7
			public const int m3_sys_motion_easing_emphasized_decelerate = 2131755207;
			
			// aapt resource value: 0x7f1000c8
			public const int m3_sys_motion_easing_emphasized_path_data = 2131755208;
			
			// aapt resource value: 0x7f1000c9
			public const int m3_sys_motion_easing_legacy = 2131755209;
			
			// aapt resource value: 0x7f1000ca
			public const int m3_sys_motion_easing_legacy_accelerate = 2131755210;
			
			// aapt resource value: 0x7f1000cb
			public const int m3_sys_motion_easing_legacy_decelerate = 2131755211;
			
			// aapt resource value: 0x7f1000cc
			public const int m3_sys_motion_easing_linear = 2131755212;
			
			// aapt resource value: 0x7f1000cd
			public const int m3_sys_motion_easing_standard = 2131755213;
			
			// aapt resource value: 0x7f1000ce
			public const int m3_sys_motion_easing_standard_accelerate = 2131755214;
			
			// aapt resource value: 0x7f1000cf
			public const int m3_sys_motion_easing_standard_decelerate = 2131755215;
			
			// aapt resource value: 0x7f1000d0
			public const int main_change_vehicle_name = 2131755216;
			
			// aapt resource value: 0x7f1000d1
			public const int main_in_service = 2131755217;
			
			// aapt resource value: 0x7f1000d2
			public const int main_out_of_service = 2131755218;
			
			// aapt resource value: 0x7f1000d3
			public const int material_clock_display_divider = 2131755219;
			
			// aapt resource value: 0x7f1000d4
			public const int material_clock_toggle_content_description = 2131755220;
			
			// aapt resource value: 0x7f1000d5
			public const int material_hour_selection = 2131755221;
			
			// aapt resource value: 0x7f1000d6
			public const int material_hour_suffix = 2131755222;
			
			// aapt resource value: 0x7f1000d7
			public const int material_minute_selection = 2131755223;
			
			// aapt resource value: 0x7f1000d8
			public const int material_minute_suffix = 2131755224;
			
			// aapt resource value: 0x7f1000d9
			public const int material_motion_easing_accelerated = 2131755225;
			
			// aapt resource value: 0x7f1000da
			public const int material_motion_easing_decelerated = 2131755226;
			
			// aapt resource value: 0x7f1000db
			public const int material_motion_easing_emphasized = 2131755227;
			
			// aapt resource value: 0x7f1000dc
			public const int material_motion_easing_linear = 2131755228;
			
			// aapt resource value: 0x7f1000dd
			public const int material_motion_easing_standard = 2131755229;
			
			// aapt resource value: 0x7f1000de
			public const int material_slider_range_end = 2131755230;
			
			// aapt resource value: 0x7f1000df
			public const int material_slider_range_start = 2131755231;
			
			// aapt resource value: 0x7f1000e0
			public const int material_timepicker_am = 2131755232;
			
			// aapt resource value: 0x7f1000e1
			public const int material_timepicker_clock_mode_description = 2131755233;
			
			// aapt resource value: 0x7f1000e2
			public const int material_timepicker_hour = 2131755234;
			
			// aapt resource value: 0x7f1000e3
			public const int material_timepicker_minute = 2131755235;
			
			// aapt resource value: 0x7f1000e4
			public const int material_timepicker_pm = 2131755236;
			
			// aapt resource value: 0x7f1000e5
			public const int material_timepicker_select_time = 2131755237;
			
			// aapt resource value: 0x7f1000e6
			public const int material_timepicker_text_input_mode_description = 2131755238;
			
			// aapt resource value: 0x7f1000e7
			public const int maui_empty_unused = 2131755239;
			
			// aapt resource value: 0x7f1000e8
			public const int mr_accessible_description = 2131755240;
			
			// aapt resource value: 0x7f1000e9
			public const int mr_accessible_notice = 2131755241;
			
			// aapt resource value: 0x7f1000ea
			public const int mr_cancel = 2131755242;
			
			// aapt resource value: 0x7f1000eb
			public const int mr_cancel_directions = 2131755243;
			
			// aapt resource value: 0x7f1000ec
			public const int mr_debug_mode_action = 2131755244;
			
			// aapt resource value: 0x7f1000ed
			public const int mr_debug_mode_always = 2131755245;
			
			// aapt resource value: 0x7f1000ee
			public const int mr_debug_mode_app = 2131755246;
			
			// aapt resource value: 0x7f1000ef
			public const int mr_debug_mode_bluetooth = 2131755247;
			
			// aapt resource value: 0x7f1000f0
			public const int mr_debug_mode_comment = 2131755248;
			
			// aapt resource value: 0x7f1000f1
			public const int mr_debug_mode_connected = 2131755249;
			
			// aapt resource value: 0x7f1000f2
			public const int mr_debug_mode_current_zoom_level = 2131755250;
			
			// aapt resource value: 0x7f1000f3
			public const int mr_debug_mode_disabled = 2131755251;
			
			// aapt resource value: 0x7f1000f4
			public const int mr_debug_mode_enabled = 2131755252;
			
			// aapt resource value: 0x7f1000f5
			public const int mr_debug_mode_enter = 2131755253;
			
			// aapt resource value: 0x7f1000f6
			public const int mr_debug_mode_exit = 2131755254;
			
			// aapt resource value: 0x7f1000f7
			public const int mr_debug_mode_explanation = 2131755255;
			
			// aapt resource value: 0x7f1000f8
			public const int mr_debug_mode_id = 2131755256;
			
			// aapt resource value: 0x7f1000f9
			public const int mr_debug_mode_inactive = 2131755257;
			
			// aapt resource value: 0x7f1000fa
			public const int mr_debug_mode_internet = 2131755258;
			
			// aapt resource value: 0x7f1000fb
			public const int mr_debug_mode_is_on = 2131755259;
			
			// aapt resource value: 0x7f1000fc
			public const int mr_debug_mode_link = 2131755260;
			
			// aapt resource value: 0x7f1000fd
			public const int mr_debug_mode_location = 2131755261;
			
			// aapt resource value: 0x7f1000fe
			public const int mr_debug_mode_meridian_version = 2131755262;
			
			// aapt resource value: 0x7f1000ff
			public const int mr_debug_mode_message = 2131755263;
			
			// aapt resource value: 0x7f100100
			public const int mr_debug_mode_not_connected = 2131755264;
			
			// aapt resource value: 0x7f100101
			public const int mr_debug_mode_notifications = 2131755265;
			
			// aapt resource value: 0x7f100102
			public const int mr_debug_mode_off = 2131755266;
			
			// aapt resource value: 0x7f100103
			public const int mr_debug_mode_on = 2131755267;
			
			// aapt resource value: 0x7f100104
			public const int mr_debug_mode_popup_title = 2131755268;
			
			// aapt resource value: 0x7f100105
			public const int mr_debug_mode_report_sent_error = 2131755269;
			
			// aapt resource value: 0x7f100106
			public const int mr_debug_mode_report_sent_ok = 2131755270;
			
			// aapt resource value: 0x7f100107
			public const int mr_debug_mode_rssi = 2131755271;
			
			// aapt resource value: 0x7f100108
			public const int mr_debug_mode_schedule = 2131755272;
			
			// aapt resource value: 0x7f100109
			public const int mr_debug_mode_send_report = 2131755273;
			
			// aapt resource value: 0x7f10010a
			public const int mr_debug_mode_server = 2131755274;
			
			// aapt resource value: 0x7f10010b
			public const int mr_debug_mode_status = 2131755275;
			
			// aapt resource value: 0x7f10010c
			public const int mr_debug_mode_target = 2131755276;
			
			// aapt resource value: 0x7f10010d
			public const int mr_debug_mode_title = 2131755277;
			
			// aapt resource value: 0x7f10010e
			public const int mr_debug_mode_type = 2131755278;
			
			// aapt resource value: 0x7f10010f
			public const int mr_directions = 2131755279;
			
			// aapt resource value: 0x7f100110
			public const int mr_directions_error_description = 2131755280;
			
			// aapt resource value: 0x7f100111
			public const int mr_disabled_text = 2131755281;
			
			// aapt resource value: 0x7f100112
			public const int mr_end_route_button_title = 2131755282;
			
			// aapt resource value: 0x7f100113
			public const int mr_error_invalid_map = 2131755283;
			
			// aapt resource value: 0x7f100114
			public const int mr_error_map_load_no_connection = 2131755284;
			
			// aapt resource value: 0x7f100115
			public const int mr_error_title = 2131755285;
			
			// aapt resource value: 0x7f100116
			public const int mr_loading = 2131755286;
			
			// aapt resource value: 0x7f100117
			public const int mr_location_current_location = 2131755287;
			
			// aapt resource value: 0x7f100118
			public const int mr_location_description = 2131755288;
			
			// aapt resource value: 0x7f100119
			public const int mr_location_disabled_dialog_ignore_button = 2131755289;
			
			// aapt resource value: 0x7f10011a
			public const int mr_location_disabled_dialog_settings_button = 2131755290;
			
			// aapt resource value: 0x7f10011b
			public const int mr_location_disabled_dialog_text = 2131755291;
			
			// aapt resource value: 0x7f10011c
			public const int mr_location_disabled_dialog_title = 2131755292;
			
			// aapt resource value: 0x7f10011d
			public const int mr_location_goto_settings = 2131755293;
			
			// aapt resource value: 0x7f10011e
			public const int mr_location_no_location_dialog_text_bluetooth = 2131755294;
			
			// aapt resource value: 0x7f10011f
			public const int mr_location_no_location_dialog_text_generic = 2131755295;
			
			// aapt resource value: 0x7f100120
			public const int mr_location_no_location_dialog_title = 2131755296;
			
			// aapt resource value: 0x7f100121
			public const int mr_map = 2131755297;
			
			// aapt resource value: 0x7f100122
			public const int mr_mappicker_accessibility_search_clear_text = 2131755298;
			
			// aapt resource value: 0x7f100123
			public const int mr_mappicker_no_associated_building = 2131755299;
			
			// aapt resource value: 0x7f100124
			public const int mr_mappicker_search_buildings = 2131755300;
			
			// aapt resource value: 0x7f100125
			public const int mr_mappicker_search_buildings_floors = 2131755301;
			
			// aapt resource value: 0x7f100126
			public const int mr_mappicker_search_floors = 2131755302;
			
			// aapt resource value: 0x7f100127
			public const int mr_mappicker_unnamed_building = 2131755303;
			
			// aapt resource value: 0x7f100128
			public const int mr_next_step_description = 2131755304;
			
			// aapt resource value: 0x7f100129
			public const int mr_ok = 2131755305;
			
			// aapt resource value: 0x7f10012a
			public const int mr_previous_step_description = 2131755306;
			
			// aapt resource value: 0x7f10012b
			public const int mr_reorient_finished = 2131755307;
			
			// aapt resource value: 0x7f10012c
			public const int mr_reorient_yourself = 2131755308;
			
			// aapt resource value: 0x7f10012d
			public const int mr_search = 2131755309;
			
			// aapt resource value: 0x7f10012e
			public const int mr_search_prompt = 2131755310;
			
			// aapt resource value: 0x7f10012f
			public const int mr_shortest_notice = 2131755311;
			
			// aapt resource value: 0x7f100130
			public const int mr_show_overview = 2131755312;
			
			// aapt resource value: 0x7f100131
			public const int mr_show_resume = 2131755313;
			
			// aapt resource value: 0x7f100132
			public const int mtrl_badge_numberless_content_description = 2131755314;
			
			// aapt resource value: 0x7f100133
			public const int mtrl_chip_close_icon_content_description = 2131755315;
			
			// aapt resource value: 0x7f100134
			public const int mtrl_exceed_max_badge_number_content_description = 2131755316;
			
			// aapt resource value: 0x7f100135
			public const int mtrl_exceed_max_badge_number_suffix = 2131755317;
			
			// aapt resource value: 0x7f100136
			public const int mtrl_picker_a11y_next_month = 2131755318;
			
			// aapt resource value: 0x7f100137
			public const int mtrl_picker_a11y_prev_month = 2131755319;
			
			// aapt resource value: 0x7f100138
			public const int mtrl_picker_announce_current_selection = 2131755320;
			
			// aapt resource value: 0x7f100139
			public const int mtrl_picker_cancel = 2131755321;
			
			// aapt resource value: 0x7f10013a
			public const int mtrl_picker_confirm = 2131755322;
			
			// aapt resource value: 0x7f10013b
			public const int mtrl_picker_date_header_selected = 2131755323;
			
			// aapt resource value: 0x7f10013c
			public const int mtrl_picker_date_header_title = 2131755324;
			
			// aapt resource value: 0x7f10013d
			public const int mtrl_picker_date_header_unselected = 2131755325;
			
			// aapt resource value: 0x7f10013e
			public const int mtrl_picker_day_of_week_column_header = 2131755326;
			
			// aapt resource value: 0x7f10013f
			public const int mtrl_picker_invalid_format = 2131755327;
			
			// aapt resource value: 0x7f100140
			public const int mtrl_picker_invalid_format_example = 2131755328;
			
			// aapt resource value: 0x7f100141
			public const int mtrl_picker_invalid_format_use = 2131755329;
			
			// aapt resource value: 0x7f100142
			public const int mtrl_picker_invalid_range = 2131755330;
			
			// aapt resource value: 0x7f100143
			public const int mtrl_picker_navigate_to_year_description = 2131755331;
			
			// aapt resource value: 0x7f100144
			public const int mtrl_picker_out_of_range = 2131755332;
			
			// aapt resource value: 0x7f100145
			public const int mtrl_picker_range_header_only_end_selected = 2131755333;
			
			// aapt resource value: 0x7f100146
			public const int mtrl_picker_range_header_only_start_selected = 2131755334;
			
			// aapt resource value: 0x7f100147
			public const int mtrl_picker_range_header_selected = 2131755335;
			
			// aapt resource value: 0x7f100148
			public const int mtrl_picker_range_header_title = 2131755336;
			
			// aapt resource value: 0x7f100149
			public const int mtrl_picker_range_header_unselected = 2131755337;
			
			// aapt resource value: 0x7f10014a
			public const int mtrl_picker_save = 2131755338;
			
			// aapt resource value: 0x7f10014b
			public const int mtrl_picker_text_input_date_hint = 2131755339;
			
			// aapt resource value: 0x7f10014c
			public const int mtrl_picker_text_input_date_range_end_hint = 2131755340;
			
			// aapt resource value: 0x7f10014d
			public const int mtrl_picker_text_input_date_range_start_hint = 2131755341;
			
			// aapt resource value: 0x7f10014e
			public const int mtrl_picker_text_input_day_abbr = 2131755342;
			
			// aapt resource value: 0x7f10014f
			public const int mtrl_picker_text_input_month_abbr = 2131755343;
			
			// aapt resource value: 0x7f100150
			public const int mtrl_picker_text_input_year_abbr = 2131755344;
			
			// aapt resource value: 0x7f100151
			public const int mtrl_picker_toggle_to_calendar_input_mode = 2131755345;
			
			// aapt resource value: 0x7f100152
			public const int mtrl_picker_toggle_to_day_selection = 2131755346;
			
			// aapt resource value: 0x7f100153
			public const int mtrl_picker_toggle_to_text_input_mode = 2131755347;
			
			// aapt resource value: 0x7f100154
			public const int mtrl_picker_toggle_to_year_selection = 2131755348;
			
			// aapt resource value: 0x7f100155
			public const int mtrl_timepicker_confirm = 2131755349;
			
			// aapt resource value: 0x7f100156
			public const int nao_cloud_maps_update_failed = 2131755350;
			
			// aapt resource value: 0x7f100157
			public const int nao_cloud_maps_update_success = 2131755351;
			
			// aapt resource value: 0x7f100158
			public const int nao_cloud_pdb_update_failed = 2131755352;
			
			// aapt resource value: 0x7f100159
			public const int nao_cloud_pdb_update_success = 2131755353;
			
			// aapt resource value: 0x7f10015a
			public const int nao_service_sync_device_not_online = 2131755354;
			
			// aapt resource value: 0x7f10015b
			public const int nao_service_sync_generate_pdb_on_progress = 2131755355;
			
			// aapt resource value: 0x7f10015c
			public const int nao_service_sync_login_on_progress = 2131755356;
			
			// aapt resource value: 0x7f10015d
			public const int nao_service_sync_update_pdb_on_progress = 2131755357;
			
			// aapt resource value: 0x7f10015e
			public const int nao_service_sync_upload_error = 2131755358;
			
			// aapt resource value: 0x7f10015f
			public const int nao_service_sync_upload_on_progress = 2131755359;
			
			// aapt resource value: 0x7f100160
			public const int nav_app_bar_navigate_up_description = 2131755360;
			
			// aapt resource value: 0x7f100161
			public const int nav_app_bar_open_drawer_description = 2131755361;
			
			// aapt resource value: 0x7f100162
			public const int network_activity_no_connectivity = 2131755362;
			
			// aapt resource value: 0x7f100163
			public const int not_set = 2131755363;
			
			// aapt resource value: 0x7f100164
			public const int overflow_tab_title = 2131755364;
			
			// aapt resource value: 0x7f100165
			public const int password_reset_activity_title = 2131755365;
			
			// aapt resource value: 0x7f100166
			public const int password_toggle_content_description = 2131755366;
			
			// aapt resource value: 0x7f100167
			public const int path_password_eye = 2131755367;
			
			// aapt resource value: 0x7f100168
			public const int path_password_eye_mask_strike_through = 2131755368;
			
			// aapt resource value: 0x7f100169
			public const int path_password_eye_mask_visible = 2131755369;
			
			// aapt resource value: 0x7f10016a
			public const int path_password_strike_through = 2131755370;
			
			// aapt resource value: 0x7f10016b
			public const int preference_copied = 2131755371;
			
			// aapt resource value: 0x7f10016c
			public const int preference_file_key = 2131755372;
			
			// aapt resource value: 0x7f10016d
			public const int privacy_policy_activity_title = 2131755373;
			
			// aapt resource value: 0x7f10016e
			public const int pst_notification_channel_description = 2131755374;
			
			// aapt resource value: 0x7f10016f
			public const int pst_notification_channel_id = 2131755375;
			
			// aapt resource value: 0x7f100170
			public const int pst_notification_channel_name = 2131755376;
			
			// aapt resource value: 0x7f100171
			public const int pst_notification_name = 2131755377;
			
			// aapt resource value: 0x7f100172
			public const int request_activity_title = 2131755378;
			
			// aapt resource value: 0x7f100173
			public const int request_attachment_generic_unknown_app = 2131755379;
			
			// aapt resource value: 0x7f100174
			public const int request_dialog_body_unsaved_changes = 2131755380;
			
			// aapt resource value: 0x7f100175
			public const int request_dialog_button_label_cancel = 2131755381;
			
			// aapt resource value: 0x7f100176
			public const int request_dialog_button_label_delete = 2131755382;
			
			// aapt resource value: 0x7f100177
			public const int request_dialog_title_unsaved_changes = 2131755383;
			
			// aapt resource value: 0x7f100178
			public const int request_email_entry_hint = 2131755384;
			
			// aapt resource value: 0x7f100179
			public const int request_error_create_request = 2131755385;
			
			// aapt resource value: 0x7f10017a
			public const int request_error_load_comments = 2131755386;
			
			// aapt resource value: 0x7f10017b
			public const int request_file_attachment_download_in_progress = 2131755387;
			
			// aapt resource value: 0x7f10017c
			public const int request_list_activity_title = 2131755388;
			
			// aapt resource value: 0x7f10017d
			public const int request_list_empty_start_conversation = 2131755389;
			
			// aapt resource value: 0x7f10017e
			public const int request_list_empty_text = 2131755390;
			
			// aapt resource value: 0x7f10017f
			public const int request_list_error_message = 2131755391;
			
			// aapt resource value: 0x7f100180
			public const int request_list_fragment_error_message = 2131755392;
			
			// aapt resource value: 0x7f100181
			public const int request_list_me = 2131755393;
			
			// aapt resource value: 0x7f100182
			public const int request_list_re = 2131755394;
			
			// aapt resource value: 0x7f100183
			public const int request_list_ticket_closed = 2131755395;
			
			// aapt resource value: 0x7f100184
			public const int request_menu_button_label_add_attachments = 2131755396;
			
			// aapt resource value: 0x7f100185
			public const int request_menu_button_label_send = 2131755397;
			
			// aapt resource value: 0x7f100186
			public const int request_message_date_today = 2131755398;
			
			// aapt resource value: 0x7f100187
			public const int request_message_date_yesterday = 2131755399;
			
			// aapt resource value: 0x7f100188
			public const int request_message_entry_hint = 2131755400;
			
			// aapt resource value: 0x7f100189
			public const int request_message_inline_image_title_format = 2131755401;
			
			// aapt resource value: 0x7f10018a
			public const int request_message_status_delivered = 2131755402;
			
			// aapt resource value: 0x7f10018b
			public const int request_messages_status_error = 2131755403;
			
			// aapt resource value: 0x7f10018c
			public const int request_name_entry_hint = 2131755404;
			
			// aapt resource value: 0x7f10018d
			public const int request_retry_dialog_delete_message = 2131755405;
			
			// aapt resource value: 0x7f10018e
			public const int request_retry_dialog_retry = 2131755406;
			
			// aapt resource value: 0x7f10018f
			public const int request_system_message_closed_ticket = 2131755407;
			
			// aapt resource value: 0x7f100190
			public const int request_toolbar_last_reply = 2131755408;
			
			// aapt resource value: 0x7f100191
			public const int request_write_a_message = 2131755409;
			
			// aapt resource value: 0x7f100192
			public const int retry_view_button_label = 2131755410;
			
			// aapt resource value: 0x7f100039
			public const int SafeTransActiveContent = 2131755065;
			
			// aapt resource value: 0x7f10003a
			public const int SafeTransActiveTicker = 2131755066;
			
			// aapt resource value: 0x7f10003b
			public const int SafeTransActiveTitle = 2131755067;
			
			// aapt resource value: 0x7f100193
			public const int saml_activity_title = 2131755411;
			
			// aapt resource value: 0x7f100194
			public const int saml_error_message = 2131755412;
			
			// aapt resource value: 0x7f100195
			public const int saml_loading = 2131755413;
			
			// aapt resource value: 0x7f100196
			public const int search_menu_title = 2131755414;
			
			// aapt resource value: 0x7f100197
			public const int sections_list_fragment_error_message = 2131755415;
			
			// aapt resource value: 0x7f100198
			public const int sensor_ble = 2131755416;
			
			// aapt resource value: 0x7f100199
			public const int sensor_mems = 2131755417;
			
			// aapt resource value: 0x7f10019a
			public const int sensor_mems_compass = 2131755418;
			
			// aapt resource value: 0x7f10019b
			public const int sensor_mems_gyroscope = 2131755419;
			
			// aapt resource value: 0x7f10019c
			public const int sensor_os_location = 2131755420;
			
			// aapt resource value: 0x7f10019d
			public const int sensor_wifi = 2131755421;
			
			// aapt resource value: 0x7f10019e
			public const int sensor_wifi_cell_id = 2131755422;
			
			// aapt resource value: 0x7f10003c
			public const int SignInErrorDialogAlertViewMessage = 2131755068;
			
			// aapt resource value: 0x7f10003d
			public const int SignInErrorDialogAlertViewTitle = 2131755069;
			
			// aapt resource value: 0x7f10003e
			public const int SignInFailedDialogAlertViewMessage = 2131755070;
			
			// aapt resource value: 0x7f10003f
			public const int SignInSavingCredentialsOperationDescription = 2131755071;
			
			// aapt resource value: 0x7f100040
			public const int SignInSavingSafeZonesOperationDescription = 2131755072;
			
			// aapt resource value: 0x7f100041
			public const int SignInSigningInOperationDescription = 2131755073;
			
			// aapt resource value: 0x7f10019f
			public const int sign_in_activity_email_label = 2131755423;
			
			// aapt resource value: 0x7f1001a0
			public const int sign_in_activity_password_label = 2131755424;
			
			// aapt resource value: 0x7f1001a1
			public const int status_bar_notification_info_overflow = 2131755425;
			
			// aapt resource value: 0x7f1001a2
			public const int summary_collapsed_preference_list = 2131755426;
			
			// aapt resource value: 0x7f1001a3
			public const int support_activity_title = 2131755427;
			
			// aapt resource value: 0x7f1001a4
			public const int support_articles_list_fragment_error_message = 2131755428;
			
			// aapt resource value: 0x7f1001a5
			public const int support_articles_list_fragment_no_articles_found = 2131755429;
			
			// aapt resource value: 0x7f1001a6
			public const int support_categories_list_fragment_error_message = 2131755430;
			
			// aapt resource value: 0x7f1001a7
			public const int support_conversations_menu = 2131755431;
			
			// aapt resource value: 0x7f1001a8
			public const int support_help_search_no_results_label = 2131755432;
			
			// aapt resource value: 0x7f1001a9
			public const int support_help_see_all_articles_label = 2131755433;
			
			// aapt resource value: 0x7f1001aa
			public const int support_help_see_all_n_articles_label = 2131755434;
			
			// aapt resource value: 0x7f1001ab
			public const int support_sections_list_fragment_error_message = 2131755435;
			
			// aapt resource value: 0x7f1001ac
			public const int toast_error_forbidden = 2131755436;
			
			// aapt resource value: 0x7f1001ad
			public const int toast_error_generic = 2131755437;
			
			// aapt resource value: 0x7f1001ae
			public const int toast_error_not_implemented = 2131755438;
			
			// aapt resource value: 0x7f1001af
			public const int toast_error_obsolete = 2131755439;
			
			// aapt resource value: 0x7f1001b0
			public const int v7_preference_off = 2131755440;
			
			// aapt resource value: 0x7f1001b1
			public const int v7_preference_on = 2131755441;
			
			// aapt resource value: 0x7f100042
			public const int VersionNotificationBody = 2131755074;
			
			// aapt resource value: 0x7f100043
			public const int VersionNotificationNever = 2131755075;
			
			// aapt resource value: 0x7f100044
			public const int VersionNotificationNotNow = 2131755076;
			
			// aapt resource value: 0x7f100045
			public const int VersionNotificationSkip = 2131755077;
			
			// aapt resource value: 0x7f100046
			public const int VersionNotificationTitle = 2131755078;
			
			// aapt resource value: 0x7f100047
			public const int VersionNotificationUpdate = 2131755079;
			
			// aapt resource value: 0x7f1001b2
			public const int view_article_attachments_error = 2131755442;
			
			// aapt resource value: 0x7f1001b3
			public const int view_article_html_body = 2131755443;
			
			// aapt resource value: 0x7f1001b4
			public const int view_article_seperator = 2131755444;
			
			// aapt resource value: 0x7f1001b5
			public const int view_article_vote_prompt = 2131755445;
			
			// aapt resource value: 0x7f1001b6
			public const int syravo_no_connectivity_error = 2131755446;
			
			// aapt resource value: 0x7f1001b7
			public const int syravo_retry_button_label = 2131755447;
			
			// aapt resource value: 0x7f1001b8
			public const int zg_general_contact_us_button_label_accessibility = 2131755448;
			
			// aapt resource value: 0x7f1001b9
			public const int zg_general_no_connection_message = 2131755449;
			
			// aapt resource value: 0x7f1001ba
			public const int zs_engine_greeting_message = 2131755450;
			
			// aapt resource value: 0x7f1001bb
			public const int zs_engine_message_retry_button = 2131755451;
			
			// aapt resource value: 0x7f1001bc
			public const int zs_engine_message_send_error_message = 2131755452;
			
			// aapt resource value: 0x7f1001bd
			public const int zs_engine_request_created_conversations_enabled_message = 2131755453;
			
			// aapt resource value: 0x7f1001be
			public const int zs_engine_request_created_conversations_off_message = 2131755454;
			
			// aapt resource value: 0x7f1001bf
			public const int zs_engine_request_created_request_list_button = 2131755455;
			
			// aapt resource value: 0x7f1001c0
			public const int zs_engine_request_creation_email_prompt_hint = 2131755456;
			
			// aapt resource value: 0x7f1001c1
			public const int zs_engine_request_creation_email_prompt_message = 2131755457;
			
			// aapt resource value: 0x7f1001c2
			public const int zs_engine_request_creation_email_validation_failed_message = 2131755458;
			
			// aapt resource value: 0x7f1001c3
			public const int zs_general_contact_us_button_label_accessibility = 2131755459;
			
			// aapt resource value: 0x7f1001c4
			public const int zs_general_referrer_logo_label_accessibility = 2131755460;
			
			// aapt resource value: 0x7f1001c5
			public const int zs_help_center_content_loaded_accessibility = 2131755461;
			
			// aapt resource value: 0x7f1001c6
			public const int zs_help_center_search_loaded_accessibility = 2131755462;
			
			// aapt resource value: 0x7f1001c7
			public const int zs_request_announce_comment_created_accessibility = 2131755463;
			
			// aapt resource value: 0x7f1001c8
			public const int zs_request_announce_comment_failed_accessibility = 2131755464;
			
			// aapt resource value: 0x7f1001c9
			public const int zs_request_announce_comments_loaded_accessibility = 2131755465;
			
			// aapt resource value: 0x7f1001ca
			public const int zs_request_attachment_carousel_attachment_accessibility = 2131755466;
			
			// aapt resource value: 0x7f1001cb
			public const int zs_request_attachment_carousel_remove_attachment_accessibility = 2131755467;
			
			// aapt resource value: 0x7f1001cc
			public const int zs_request_attachment_indicator_accessibility = 2131755468;
			
			// aapt resource value: 0x7f1001cd
			public const int zs_request_attachment_indicator_n_attachments_selected_accessibility = 2131755469;
			
			// aapt resource value: 0x7f1001ce
			public const int zs_request_attachment_indicator_no_attachments_selected_accessibility = 2131755470;
			
			// aapt resource value: 0x7f1001cf
			public const int zs_request_attachment_indicator_one_attachments_selected_accessibility = 2131755471;
			
			// aapt resource value: 0x7f1001d0
			public const int zs_request_contact_option_leave_a_message = 2131755472;
			
			// aapt resource value: 0x7f1001d1
			public const int zs_request_list_content_load_failed_accessibility = 2131755473;
			
			// aapt resource value: 0x7f1001d2
			public const int zs_request_list_content_loaded_accessibility = 2131755474;
			
			// aapt resource value: 0x7f1001d3
			public const int zs_request_list_content_loaded_empty_accessibility = 2131755475;
			
			// aapt resource value: 0x7f1001d4
			public const int zs_request_list_content_loading_accessibility = 2131755476;
			
			// aapt resource value: 0x7f1001d5
			public const int zs_request_message_agent_file_accessibility = 2131755477;
			
			// aapt resource value: 0x7f1001d6
			public const int zs_request_message_agent_image_accessibility = 2131755478;
			
			// aapt resource value: 0x7f1001d7
			public const int zs_request_message_agent_sent_accessibility = 2131755479;
			
			// aapt resource value: 0x7f1001d8
			public const int zs_request_message_agent_text_accessibility = 2131755480;
			
			// aapt resource value: 0x7f1001d9
			public const int zs_request_message_user_error_accessibility = 2131755481;
			
			// aapt resource value: 0x7f1001da
			public const int zs_request_message_user_file_accessibility = 2131755482;
			
			// aapt resource value: 0x7f1001db
			public const int zs_request_message_user_image_accessibility = 2131755483;
			
			// aapt resource value: 0x7f1001dc
			public const int zs_request_message_user_sent_accessibility = 2131755484;
			
			// aapt resource value: 0x7f1001dd
			public const int zs_request_message_user_text_accessibility = 2131755485;
			
			// aapt resource value: 0x7f1001de
			public const int zs_request_toolbar_accessibility = 2131755486;
			
			// aapt resource value: 0x7f1001df
			public const int zs_view_article_error = 2131755487;
			
			// aapt resource value: 0x7f1001e0
			public const int zs_view_article_loaded_accessibility = 2131755488;
			
			// aapt resource value: 0x7f1001e1
			public const int zs_view_article_loading_title = 2131755489;
			
			// aapt resource value: 0x7f1001e2
			public const int zs_view_article_vote_no_accessibility = 2131755490;
			
			// aapt resource value: 0x7f1001e3
			public const int zs_view_article_vote_no_remove_accessibility = 2131755491;
			
			// aapt resource value: 0x7f1001e4
			public const int zs_view_article_vote_yes_accessibility = 2131755492;
			
			// aapt resource value: 0x7f1001e5
			public const int zs_view_article_vote_yes_remove_accessibility = 2131755493;
			
			// aapt resource value: 0x7f1001e6
			public const int zs_view_article_voted_failed_accessibility_announce = 2131755494;
			
			// aapt resource value: 0x7f1001e7
			public const int zs_view_article_voted_no_accessibility_announce = 2131755495;
			
			// aapt resource value: 0x7f1001e8
			public const int zs_view_article_voted_yes_accessibility_announce = 2131755496;
			
			// aapt resource value: 0x7f1001e9
			public const int zui_attachment_indicator_accessibility = 2131755497;
			
			// aapt resource value: 0x7f1001ea
			public const int zui_attachment_indicator_n_attachments_selected_accessibility = 2131755498;
			
			// aapt resource value: 0x7f1001eb
			public const int zui_attachment_indicator_no_attachments_selected_accessibility = 2131755499;
			
			// aapt resource value: 0x7f1001ec
			public const int zui_attachment_indicator_one_attachments_selected_accessibility = 2131755500;
			
			// aapt resource value: 0x7f1001ed
			public const int zui_bot_label = 2131755501;
			
			// aapt resource value: 0x7f1001ee
			public const int zui_button_label_no = 2131755502;
			
			// aapt resource value: 0x7f1001ef
			public const int zui_button_label_yes = 2131755503;
			
			// aapt resource value: 0x7f1001f1
			public const int zui_cell_text_suggested_articles_header = 2131755505;
			
			// aapt resource value: 0x7f1001f0
			public const int zui_cell_text_suggested_article_header = 2131755504;
			
			// aapt resource value: 0x7f1001f2
			public const int zui_default_bot_name = 2131755506;
			
			// aapt resource value: 0x7f1001f3
			public const int zui_dialog_email_error = 2131755507;
			
			// aapt resource value: 0x7f1001f4
			public const int zui_dialog_email_hint = 2131755508;
			
			// aapt resource value: 0x7f1001f5
			public const int zui_failed_message_copy = 2131755509;
			
			// aapt resource value: 0x7f1001f6
			public const int zui_failed_message_delete = 2131755510;
			
			// aapt resource value: 0x7f1001f7
			public const int zui_failed_message_retry = 2131755511;
			
			// aapt resource value: 0x7f1001f8
			public const int zui_hint_type_message = 2131755512;
			
			// aapt resource value: 0x7f1001f9
			public const int zui_label_connecting = 2131755513;
			
			// aapt resource value: 0x7f1001fa
			public const int zui_label_dialog_delete_btn = 2131755514;
			
			// aapt resource value: 0x7f1001fb
			public const int zui_label_dialog_retry_btn = 2131755515;
			
			// aapt resource value: 0x7f1001fc
			public const int zui_label_failed = 2131755516;
			
			// aapt resource value: 0x7f1001fd
			public const int zui_label_reconnecting = 2131755517;
			
			// aapt resource value: 0x7f1001fe
			public const int zui_label_reconnecting_failed = 2131755518;
			
			// aapt resource value: 0x7f1001ff
			public const int zui_label_send = 2131755519;
			
			// aapt resource value: 0x7f100200
			public const int zui_label_sent = 2131755520;
			
			// aapt resource value: 0x7f100201
			public const int zui_label_tap_retry = 2131755521;
			
			// aapt resource value: 0x7f100202
			public const int zui_message_log_article_opened_formatter = 2131755522;
			
			// aapt resource value: 0x7f100203
			public const int zui_message_log_article_suggestion_message = 2131755523;
			
			// aapt resource value: 0x7f100204
			public const int zui_message_log_attachment_sending_failed = 2131755524;
			
			// aapt resource value: 0x7f100205
			public const int zui_message_log_default_visitor_name = 2131755525;
			
			// aapt resource value: 0x7f100206
			public const int zui_message_log_message_attachment_type_not_supported = 2131755526;
			
			// aapt resource value: 0x7f100207
			public const int zui_message_log_message_attachments_not_supported = 2131755527;
			
			// aapt resource value: 0x7f100208
			public const int zui_message_log_message_failed_to_send = 2131755528;
			
			// aapt resource value: 0x7f100209
			public const int zui_message_log_message_file_exceeds_max_size = 2131755529;
			
			// aapt resource value: 0x7f10020a
			public const int zui_message_log_transfer_option_selection_formatter = 2131755530;
			
			// aapt resource value: 0x7f10020b
			public const int zui_retry_button_label = 2131755531;
			
			// aapt resource value: 0x7f10020c
			public const int zui_toolbar_title = 2131755532;
			
			// aapt resource value: 0x7f10020d
			public const int zui_unable_open_file = 2131755533;
			
			static String() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
