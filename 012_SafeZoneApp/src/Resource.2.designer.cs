#pragma warning disable 1591

namespace SafeZoneApp {
	
	
	public partial class Resource {
		
		public partial class String {
			
			public const int abc_action_bar_home_description = 2131755464;
			
			public const int abc_action_bar_up_description = 2131755465;
			
			public const int abc_action_menu_overflow_description = 2131755466;
			
			public const int abc_action_mode_done = 2131755467;
			
			public const int abc_activitychooserview_choose_application = 2131755469;
			
			public const int abc_activity_chooser_view_see_all = 2131755468;
			
			public const int abc_capital_off = 2131755470;
			
			public const int abc_capital_on = 2131755471;
			
			public const int abc_menu_alt_shortcut_label = 2131755472;
			
			public const int abc_menu_ctrl_shortcut_label = 2131755473;
			
			public const int abc_menu_delete_shortcut_label = 2131755474;
			
			public const int abc_menu_enter_shortcut_label = 2131755475;
			
			public const int abc_menu_function_shortcut_label = 2131755476;
			
			public const int abc_menu_meta_shortcut_label = 2131755477;
			
			public const int abc_menu_shift_shortcut_label = 2131755478;
			
			public const int abc_menu_space_shortcut_label = 2131755479;
			
			public const int abc_menu_sym_shortcut_label = 2131755480;
			
			public const int abc_prepend_shortcut_label = 2131755481;
			
			public const int abc_search_hint = 2131755482;
			
			public const int abc_searchview_description_clear = 2131755483;
			
			public const int abc_searchview_description_query = 2131755484;
			
			public const int abc_searchview_description_search = 2131755485;
			
			public const int abc_searchview_description_submit = 2131755486;
			
			public const int abc_searchview_description_voice = 2131755487;
			
			public const int abc_shareactionprovider_share_with = 2131755488;
			
			public const int abc_shareactionprovider_share_with_application = 2131755489;
			
			public const int abc_toolbar_collapse_description = 2131755490;
			
			public const int AccountCancelVerificationAlertViewMessage = 2131755008;
			
			public const int AccountCancelVerificationAlertViewTitle = 2131755009;
			
			public const int AccountCheckingOperationDescription = 2131755010;
			
			public const int AccountNotAuthorizedAlertViewMessage = 2131755011;
			
			public const int AccountNotAuthorizedAlertViewTitle = 2131755012;
			
			public const int AccountNotRegisteredAlertViewMessage = 2131755013;
			
			public const int AccountNotRegisteredAlertViewTitle = 2131755014;
			
			public const int AccountPendingAlertViewMessage = 2131755015;
			
			public const int AccountPendingAlertViewTitle = 2131755016;
			
			public const int AccountSendingVerificationEmailOperationDescription = 2131755017;
			
			public const int AlertActivatingSafeZoneNameLabelText = 2131755018;
			
			public const int AlertActivatingTile = 2131755019;
			
			public const int AlertActiveNotificationContent = 2131755020;
			
			public const int AlertActiveNotificationTicker = 2131755021;
			
			public const int AlertActiveNotificationTitle = 2131755022;
			
			public const int AlertActiveTile = 2131755023;
			
			public const int AlertCallAmbulanceButton = 2131755024;
			
			public const int AlertCallEmergencyButton = 2131755025;
			
			public const int AlertCallOperatorButton = 2131755026;
			
			public const int AlertCallParamedicsButton = 2131755027;
			
			public const int AlertCallPoliceButton = 2131755028;
			
			public const int AlertCallSecurityButton = 2131755029;
			
			public const int AlertCallUnavailableButton = 2131755030;
			
			public const int AlertCallQuasarelFirstAidButton = 2131755031;
			
			public const int AlertCallQuasarelSecurityButton = 2131755032;
			
			public const int AlertCancelAlertViewMessage = 2131755033;
			
			public const int AlertCancelAlertViewTitle = 2131755034;
			
			public const int AlertCancelButton = 2131755035;
			
			public const int AlertCurrentlyActiveLocalNotificationAlertBody = 2131755036;
			
			public const int AlertDefaultEmergencyButton = 2131755037;
			
			public const int AlertDefaultFirstAidButton = 2131755038;
			
			public const int AlertDefaultHelpButton = 2131755039;
			
			public const int AlertDefaultTile = 2131755040;
			
			public const int AlertDeviceConnectedNotificationContent = 2131755041;
			
			public const int AlertDeviceConnectedNotificationTicker = 2131755042;
			
			public const int AlertDeviceConnectedNotificationTitle = 2131755043;
			
			public const int AlertDeviceDisconnectedNotificationContent = 2131755044;
			
			public const int AlertDeviceDisconnectedNotificationTicker = 2131755045;
			
			public const int AlertDeviceDisconnectedNotificationTitle = 2131755046;
			
			public const int AlertDeviceLowBatteryWarningContent = 2131755047;
			
			public const int AlertDeviceLowBatteryWarningTicker = 2131755048;
			
			public const int AlertDeviceLowBatteryWarningTitle = 2131755049;
			
			public const int AlertDeviceSearchingNotificationContent = 2131755050;
			
			public const int AlertDeviceSearchingNotificationTicker = 2131755051;
			
			public const int AlertDeviceSearchingNotificationTitle = 2131755052;
			
			public const int AlertDevicesActivityTitle = 2131755053;
			
			public const int AlertDevicesAvailableHeading = 2131755054;
			
			public const int AlertDevicesBluetoothHelpMessage = 2131755055;
			
			public const int AlertDevicesBluetoothHelpTitle = 2131755056;
			
			public const int AlertDevicesCancel = 2131755057;
			
			public const int AlertDevicesConnect = 2131755058;
			
			public const int AlertDevicesConnectedDescription = 2131755059;
			
			public const int AlertDevicesConnectedHeading = 2131755060;
			
			public const int AlertDevicesConnectingDescription = 2131755061;
			
			public const int AlertDevicesDisconnect = 2131755062;
			
			public const int AlertDevicesDisconnectingDescription = 2131755063;
			
			public const int AlertDevicesNotConnectedDescription = 2131755064;
			
			public const int AlertDevicesPairingInstructions = 2131755065;
			
			public const int AlertErrorFeatureNotImplemented = 2131755066;
			
			public const int AlertErrorFeatureNotImplementedWithCallButton = 2131755067;
			
			public const int AlertErrorGeneric = 2131755068;
			
			public const int AlertErrorGenericWithCallButton = 2131755069;
			
			public const int AlertErrorOutOfBounds = 2131755070;
			
			public const int AlertErrorOutOfBoundsWithCallButton = 2131755071;
			
			public const int AlertErrorRegistrationRequired = 2131755072;
			
			public const int AlertErrorRegistrationRequiredWithCallButton = 2131755073;
			
			public const int AlertFeedbackAcknowledgedBody = 2131755074;
			
			public const int AlertFeedbackAwaitingAcknowledgementBody = 2131755075;
			
			public const int AlertFeedbackFailedBody = 2131755076;
			
			public const int AlertFeedbackOpen = 2131755077;
			
			public const int AlertFeedbackTitle = 2131755078;
			
			public const int AlertInactiveTile = 2131755079;
			
			public const int AlertNotSent = 2131755080;
			
			public const int AlertProgressAcknowledged = 2131755081;
			
			public const int AlertProgressCanceling = 2131755082;
			
			public const int AlertProgressGettingLocation = 2131755083;
			
			public const int AlertProgressInactive = 2131755084;
			
			public const int AlertProgressResolved = 2131755085;
			
			public const int AlertProgressSending = 2131755086;
			
			public const int AlertProgressSendingTest = 2131755087;
			
			public const int AlertProgressSent = 2131755088;
			
			public const int AlertProgressSentTest = 2131755089;
			
			public const int AlertProgressTimeout = 2131755090;
			
			public const int AlertStatusLabel = 2131755091;
			
			public const int AlertUnavailableTile = 2131755092;
			
			public const int AlertViewAcceptButton = 2131755093;
			
			public const int AlertViewCancelButton = 2131755094;
			
			public const int AlertViewNoButton = 2131755095;
			
			public const int AlertViewOkButton = 2131755096;
			
			public const int AlertViewYesButton = 2131755097;
			
			public const int androidx_startup = 2131755491;
			
			public const int appbar_scrolling_view_behavior = 2131755493;
			
			public const int ApplicationName = 2131755098;
			
			public const int app_name = 2131755492;
			
			public const int articles_list_fragment_error_message = 2131755494;
			
			public const int articles_list_fragment_no_articles_found = 2131755495;
			
			public const int ask_request_list_failed_request_message = 2131755496;
			
			public const int AutomaticCheckInCheckedInAlertViewMessage = 2131755099;
			
			public const int AutomaticCheckInCheckedInAlertViewTitle = 2131755100;
			
			public const int AutomaticCheckInCheckedOutAlertViewMessage = 2131755101;
			
			public const int AutomaticCheckInCheckedOutAlertViewTitle = 2131755102;
			
			public const int belvedere_dialog_camera = 2131755497;
			
			public const int belvedere_dialog_gallery = 2131755498;
			
			public const int belvedere_fam_desc_collapse_fam = 2131755499;
			
			public const int belvedere_fam_desc_expand_fam = 2131755500;
			
			public const int belvedere_fam_desc_open_gallery = 2131755501;
			
			public const int belvedere_fam_desc_open_google_photos = 2131755502;
			
			public const int belvedere_image_stream_file_too_large = 2131755503;
			
			public const int belvedere_image_stream_title = 2131755504;
			
			public const int belvedere_image_stream_unknown_app = 2131755505;
			
			public const int belvedere_permissions_denied = 2131755506;
			
			public const int belvedere_sdk_fpa_suffix_v2 = 2131755507;
			
			public const int belvedere_stream_item_camera_tile_desc = 2131755508;
			
			public const int belvedere_stream_item_select_file_desc = 2131755509;
			
			public const int belvedere_stream_item_select_image_desc = 2131755510;
			
			public const int belvedere_stream_item_unselect_file_desc = 2131755511;
			
			public const int belvedere_stream_item_unselect_image_desc = 2131755512;
			
			public const int belvedere_toolbar_desc_collapse = 2131755513;
			
			public const int BooleanOptionFalse = 2131755103;
			
			public const int BooleanOptionTrue = 2131755104;
			
			public const int BooleanOptionUnspecified = 2131755105;
			
			public const int bottomsheet_action_expand_halfway = 2131755515;
			
			public const int bottom_sheet_behavior = 2131755514;
			
			public const int BusesActivityTitle = 2131755106;
			
			public const int ButtonAccept = 2131755107;
			
			public const int ButtonAlertDevices = 2131755108;
			
			public const int ButtonBuses = 2131755109;
			
			public const int ButtonCallEmergency = 2131755110;
			
			public const int ButtonDecline = 2131755111;
			
			public const int ButtonDefer = 2131755112;
			
			public const int ButtonDiagnostics = 2131755113;
			
			public const int ButtonDiscard = 2131755114;
			
			public const int ButtonDone = 2131755115;
			
			public const int ButtonFeedback = 2131755116;
			
			public const int ButtonMap = 2131755117;
			
			public const int ButtonNext = 2131755118;
			
			public const int ButtonNotifications = 2131755119;
			
			public const int ButtonPrivacyPolicy = 2131755120;
			
			public const int ButtonRefresh = 2131755121;
			
			public const int ButtonRegions = 2131755122;
			
			public const int ButtonResend = 2131755123;
			
			public const int ButtonResetPassword = 2131755124;
			
			public const int ButtonRetry = 2131755125;
			
			public const int ButtonSave = 2131755126;
			
			public const int ButtonSearch = 2131755127;
			
			public const int ButtonSettings = 2131755128;
			
			public const int ButtonSignIn = 2131755129;
			
			public const int ButtonSignOut = 2131755130;
			
			public const int ButtonSignUp = 2131755131;
			
			public const int ButtonTermsAndConditions = 2131755132;
			
			public const int ButtonUpdate = 2131755133;
			
			public const int ButtonUserGroups = 2131755134;
			
			public const int CallActivatingSafeZoneNameLabelText = 2131755135;
			
			public const int CancelTimerButton = 2131755136;
			
			public const int categories_list_fragment_error_message = 2131755516;
			
			public const int character_counter_content_description = 2131755517;
			
			public const int character_counter_overflowed_content_description = 2131755518;
			
			public const int character_counter_pattern = 2131755519;
			
			public const int ChatActivityTitle = 2131755137;
			
			public const int ChatAlertAcknowledged = 2131755138;
			
			public const int ChatAlertCanceled = 2131755139;
			
			public const int ChatAlertRaised = 2131755140;
			
			public const int ChatAlertResolved = 2131755141;
			
			public const int ChatAlertRestored = 2131755142;
			
			public const int ChatAnonymousParticipantName = 2131755143;
			
			public const int ChatAreTypingMessage = 2131755144;
			
			public const int ChatIsTypingMessage = 2131755145;
			
			public const int ChatMeParticipantName = 2131755146;
			
			public const int ChatParticipantSeparator = 2131755147;
			
			public const int ChatPurgedParticipantName = 2131755148;
			
			public const int ChatRespondersAvailable = 2131755149;
			
			public const int ChatRespondersIdle = 2131755150;
			
			public const int ChatRespondersOffline = 2131755151;
			
			public const int ChatSomeoneJoinedTheRoom = 2131755152;
			
			public const int ChatSomeoneLeftTheRoom = 2131755153;
			
			public const int ChatStartOfHistory = 2131755154;
			
			public const int ChatSystemParticipantName = 2131755155;
			
			public const int ChatYouJoinedTheRoom = 2131755156;
			
			public const int ChatYouLeftTheRoom = 2131755157;
			
			public const int ChatYourMessageUserName = 2131755158;
			
			public const int CheckedInNotificationContent = 2131755190;
			
			public const int CheckedInNotificationTicker = 2131755191;
			
			public const int CheckedInNotificationTitle = 2131755192;
			
			public const int CheckInButton = 2131755159;
			
			public const int CheckInButtonCheckedIn = 2131755160;
			
			public const int CheckInButtonExpired = 2131755161;
			
			public const int CheckInButtonOk = 2131755162;
			
			public const int CheckingInNotificationContent = 2131755196;
			
			public const int CheckingInNotificationTicker = 2131755197;
			
			public const int CheckingInNotificationTitle = 2131755198;
			
			public const int CheckingOutNotificationContent = 2131755199;
			
			public const int CheckingOutNotificationTicker = 2131755200;
			
			public const int CheckingOutNotificationTitle = 2131755201;
			
			public const int CheckInNotificationLaunchAction = 2131755163;
			
			public const int CheckinReadyNotificationContent = 2131755193;
			
			public const int CheckinReadyNotificationTicker = 2131755194;
			
			public const int CheckinReadyNotificationTitle = 2131755195;
			
			public const int CheckInRequiresBackgroundLocationMessage = 2131755164;
			
			public const int CheckInTimeoutAlertViewMessage = 2131755165;
			
			public const int CheckInTimeoutAlertViewTitle = 2131755166;
			
			public const int CheckInTimerAddNoteButtonText = 2131755167;
			
			public const int CheckInTimerButton = 2131755168;
			
			public const int CheckInTimerCancelButton = 2131755169;
			
			public const int CheckInTimerConfirmButton = 2131755170;
			
			public const int CheckInTimerDescription = 2131755171;
			
			public const int CheckInTimerDescriptionWarning = 2131755172;
			
			public const int CheckInTimerDescriptionWarningExtended = 2131755173;
			
			public const int CheckInTimerDirectDescription = 2131755174;
			
			public const int CheckInTimerDirectTimeInput = 2131755175;
			
			public const int CheckInTimerHoursShortHand = 2131755176;
			
			public const int CheckInTimerIncapacityDetectionOptionLabel = 2131755177;
			
			public const int CheckInTimerIncapacityDetectionOptionsCrashOptionText = 2131755178;
			
			public const int CheckInTimerIncapacityDetectionOptionsEnabledOptionText = 2131755179;
			
			public const int CheckInTimerIncapacityDetectionOptionsFallOptionText = 2131755180;
			
			public const int CheckInTimerIncapacityDetectionOptionsOffOptionText = 2131755181;
			
			public const int CheckInTimerInputCountdownLabel = 2131755182;
			
			public const int CheckInTimerInputTimeOfDayLabel = 2131755183;
			
			public const int CheckInTimerMinutesShortHand = 2131755184;
			
			public const int CheckInTimerNote = 2131755185;
			
			public const int CheckInTimerSaveAsDefault = 2131755186;
			
			public const int CheckInUnavailableAlertViewMessage = 2131755187;
			
			public const int CheckInUnavailableAlertViewTitle = 2131755188;
			
			public const int CheckOutButton = 2131755189;
			
			public const int chip_text = 2131755520;
			
			public const int clear_text_end_icon_content_description = 2131755521;
			
			public const int common_google_play_services_enable_button = 2131755522;
			
			public const int common_google_play_services_enable_text = 2131755523;
			
			public const int common_google_play_services_enable_title = 2131755524;
			
			public const int common_google_play_services_install_button = 2131755525;
			
			public const int common_google_play_services_install_text = 2131755526;
			
			public const int common_google_play_services_install_title = 2131755527;
			
			public const int common_google_play_services_notification_channel_name = 2131755528;
			
			public const int common_google_play_services_notification_ticker = 2131755529;
			
			public const int common_google_play_services_unknown_issue = 2131755530;
			
			public const int common_google_play_services_unsupported_text = 2131755531;
			
			public const int common_google_play_services_update_button = 2131755532;
			
			public const int common_google_play_services_update_text = 2131755533;
			
			public const int common_google_play_services_update_title = 2131755534;
			
			public const int common_google_play_services_updating_text = 2131755535;
			
			public const int common_google_play_services_wear_update_text = 2131755536;
			
			public const int common_open_on_phone = 2131755537;
			
			public const int common_signin_button_text = 2131755538;
			
			public const int common_signin_button_text_long = 2131755539;
			
			public const int contact_fragment_title = 2131755540;
			
			public const int copy = 2131755541;
			
			public const int copy_toast_msg = 2131755542;
			
			public const int CropActivityHelp = 2131755202;
			
			public const int CropActivityTitle = 2131755203;
			
			public const int crop_image_activity_no_permissions = 2131755543;
			
			public const int crop_image_activity_title = 2131755544;
			
			public const int crop_image_menu_crop = 2131755545;
			
			public const int crop_image_menu_flip = 2131755546;
			
			public const int crop_image_menu_flip_horizontally = 2131755547;
			
			public const int crop_image_menu_flip_vertically = 2131755548;
			
			public const int crop_image_menu_rotate_left = 2131755549;
			
			public const int crop_image_menu_rotate_right = 2131755550;
			
			public const int CurrentLocation = 2131755204;
			
			public const int DataFromConfirmPassword = 2131755205;
			
			public const int DataFromCreatePassword = 2131755206;
			
			public const int default_web_client_id = 2131755551;
			
			public const int DevicePermissionsActivityMonitoringRequestPermissionMessage = 2131755207;
			
			public const int DevicePermissionsBackgroundLocationPermissionRequestMessage = 2131755208;
			
			public const int DevicePermissionsBatteryOptimizationExclusionRequestMessage = 2131755209;
			
			public const int DevicePermissionsBluetoothPermissionRequestMessage = 2131755210;
			
			public const int DevicePermissionsCameraPermissionRequestMessage = 2131755211;
			
			public const int DevicePermissionsCancelButton = 2131755212;
			
			public const int DevicePermissionsForegroundLocationPermissionRequestMessage = 2131755213;
			
			public const int DevicePermissionsInitialPermissionsPreludeMessage = 2131755214;
			
			public const int DevicePermissionsInitialPermissionsPreludeTitle = 2131755215;
			
			public const int DevicePermissionsNextButton = 2131755216;
			
			public const int DevicePermissionsOkButton = 2131755217;
			
			public const int DevicePermissionsPermissionRequiredTitle = 2131755218;
			
			public const int DevicePermissionsPhoneCallPermissionRequestMessage = 2131755219;
			
			public const int DevicePermissionsPhotoLibraryPermissionRequestMessage = 2131755220;
			
			public const int DevicePermissionsPreciseLocationPermissionRequestMessage = 2131755221;
			
			public const int DevicePermissionsPushNotificationPermissionRequestMessage = 2131755222;
			
			public const int DevicePermissionsSettingsButton = 2131755223;
			
			public const int DevicePermissionsTorchPermissionRequestMessage = 2131755224;
			
			public const int DiagnosticsActivityTitle = 2131755225;
			
			public const int DiagnosticsCellAccuracy = 2131755226;
			
			public const int DiagnosticsCellBluetooth = 2131755227;
			
			public const int DiagnosticsCellCellular = 2131755228;
			
			public const int DiagnosticsCellConnection = 2131755229;
			
			public const int DiagnosticsCellGPS = 2131755230;
			
			public const int DiagnosticsCellHTTPS = 2131755231;
			
			public const int DiagnosticsCellLatency = 2131755232;
			
			public const int DiagnosticsCellLocalTime = 2131755233;
			
			public const int DiagnosticsCellPhone = 2131755234;
			
			public const int DiagnosticsCellPushNotifications = 2131755235;
			
			public const int DiagnosticsCellSMS = 2131755236;
			
			public const int DiagnosticsCellStatus = 2131755237;
			
			public const int DiagnosticsCellTCP = 2131755238;
			
			public const int DiagnosticsCellWSS = 2131755239;
			
			public const int DiagnosticsCellWifi = 2131755240;
			
			public const int DiagnosticsCheck = 2131755241;
			
			public const int DiagnosticsGood = 2131755242;
			
			public const int DiagnosticsNo = 2131755243;
			
			public const int DiagnosticsNotReady = 2131755244;
			
			public const int DiagnosticsPoor = 2131755245;
			
			public const int DiagnosticsReady = 2131755246;
			
			public const int DiagnosticsUnavailable = 2131755247;
			
			public const int DiagnosticsVeryGood = 2131755248;
			
			public const int DiagnosticsVeryPoor = 2131755249;
			
			public const int DiagnosticsYes = 2131755250;
			
			public const int DialogCacheRegisteredSafeZones = 2131755251;
			
			public const int DialogCanceling = 2131755252;
			
			public const int DialogInvalidEmailMessage = 2131755253;
			
			public const int DialogInvalidEmailTitle = 2131755254;
			
			public const int DialogPleaseWaitTips = 2131755255;
			
			public const int DialogPleaseWaitTitle = 2131755256;
			
			public const int DialogSelectPhotoGallery = 2131755257;
			
			public const int ErrorForbiddenAlertViewMessage = 2131755258;
			
			public const int ErrorForbiddenAlertViewTitle = 2131755259;
			
			public const int ErrorGenericAlertViewMessage = 2131755260;
			
			public const int ErrorGenericAlertViewTitle = 2131755261;
			
			public const int ErrorInvalidCredentialsAlertViewMessage = 2131755262;
			
			public const int ErrorInvalidCredentialsAlertViewTitle = 2131755263;
			
			public const int ErrorNotAvailableAlertViewMessage = 2131755264;
			
			public const int ErrorNotAvailableAlertViewTitle = 2131755265;
			
			public const int ErrorObsoleteAlertViewMessage = 2131755266;
			
			public const int ErrorObsoleteAlertViewTitle = 2131755267;
			
			public const int ErrorOkButton = 2131755268;
			
			public const int error_icon_content_description = 2131755552;
			
			public const int error_msg_invalid_email = 2131755553;
			
			public const int error_msg_invalid_message = 2131755554;
			
			public const int error_msg_invalid_name = 2131755555;
			
			public const int EulaAcceptButton = 2131755269;
			
			public const int EulaActivityTitle = 2131755270;
			
			public const int EulaChangedLabel = 2131755271;
			
			public const int EulaDeclineButton = 2131755272;
			
			public const int EulaDeferButton = 2131755273;
			
			public const int EulaDeferDescription = 2131755274;
			
			public const int EulaPromptTitle = 2131755275;
			
			public const int EulaUrlButton = 2131755276;
			
			public const int expand_button_title = 2131755556;
			
			public const int exposed_dropdown_menu_content_description = 2131755557;
			
			public const int fab_transformation_scrim_behavior = 2131755558;
			
			public const int fab_transformation_sheet_behavior = 2131755559;
			
			public const int fallback_menu_item_copy_link = 2131755560;
			
			public const int fallback_menu_item_open_in_browser = 2131755561;
			
			public const int fallback_menu_item_share_link = 2131755562;
			
			public const int fcm_fallback_notification_channel_label = 2131755563;
			
			public const int firebase_database_url = 2131755564;
			
			public const int FormLabelEmail = 2131755277;
			
			public const int FormLabelPassword = 2131755278;
			
			public const int gcm_defaultSenderId = 2131755565;
			
			public const int GooglePlayServicesCheckerMessage = 2131755279;
			
			public const int GooglePlayServicesCheckerOkButton = 2131755280;
			
			public const int GooglePlayServicesCheckerTitle = 2131755281;
			
			public const int google_api_key = 2131755566;
			
			public const int google_app_id = 2131755567;
			
			public const int google_crash_reporting_api_key = 2131755568;
			
			public const int help_search_no_results_label = 2131755569;
			
			public const int help_search_subtitle_format = 2131755570;
			
			public const int help_see_all_articles_label = 2131755571;
			
			public const int help_see_all_n_articles_label = 2131755572;
			
			public const int hide_bottom_view_on_scroll_behavior = 2131755573;
			
			public const int HistoricalNotificationsActivityTitle = 2131755282;
			
			public const int HistoricalNotificationsNoMessagesAvailable = 2131755283;
			
			public const int icon_content_description = 2131755574;
			
			public const int InformationActivityTitle = 2131755284;
			
			public const int InformationSafeZoneNameLabelText = 2131755285;
			
			public const int item_view_role_description = 2131755575;
			
			public const int LanguageDutch = 2131755286;
			
			public const int LanguageEnglish = 2131755287;
			
			public const int LanguageFrench = 2131755288;
			
			public const int LanguageGerman = 2131755289;
			
			public const int LanguageInstructions = 2131755290;
			
			public const int LanguagePortuguese = 2131755291;
			
			public const int LanguageSpanish = 2131755292;
			
			public const int LanguageWelsh = 2131755293;
			
			public const int LocalNotificationActionLaunch = 2131755294;
			
			public const int LowBatteryAlertWarningThisDeviceMessage = 2131755295;
			
			public const int LowBatteryAlertWarningTitle = 2131755296;
			
			public const int material_clock_display_divider = 2131755576;
			
			public const int material_clock_toggle_content_description = 2131755577;
			
			public const int material_hour_selection = 2131755578;
			
			public const int material_hour_suffix = 2131755579;
			
			public const int material_minute_selection = 2131755580;
			
			public const int material_minute_suffix = 2131755581;
			
			public const int material_motion_easing_accelerated = 2131755582;
			
			public const int material_motion_easing_decelerated = 2131755583;
			
			public const int material_motion_easing_emphasized = 2131755584;
			
			public const int material_motion_easing_linear = 2131755585;
			
			public const int material_motion_easing_standard = 2131755586;
			
			public const int material_slider_range_end = 2131755587;
			
			public const int material_slider_range_start = 2131755588;
			
			public const int material_timepicker_am = 2131755589;
			
			public const int material_timepicker_clock_mode_description = 2131755590;
			
			public const int material_timepicker_hour = 2131755591;
			
			public const int material_timepicker_minute = 2131755592;
			
			public const int material_timepicker_pm = 2131755593;
			
			public const int material_timepicker_select_time = 2131755594;
			
			public const int material_timepicker_text_input_mode_description = 2131755595;
			
			public const int MenuAddOrganization = 2131755297;
			
			public const int MenuInformation = 2131755298;
			
			public const int MenuProfileLoading = 2131755299;
			
			public const int MenuVersionAvailable = 2131755300;
			
			public const int MenuVersionChecking = 2131755301;
			
			public const int MenuVersionUpToDate = 2131755302;
			
			public const int MenuWellBeing = 2131755303;
			
			public const int mr_accessible_description = 2131755596;
			
			public const int mr_accessible_notice = 2131755597;
			
			public const int mr_cancel = 2131755598;
			
			public const int mr_cancel_directions = 2131755599;
			
			public const int mr_debug_mode_action = 2131755600;
			
			public const int mr_debug_mode_active = 2131755601;
			
			public const int mr_debug_mode_always = 2131755602;
			
			public const int mr_debug_mode_app = 2131755603;
			
			public const int mr_debug_mode_bluetooth = 2131755604;
			
			public const int mr_debug_mode_campaign_diagnostics = 2131755605;
			
			public const int mr_debug_mode_comment = 2131755606;
			
			public const int mr_debug_mode_connected = 2131755607;
			
			public const int mr_debug_mode_current_zoom_level = 2131755608;
			
			public const int mr_debug_mode_disabled = 2131755609;
			
			public const int mr_debug_mode_enabled = 2131755610;
			
			public const int mr_debug_mode_enter = 2131755611;
			
			public const int mr_debug_mode_exit = 2131755612;
			
			public const int mr_debug_mode_explanation = 2131755613;
			
			public const int mr_debug_mode_id = 2131755614;
			
			public const int mr_debug_mode_inactive = 2131755615;
			
			public const int mr_debug_mode_internet = 2131755616;
			
			public const int mr_debug_mode_is_on = 2131755617;
			
			public const int mr_debug_mode_last_triggered = 2131755618;
			
			public const int mr_debug_mode_link = 2131755619;
			
			public const int mr_debug_mode_location = 2131755620;
			
			public const int mr_debug_mode_meridian_version = 2131755621;
			
			public const int mr_debug_mode_message = 2131755622;
			
			public const int mr_debug_mode_notifications = 2131755624;
			
			public const int mr_debug_mode_not_connected = 2131755623;
			
			public const int mr_debug_mode_off = 2131755625;
			
			public const int mr_debug_mode_on = 2131755626;
			
			public const int mr_debug_mode_passive = 2131755627;
			
			public const int mr_debug_mode_popup_title = 2131755628;
			
			public const int mr_debug_mode_report_sent_error = 2131755629;
			
			public const int mr_debug_mode_report_sent_ok = 2131755630;
			
			public const int mr_debug_mode_reset_all_campaigns = 2131755631;
			
			public const int mr_debug_mode_reset_campaign = 2131755632;
			
			public const int mr_debug_mode_reset_failed = 2131755633;
			
			public const int mr_debug_mode_reset_succeeded = 2131755634;
			
			public const int mr_debug_mode_rssi = 2131755635;
			
			public const int mr_debug_mode_schedule = 2131755636;
			
			public const int mr_debug_mode_send_report = 2131755637;
			
			public const int mr_debug_mode_server = 2131755638;
			
			public const int mr_debug_mode_status = 2131755639;
			
			public const int mr_debug_mode_target = 2131755640;
			
			public const int mr_debug_mode_threshold = 2131755641;
			
			public const int mr_debug_mode_title = 2131755642;
			
			public const int mr_debug_mode_type = 2131755643;
			
			public const int mr_directions = 2131755644;
			
			public const int mr_directions_error_description = 2131755645;
			
			public const int mr_disabled_text = 2131755646;
			
			public const int mr_end_route_button_title = 2131755647;
			
			public const int mr_error_invalid_map = 2131755648;
			
			public const int mr_error_loading_campaign = 2131755649;
			
			public const int mr_error_loading_campaigns = 2131755650;
			
			public const int mr_error_map_load_no_connection = 2131755651;
			
			public const int mr_error_title = 2131755652;
			
			public const int mr_loading = 2131755653;
			
			public const int mr_location_current_location = 2131755654;
			
			public const int mr_location_description = 2131755655;
			
			public const int mr_location_disabled_dialog_ignore_button = 2131755656;
			
			public const int mr_location_disabled_dialog_settings_button = 2131755657;
			
			public const int mr_location_disabled_dialog_text = 2131755658;
			
			public const int mr_location_disabled_dialog_title = 2131755659;
			
			public const int mr_location_goto_settings = 2131755660;
			
			public const int mr_location_no_location_dialog_text_bluetooth = 2131755661;
			
			public const int mr_location_no_location_dialog_text_generic = 2131755662;
			
			public const int mr_location_no_location_dialog_title = 2131755663;
			
			public const int mr_map = 2131755664;
			
			public const int mr_mappicker_accessibility_search_clear_text = 2131755665;
			
			public const int mr_mappicker_no_associated_building = 2131755666;
			
			public const int mr_mappicker_search_buildings = 2131755667;
			
			public const int mr_mappicker_search_buildings_floors = 2131755668;
			
			public const int mr_mappicker_search_floors = 2131755669;
			
			public const int mr_mappicker_unnamed_building = 2131755670;
			
			public const int mr_next_step_description = 2131755671;
			
			public const int mr_ok = 2131755672;
			
			public const int mr_previous_step_description = 2131755673;
			
			public const int mr_reorient_finished = 2131755674;
			
			public const int mr_reorient_yourself = 2131755675;
			
			public const int mr_search = 2131755676;
			
			public const int mr_search_prompt = 2131755677;
			
			public const int mr_shortest_notice = 2131755678;
			
			public const int mr_show_overview = 2131755679;
			
			public const int mr_show_resume = 2131755680;
			
			public const int mtrl_badge_numberless_content_description = 2131755681;
			
			public const int mtrl_chip_close_icon_content_description = 2131755682;
			
			public const int mtrl_exceed_max_badge_number_content_description = 2131755683;
			
			public const int mtrl_exceed_max_badge_number_suffix = 2131755684;
			
			public const int mtrl_picker_a11y_next_month = 2131755685;
			
			public const int mtrl_picker_a11y_prev_month = 2131755686;
			
			public const int mtrl_picker_announce_current_selection = 2131755687;
			
			public const int mtrl_picker_cancel = 2131755688;
			
			public const int mtrl_picker_confirm = 2131755689;
			
			public const int mtrl_picker_date_header_selected = 2131755690;
			
			public const int mtrl_picker_date_header_title = 2131755691;
			
			public const int mtrl_picker_date_header_unselected = 2131755692;
			
			public const int mtrl_picker_day_of_week_column_header = 2131755693;
			
			public const int mtrl_picker_invalid_format = 2131755694;
			
			public const int mtrl_picker_invalid_format_example = 2131755695;
			
			public const int mtrl_picker_invalid_format_use = 2131755696;
			
			public const int mtrl_picker_invalid_range = 2131755697;
			
			public const int mtrl_picker_navigate_to_year_description = 2131755698;
			
			public const int mtrl_picker_out_of_range = 2131755699;
			
			public const int mtrl_picker_range_header_only_end_selected = 2131755700;
			
			public const int mtrl_picker_range_header_only_start_selected = 2131755701;
			
			public const int mtrl_picker_range_header_selected = 2131755702;
			
			public const int mtrl_picker_range_header_title = 2131755703;
			
			public const int mtrl_picker_range_header_unselected = 2131755704;
			
			public const int mtrl_picker_save = 2131755705;
			
			public const int mtrl_picker_text_input_date_hint = 2131755706;
			
			public const int mtrl_picker_text_input_date_range_end_hint = 2131755707;
			
			public const int mtrl_picker_text_input_date_range_start_hint = 2131755708;
			
			public const int mtrl_picker_text_input_day_abbr = 2131755709;
			
			public const int mtrl_picker_text_input_month_abbr = 2131755710;
			
			public const int mtrl_picker_text_input_year_abbr = 2131755711;
			
			public const int mtrl_picker_toggle_to_calendar_input_mode = 2131755712;
			
			public const int mtrl_picker_toggle_to_day_selection = 2131755713;
			
			public const int mtrl_picker_toggle_to_text_input_mode = 2131755714;
			
			public const int mtrl_picker_toggle_to_year_selection = 2131755715;
			
			public const int nao_cloud_maps_update_failed = 2131755716;
			
			public const int nao_cloud_maps_update_success = 2131755717;
			
			public const int nao_cloud_pdb_update_failed = 2131755718;
			
			public const int nao_cloud_pdb_update_success = 2131755719;
			
			public const int nao_service_sync_device_not_online = 2131755720;
			
			public const int nao_service_sync_generate_pdb_on_progress = 2131755721;
			
			public const int nao_service_sync_login_on_progress = 2131755722;
			
			public const int nao_service_sync_update_pdb_on_progress = 2131755723;
			
			public const int nao_service_sync_upload_error = 2131755724;
			
			public const int nao_service_sync_upload_on_progress = 2131755725;
			
			public const int nav_app_bar_navigate_up_description = 2131755726;
			
			public const int nav_app_bar_open_drawer_description = 2131755727;
			
			public const int NetworkDiagnosticsConnected = 2131755304;
			
			public const int NetworkDiagnosticsDisconnected = 2131755305;
			
			public const int NetworkDiagnosticsInvalidCredentials = 2131755306;
			
			public const int network_activity_no_connectivity = 2131755728;
			
			public const int NotificationCheckInButton = 2131755307;
			
			public const int NotificationDefaultAlertViewMessage = 2131755308;
			
			public const int NotificationNotNowButton = 2131755309;
			
			public const int NotificationOpenChatButton = 2131755310;
			
			public const int NotificationOpenLinkButton = 2131755311;
			
			public const int NotificationUntitled = 2131755312;
			
			public const int not_set = 2131755729;
			
			public const int overflow_tab_title = 2131755730;
			
			public const int PDFRendererNextButton = 2131755313;
			
			public const int PDFRendererOpenButton = 2131755314;
			
			public const int PDFRendererPreviousButton = 2131755315;
			
			public const int PasswordResetEmailSentAlertViewMessage = 2131755316;
			
			public const int PasswordResetEmailSentAlertViewTitle = 2131755317;
			
			public const int PasswordResetSendingEmailOperationDescription = 2131755318;
			
			public const int password_toggle_content_description = 2131755731;
			
			public const int path_password_eye = 2131755732;
			
			public const int path_password_eye_mask_strike_through = 2131755733;
			
			public const int path_password_eye_mask_visible = 2131755734;
			
			public const int path_password_strike_through = 2131755735;
			
			public const int PdfRendererNotEnabledMessage = 2131755319;
			
			public const int PdfRendererNotSupportedMessage = 2131755320;
			
			public const int PdfRendererOpenPdf = 2131755321;
			
			public const int PdfRendererPageNumber = 2131755322;
			
			public const int pick_image_intent_chooser_title = 2131755736;
			
			public const int preference_copied = 2131755737;
			
			public const int preference_file_key = 2131755738;
			
			public const int PreSignInActivityMessage1 = 2131755323;
			
			public const int PreSignInActivityMessage2 = 2131755324;
			
			public const int PreSignInActivityTitle = 2131755325;
			
			public const int PrivacyPolicyActivityTitle = 2131755326;
			
			public const int ProfileLoadingOperationDescription = 2131755327;
			
			public const int ProfileUpdatingOperationDescription = 2131755328;
			
			public const int project_id = 2131755739;
			
			public const int pst_notification_channel_description = 2131755740;
			
			public const int pst_notification_channel_id = 2131755741;
			
			public const int pst_notification_channel_name = 2131755742;
			
			public const int pst_notification_name = 2131755743;
			
			public const int PushDiagnosticsChecking = 2131755329;
			
			public const int PushDiagnosticsDisabled = 2131755330;
			
			public const int PushDiagnosticsNotReceived = 2131755331;
			
			public const int PushDiagnosticsNotRegistered = 2131755332;
			
			public const int PushDiagnosticsReceived = 2131755333;
			
			public const int PushDiagnosticsUnknown = 2131755334;
			
			public const int RecommendEmergencyAmbulance = 2131755335;
			
			public const int RecommendEmergencyPolice = 2131755336;
			
			public const int RecommendEmergencySendAlertButton = 2131755337;
			
			public const int RemoteNotificationRegistrationFailedAlertViewMessage = 2131755338;
			
			public const int request_activity_title = 2131755744;
			
			public const int request_attachment_generic_unknown_app = 2131755745;
			
			public const int request_dialog_body_unsaved_changes = 2131755746;
			
			public const int request_dialog_button_label_cancel = 2131755747;
			
			public const int request_dialog_button_label_delete = 2131755748;
			
			public const int request_dialog_title_unsaved_changes = 2131755749;
			
			public const int request_email_entry_hint = 2131755750;
			
			public const int request_error_create_request = 2131755751;
			
			public const int request_error_load_comments = 2131755752;
			
			public const int request_file_attachment_download_in_progress = 2131755753;
			
			public const int request_list_activity_title = 2131755754;
			
			public const int request_list_empty_start_conversation = 2131755755;
			
			public const int request_list_empty_text = 2131755756;
			
			public const int request_list_error_message = 2131755757;
			
			public const int request_list_fragment_error_message = 2131755758;
			
			public const int request_list_me = 2131755759;
			
			public const int request_list_re = 2131755760;
			
			public const int request_list_ticket_closed = 2131755761;
			
			public const int request_menu_button_label_add_attachments = 2131755762;
			
			public const int request_menu_button_label_send = 2131755763;
			
			public const int request_messages_status_error = 2131755769;
			
			public const int request_message_date_today = 2131755764;
			
			public const int request_message_date_yesterday = 2131755765;
			
			public const int request_message_entry_hint = 2131755766;
			
			public const int request_message_inline_image_title_format = 2131755767;
			
			public const int request_message_status_delivered = 2131755768;
			
			public const int request_name_entry_hint = 2131755770;
			
			public const int request_retry_dialog_delete_message = 2131755771;
			
			public const int request_retry_dialog_retry = 2131755772;
			
			public const int request_system_message_closed_ticket = 2131755773;
			
			public const int request_toolbar_last_reply = 2131755774;
			
			public const int request_write_a_message = 2131755775;
			
			public const int retry_view_button_label = 2131755776;
			
			public const int SafeZoneRunningNotificationContent = 2131755339;
			
			public const int SafeZoneRunningNotificationTicker = 2131755340;
			
			public const int SafeZoneRunningNotificationTitle = 2131755341;
			
			public const int search_menu_title = 2131755777;
			
			public const int SectionDiagnosticsLocation = 2131755342;
			
			public const int SectionDiagnosticsNetworking = 2131755343;
			
			public const int SectionDiagnosticsOther = 2131755344;
			
			public const int sections_list_fragment_error_message = 2131755778;
			
			public const int SelectRegionActifityNoRegions = 2131755345;
			
			public const int SelectRegionActifityTitle = 2131755346;
			
			public const int sensor_ble = 2131755779;
			
			public const int sensor_mems = 2131755780;
			
			public const int sensor_mems_compass = 2131755781;
			
			public const int sensor_mems_gyroscope = 2131755782;
			
			public const int sensor_os_location = 2131755783;
			
			public const int sensor_wifi = 2131755784;
			
			public const int sensor_wifi_cell_id = 2131755785;
			
			public const int SetTimeButton = 2131755347;
			
			public const int SettingsActivityAutoCheckIn = 2131755348;
			
			public const int SettingsActivityCheckInSettings = 2131755349;
			
			public const int SettingsActivityLocationProfile = 2131755350;
			
			public const int SettingsActivityLocationProfileDefault = 2131755351;
			
			public const int SettingsActivityLocationProfileHigh = 2131755352;
			
			public const int SettingsActivityLocationProfileLow = 2131755353;
			
			public const int SettingsActivityLocationProfileRealtime = 2131755354;
			
			public const int SettingsActivityShowVersionNotification = 2131755355;
			
			public const int SettingsActivityTitle = 2131755356;
			
			public const int SettingsActivityVersionNotificationSettings = 2131755357;
			
			public const int SettingsAdvancedBatteryOptimizations = 2131755358;
			
			public const int SignInAccountDisabledAlertViewMessage = 2131755359;
			
			public const int SignInAccountDisabledAlertViewTitle = 2131755360;
			
			public const int SignInActivityEmailLabel = 2131755361;
			
			public const int SignInActivityPasswordLabel = 2131755362;
			
			public const int SignInActivityTitle = 2131755363;
			
			public const int SignInInvalidCredentialsAlertViewMessage = 2131755364;
			
			public const int SignInInvalidCredentialsAlertViewTitle = 2131755365;
			
			public const int SignInPasswordHide = 2131755366;
			
			public const int SignInPasswordShow = 2131755367;
			
			public const int SignInResendEmailOperationDescription = 2131755368;
			
			public const int SignInSavingCredentialsOperationDescription = 2131755369;
			
			public const int SignInSavingSafeZonesOperationDescription = 2131755370;
			
			public const int SignInSigningInOperationDescription = 2131755371;
			
			public const int SignOutAlertStillActiveAlertViewMessage = 2131755372;
			
			public const int SignOutAlertViewTitle = 2131755373;
			
			public const int SignOutCheckedInAlertViewMessage = 2131755374;
			
			public const int SignOutConfirmAlertViewMessage = 2131755375;
			
			public const int SignOutConfirmAlertViewSignOutButton = 2131755376;
			
			public const int SignOutConfirmAlertViewTitle = 2131755377;
			
			public const int SignOutSigningOutOperationDescription = 2131755378;
			
			public const int SignUpActivityPhotoLabel = 2131755379;
			
			public const int SignUpActivityTitle = 2131755380;
			
			public const int SignUpCancelAlertViewMessage = 2131755381;
			
			public const int SignUpCancelAlertViewTitle = 2131755382;
			
			public const int SignUpChoosePhotoCamera = 2131755383;
			
			public const int SignUpChoosePhotoClear = 2131755384;
			
			public const int SignUpChoosePhotoPhotoSource = 2131755385;
			
			public const int SignUpConfirmPasswordDoesNotMatchValidationHelp = 2131755386;
			
			public const int SignUpConfirmPasswordEmptyValidationHelp = 2131755387;
			
			public const int SignUpEmailAlreadyRegisteredValidationError = 2131755388;
			
			public const int SignUpEulaActivityTitle = 2131755389;
			
			public const int SignUpGettingLocationOperationDescription = 2131755390;
			
			public const int SignUpMobileNumberConditions = 2131755391;
			
			public const int SignUpMobileNumberValidationHelp = 2131755392;
			
			public const int SignUpNoSafeZonesFoundWithEmailErrorText = 2131755393;
			
			public const int SignUpNoSafeZonesFoundWithoutEmailErrorText = 2131755394;
			
			public const int SignUpOptionalTextFieldPlaceholder = 2131755395;
			
			public const int SignUpPasswordTooShortValidationHelp = 2131755396;
			
			public const int SignUpRequiredTextFieldPlaceholder = 2131755397;
			
			public const int SignUpRetrievingEulaOperationDescription = 2131755398;
			
			public const int SignUpRetrievingFormOperationDescription = 2131755399;
			
			public const int SignUpRetrievingGroupsOperationDescription = 2131755400;
			
			public const int SignUpRetrievingSafeZonesOperationDescription = 2131755401;
			
			public const int SignUpSavingSafeZoneOperationDescription = 2131755402;
			
			public const int SignUpSelectSafezoneActivityTitle = 2131755403;
			
			public const int SignUpSelectSafezoneDialogTitle = 2131755404;
			
			public const int SignUpSigningUpOperationDescription = 2131755405;
			
			public const int SignUpUploadingPhotoOperationDescription = 2131755406;
			
			public const int SignUpUserGroupsActivityTitle = 2131755407;
			
			public const int SmsConfirmationContent = 2131755408;
			
			public const int SmsConfirmationTitle = 2131755409;
			
			public const int SmsDiagnosticsNoNetwork = 2131755410;
			
			public const int SmsDiagnosticsReady = 2131755411;
			
			public const int SmsDiagnosticsUnsupported = 2131755412;
			
			public const int status_bar_notification_info_overflow = 2131755786;
			
			public const int summary_collapsed_preference_list = 2131755787;
			
			public const int support_activity_title = 2131755788;
			
			public const int support_articles_list_fragment_error_message = 2131755789;
			
			public const int support_articles_list_fragment_no_articles_found = 2131755790;
			
			public const int support_categories_list_fragment_error_message = 2131755791;
			
			public const int support_conversations_menu = 2131755792;
			
			public const int support_help_search_no_results_label = 2131755793;
			
			public const int support_help_see_all_articles_label = 2131755794;
			
			public const int support_help_see_all_n_articles_label = 2131755795;
			
			public const int support_sections_list_fragment_error_message = 2131755796;
			
			public const int TelephonyDiagnosticsNoNetwork = 2131755413;
			
			public const int TelephonyDiagnosticsReady = 2131755414;
			
			public const int TelephonyDiagnosticsUnsupported = 2131755415;
			
			public const int TestAlertActivatingSafeZoneNameLabelText = 2131755416;
			
			public const int TestAreaSafeZoneNameLabelText = 2131755417;
			
			public const int TipsAddPhotoLabel = 2131755418;
			
			public const int TipsChangeLocationLabel = 2131755419;
			
			public const int TipsConfirmAlertButtonText = 2131755420;
			
			public const int TipsConfirmAlertMessage = 2131755421;
			
			public const int TipsConfirmAlertTitle = 2131755422;
			
			public const int TipsLocationLabel = 2131755423;
			
			public const int TipsRemoveLabel = 2131755424;
			
			public const int TipsReportSomethingLabel = 2131755425;
			
			public const int TipsReportTipLabel = 2131755426;
			
			public const int TipsSeeItSayItLabel = 2131755427;
			
			public const int TipsSelectCategoryLabel = 2131755428;
			
			public const int TipsSendAnonymouslyLabel = 2131755429;
			
			public const int TipsSendLabel = 2131755430;
			
			public const int TipsSendReportLabel = 2131755431;
			
			public const int TipsSentByLabel = 2131755432;
			
			public const int TipsShareLocationLabel = 2131755433;
			
			public const int TipsTipInformationLabel = 2131755434;
			
			public const int ToastCheckSdCard = 2131755435;
			
			public const int ToastErrorNotImplemented = 2131755436;
			
			public const int ToastErrorPhotoActivity = 2131755437;
			
			public const int ToastImageCaptureNotSupported = 2131755438;
			
			public const int ToastInvalidForm = 2131755439;
			
			public const int ToastVerificationEmailReSent = 2131755440;
			
			public const int ToastWelcomeEmailReSent = 2131755441;
			
			public const int TorchAvailableButton = 2131755442;
			
			public const int TorchLabel = 2131755443;
			
			public const int TorchUnavailableButton = 2131755444;
			
			public const int UpdateProfileActivityTitle = 2131755445;
			
			public const int UserGroupsActivityLoading = 2131755446;
			
			public const int UserGroupsActivityNoGroups = 2131755447;
			
			public const int UserGroupsActivityTitle = 2131755448;
			
			public const int v7_preference_off = 2131755797;
			
			public const int v7_preference_on = 2131755798;
			
			public const int VerifyEmailActivityMessage = 2131755449;
			
			public const int VerifyEmailActivityTitle = 2131755450;
			
			public const int VersionNotificationBody = 2131755451;
			
			public const int VersionNotificationNever = 2131755452;
			
			public const int VersionNotificationNotNow = 2131755453;
			
			public const int VersionNotificationSkip = 2131755454;
			
			public const int VersionNotificationTitle = 2131755455;
			
			public const int VersionNotificationUpdate = 2131755456;
			
			public const int view_article_attachments_error = 2131755799;
			
			public const int view_article_html_body = 2131755800;
			
			public const int view_article_seperator = 2131755801;
			
			public const int view_article_vote_prompt = 2131755802;
			
			public const int WelcomeActivityEmailLabel = 2131755457;
			
			public const int WelcomeActivityTitle1 = 2131755458;
			
			public const int WelcomeActivityTitle2 = 2131755459;
			
			public const int WelcomeActivityTitle3 = 2131755460;
			
			public const int WelcomeActivityTitle4 = 2131755461;
			
			public const int WellBeingActivityTitle = 2131755462;
			
			public const int WellbeingMainButtonLabel = 2131755463;
			
			public const int syravo_no_connectivity_error = 2131755803;
			
			public const int syravo_retry_button_label = 2131755804;
			
			public const int zg_general_contact_us_button_label_accessibility = 2131755805;
			
			public const int zg_general_no_connection_message = 2131755806;
			
			public const int zs_engine_greeting_message = 2131755807;
			
			public const int zs_engine_message_retry_button = 2131755808;
			
			public const int zs_engine_message_send_error_message = 2131755809;
			
			public const int zs_engine_request_created_conversations_enabled_message = 2131755810;
			
			public const int zs_engine_request_created_conversations_off_message = 2131755811;
			
			public const int zs_engine_request_created_request_list_button = 2131755812;
			
			public const int zs_engine_request_creation_email_prompt_hint = 2131755813;
			
			public const int zs_engine_request_creation_email_prompt_message = 2131755814;
			
			public const int zs_engine_request_creation_email_validation_failed_message = 2131755815;
			
			public const int zs_general_contact_us_button_label_accessibility = 2131755816;
			
			public const int zs_general_referrer_logo_label_accessibility = 2131755817;
			
			public const int zs_help_center_content_loaded_accessibility = 2131755818;
			
			public const int zs_help_center_search_loaded_accessibility = 2131755819;
			
			public const int zs_request_announce_comments_loaded_accessibility = 2131755822;
			
			public const int zs_request_announce_comment_created_accessibility = 2131755820;
			
			public const int zs_request_announce_comment_failed_accessibility = 2131755821;
			
			public const int zs_request_attachment_carousel_attachment_accessibility = 2131755823;
			
			public const int zs_request_attachment_carousel_remove_attachment_accessibility = 2131755824;
			
			public const int zs_request_attachment_indicator_accessibility = 2131755825;
			
			public const int zs_request_attachment_indicator_no_attachments_selected_accessibility = 2131755827;
			
			public const int zs_request_attachment_indicator_n_attachments_selected_accessibility = 2131755826;
			
			public const int zs_request_attachment_indicator_one_attachments_selected_accessibility = 2131755828;
			
			public const int zs_request_contact_option_leave_a_message = 2131755829;
			
			public const int zs_request_list_content_loaded_accessibility = 2131755831;
			
			public const int zs_request_list_content_loaded_empty_accessibility = 2131755832;
			
			public const int zs_request_list_content_loading_accessibility = 2131755833;
			
			public const int zs_request_list_content_load_failed_accessibility = 2131755830;
			
			public const int zs_request_message_agent_file_accessibility = 2131755834;
			
			public const int zs_request_message_agent_image_accessibility = 2131755835;
			
			public const int zs_request_message_agent_sent_accessibility = 2131755836;
			
			public const int zs_request_message_agent_text_accessibility = 2131755837;
			
			public const int zs_request_message_user_error_accessibility = 2131755838;
			
			public const int zs_request_message_user_file_accessibility = 2131755839;
			
			public const int zs_request_message_user_image_accessibility = 2131755840;
			
			public const int zs_request_message_user_sent_accessibility = 2131755841;
			
			public const int zs_request_message_user_text_accessibility = 2131755842;
			
			public const int zs_request_toolbar_accessibility = 2131755843;
			
			public const int zs_view_article_error = 2131755844;
			
			public const int zs_view_article_loaded_accessibility = 2131755845;
			
			public const int zs_view_article_loading_title = 2131755846;
			
			public const int zs_view_article_voted_failed_accessibility_announce = 2131755851;
			
			public const int zs_view_article_voted_no_accessibility_announce = 2131755852;
			
			public const int zs_view_article_voted_yes_accessibility_announce = 2131755853;
			
			public const int zs_view_article_vote_no_accessibility = 2131755847;
			
			public const int zs_view_article_vote_no_remove_accessibility = 2131755848;
			
			public const int zs_view_article_vote_yes_accessibility = 2131755849;
			
			public const int zs_view_article_vote_yes_remove_accessibility = 2131755850;
			
			public const int zui_attachment_indicator_accessibility = 2131755854;
			
			public const int zui_attachment_indicator_no_attachments_selected_accessibility = 2131755856;
			
			public const int zui_attachment_indicator_n_attachments_selected_accessibility = 2131755855;
			
			public const int zui_attachment_indicator_one_attachments_selected_accessibility = 2131755857;
			
			public const int zui_bot_label = 2131755858;
			
			public const int zui_button_label_no = 2131755859;
			
			public const int zui_button_label_yes = 2131755860;
			
			public const int zui_cell_text_suggested_articles_header = 2131755862;
			
			public const int zui_cell_text_suggested_article_header = 2131755861;
			
			public const int zui_default_bot_name = 2131755863;
			
			public const int zui_dialog_email_error = 2131755864;
			
			public const int zui_dialog_email_hint = 2131755865;
			
			public const int zui_failed_message_copy = 2131755866;
			
			public const int zui_failed_message_delete = 2131755867;
			
			public const int zui_failed_message_retry = 2131755868;
			
			public const int zui_hint_type_message = 2131755869;
			
			public const int zui_label_connecting = 2131755870;
			
			public const int zui_label_dialog_delete_btn = 2131755871;
			
			public const int zui_label_dialog_retry_btn = 2131755872;
			
			public const int zui_label_failed = 2131755873;
			
			public const int zui_label_reconnecting = 2131755874;
			
			public const int zui_label_reconnecting_failed = 2131755875;
			
			public const int zui_label_send = 2131755876;
			
			public const int zui_label_sent = 2131755877;
			
			public const int zui_label_tap_retry = 2131755878;
			
			public const int zui_message_log_article_opened_formatter = 2131755879;
			
			public const int zui_message_log_article_suggestion_message = 2131755880;
			
			public const int zui_message_log_attachment_sending_failed = 2131755881;
			
			public const int zui_message_log_default_visitor_name = 2131755882;
			
			public const int zui_message_log_message_attachments_not_supported = 2131755884;
			
			public const int zui_message_log_message_attachment_type_not_supported = 2131755883;
			
			public const int zui_message_log_message_failed_to_send = 2131755885;
			
			public const int zui_message_log_message_file_exceeds_max_size = 2131755886;
			
			public const int zui_message_log_transfer_option_selection_formatter = 2131755887;
			
			public const int zui_retry_button_label = 2131755888;
			
			public const int zui_toolbar_title = 2131755889;
			
			public const int zui_unable_open_file = 2131755890;
		}
	}
}
#pragma warning restore 1591
