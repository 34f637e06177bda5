#pragma warning disable 1591

namespace SafeZoneApp {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.0.0.73")]
	public partial class Resource {
		public partial class Animator {
			
			public const int alert_fragment_enter_left = 2130837504;
			
			public const int alert_fragment_enter_right = 2130837505;
			
			public const int alert_fragment_exit_left = 2130837506;
			
			public const int alert_fragment_exit_right = 2130837507;
		}
		
		public partial class Dimension {
			
			public const int activityIconStrokeWidth = 2131165184;
		}
		
		public partial class Drawable {
			
			public const int Chat = 2131230720;
			
			public const int CheckIn = 2131230721;
			
			public const int Icon = 2131230722;
			
			public const int NextArrow = 2131230723;
			
			public const int ack_animation = 2131230724;
			
			public const int ack_off = 2131230725;
			
			public const int ack_off_failed = 2131230726;
			
			public const int ack_off_not_found = 2131230727;
			
			public const int cross_enabled_2 = 2131230728;
			
			public const int entity_required = 2131230729;
			
			public const int ic_check_circle_grey_24dp = 2131230730;
			
			public const int ic_error_red_24dp = 2131230731;
			
			public const int ic_security_high = 2131230732;
			
			public const int ic_security_low = 2131230733;
			
			public const int ic_security_medium = 2131230734;
			
			public const int ic_security_risk = 2131230735;
			
			public const int icon_add_organization = 2131230736;
			
			public const int icon_list_device = 2131230737;
			
			public const int icon_list_diagnostic = 2131230738;
			
			public const int icon_list_exit = 2131230739;
			
			public const int icon_list_information = 2131230740;
			
			public const int icon_list_notification = 2131230741;
			
			public const int icon_list_person = 2131230742;
			
			public const int icon_list_privacy = 2131230743;
			
			public const int icon_list_regions = 2131230744;
			
			public const int icon_list_settings = 2131230745;
			
			public const int icon_list_support = 2131230746;
			
			public const int location_animation = 2131230747;
			
			public const int location_off = 2131230748;
			
			public const int location_off_failed = 2131230749;
			
			public const int location_off_not_found = 2131230750;
			
			public const int map_type_hybrid = 2131230751;
			
			public const int map_type_normal = 2131230752;
			
			public const int map_type_satellite = 2131230753;
			
			public const int progress_tick_enabled = 2131230754;
			
			public const int reportatip_timeline = 2131230755;
			
			public const int sending_animation = 2131230756;
			
			public const int sending_off = 2131230757;
			
			public const int sending_off_failed = 2131230758;
			
			public const int sending_off_not_found = 2131230759;
			
			public const int validation_success = 2131230760;
			
			public const int validation_error = 2131230761;
			
			public const int AckErrorIcon = 2131230762;
			
			public const int AckInactiveIcon = 2131230763;
			
			public const int AckReceivedIcon = 2131230764;
			
			public const int AckWaitingIcon1 = 2131230765;
			
			public const int AckWaitingIcon2 = 2131230766;
			
			public const int AddTimeIcon = 2131230767;
			
			public const int AlertAvailableTileIcon = 2131230768;
			
			public const int AlertErrorIcon = 2131230769;
			
			public const int AlertInactiveIcon = 2131230770;
			
			public const int AlertSendingIcon1 = 2131230771;
			
			public const int AlertSendingIcon2 = 2131230772;
			
			public const int AlertSendingIcon3 = 2131230773;
			
			public const int AlertSentIcon = 2131230774;
			
			public const int AlertUnavailableTileIcon = 2131230775;
			
			public const int BatteryIndicatorEmptyIcon = 2131230776;
			
			public const int BatteryIndicatorFullIcon = 2131230777;
			
			public const int BatteryIndicatorHalfIcon = 2131230778;
			
			public const int BatteryIndicatorLowIcon = 2131230779;
			
			public const int BluetoothSignalStrengthEmptyIcon = 2131230780;
			
			public const int BluetoothSignalStrengthFullIcon = 2131230781;
			
			public const int BluetoothSignalStrengthHalfIcon = 2131230782;
			
			public const int BluetoothSignalStrengthLowIcon = 2131230783;
			
			public const int BusesActionButtonEnabled = 2131230784;
			
			public const int CheckInDisabledIcon = 2131230785;
			
			public const int CheckInEnabledIcon = 2131230786;
			
			public const int CheckInTimerIcon = 2131230787;
			
			public const int ChevronRight = 2131230788;
			
			public const int CircleWithCross = 2131230789;
			
			public const int CircleWithTick = 2131230790;
			
			public const int CircleWithoutTick = 2131230791;
			
			public const int Cross = 2131230792;
			
			public const int DownArrowBlack = 2131230793;
			
			public const int EmergencyActivatingIcon = 2131230794;
			
			public const int EmergencyIcon = 2131230795;
			
			public const int FirstAidActivatingIcon = 2131230796;
			
			public const int FirstAidIcon = 2131230797;
			
			public const int GenericProfilePhoto = 2131230798;
			
			public const int HelpActivatingIcon = 2131230799;
			
			public const int HelpIcon = 2131230800;
			
			public const int IdlePresenceIcon = 2131230801;
			
			public const int InfoActionButtonDisabled = 2131230802;
			
			public const int InfoActionButtonEnabled = 2131230803;
			
			public const int LaunchImage = 2131230804;
			
			public const int LocationErrorIcon = 2131230805;
			
			public const int LocationFoundIcon = 2131230806;
			
			public const int LocationInactiveIcon = 2131230807;
			
			public const int LocationSearchingIcon1 = 2131230808;
			
			public const int LocationSearchingIcon2 = 2131230809;
			
			public const int MapTypeHybridIcon = 2131230810;
			
			public const int MapTypeSatelliteIcon = 2131230811;
			
			public const int MapTypeStandardIcon = 2131230812;
			
			public const int NewVersionIcon = 2131230813;
			
			public const int OfflinePresenceIcon = 2131230814;
			
			public const int OnlinePresenceIcon = 2131230815;
			
			public const int PasswordStrengthFair = 2131230816;
			
			public const int PasswordStrengthStrong = 2131230817;
			
			public const int PasswordStrengthTooShort = 2131230818;
			
			public const int PasswordStrengthWeak = 2131230819;
			
			public const int SafeZoneNotifyIcon = 2131230820;
			
			public const int SafeZoneTitle = 2131230821;
			
			public const int SingleCategoryIcon = 2131230822;
			
			public const int Tick = 2131230823;
			
			public const int TipReportingActionButtonEnabled = 2131230824;
			
			public const int TorchDisabledIcon = 2131230825;
			
			public const int TorchEnabledIcon = 2131230826;
			
			public const int TorchUnavailableIcon = 2131230827;
			
			public const int UpArrowBlack = 2131230828;
			
			public const int UserTrackingModeFollowIcon = 2131230829;
			
			public const int UserTrackingModeFollowWithHeadingIcon = 2131230830;
			
			public const int UserTrackingModeNoneIcon = 2131230831;
			
			public const int VersionIcon = 2131230832;
		}
		
		public partial class Id {
			
			public const int AcceptButton = 2131427328;
			
			public const int AcceptButtonLabel = 2131427329;
			
			public const int AccountExistsErrorText = 2131427330;
			
			public const int AckIcon = 2131427331;
			
			public const int AckTickIcon = 2131427332;
			
			public const int ArcView = 2131427333;
			
			public const int CallParticipantButton = 2131427334;
			
			public const int CancelButton = 2131427335;
			
			public const int ChatHistoryHeadingDivider = 2131427336;
			
			public const int ChatHistoryHeadingText = 2131427337;
			
			public const int ChatHistoryImageImageView = 2131427338;
			
			public const int ChatHistoryListView = 2131427339;
			
			public const int ChatHistoryMessageText = 2131427340;
			
			public const int ChatHistorySenderText = 2131427341;
			
			public const int ChatHistoryTimestampText = 2131427342;
			
			public const int ChatInputTextField = 2131427343;
			
			public const int ChatParticipantListMessageTextField = 2131427344;
			
			public const int ChatParticipantPresenceImage = 2131427345;
			
			public const int ChatToolbar = 2131427346;
			
			public const int ChatTypingNotification = 2131427347;
			
			public const int Checkbox = 2131427348;
			
			public const int DataFormBoolInput_Label = 2131427349;
			
			public const int DataFormBoolInput_OptionDefault = 2131427350;
			
			public const int DataFormBoolInput_OptionFalse = 2131427351;
			
			public const int DataFormBoolInput_OptionTrue = 2131427352;
			
			public const int DataFormBoolInput_Value = 2131427353;
			
			public const int DataFormRequiredBoolInput_Value = 2131427354;
			
			public const int DeferButton = 2131427355;
			
			public const int DeferButtonLabel = 2131427356;
			
			public const int DoneButton = 2131427357;
			
			public const int EmailInvalidImage = 2131427358;
			
			public const int EmailTextView = 2131427359;
			
			public const int EmergencyButton = 2131427360;
			
			public const int EulaChangedLabel = 2131427361;
			
			public const int EulaDeferLabel = 2131427362;
			
			public const int EulaUrlLabel = 2131427363;
			
			public const int FirstAidButton = 2131427364;
			
			public const int FragmentFrame = 2131427365;
			
			public const int GroupsFrame = 2131427366;
			
			public const int HelpButton = 2131427367;
			
			public const int IDS_DrawerItemIcon = 2131427368;
			
			public const int IDS_DrawerItemLabel = 2131427369;
			
			public const int IDS_DrawerItemLabel2 = 2131427370;
			
			public const int IDS_ProgressBar = 2131427371;
			
			public const int IDS_RightArrow = 2131427372;
			
			public const int IconView = 2131427373;
			
			public const int ListView = 2131427374;
			
			public const int LoadingPanel = 2131427375;
			
			public const int LocationIcon = 2131427376;
			
			public const int LocationLabelMargin = 2131427377;
			
			public const int LocationLocationLabel = 2131427378;
			
			public const int LocationTickIcon = 2131427379;
			
			public const int LocationTitleLabel = 2131427380;
			
			public const int MyToolbar = 2131427381;
			
			public const int NoSafeZonesFoundErrorText = 2131427382;
			
			public const int PasswordEditText = 2131427383;
			
			public const int PasswordInvalidImageView = 2131427384;
			
			public const int PrivacyButton = 2131427385;
			
			public const int ProgressIndicator = 2131427386;
			
			public const int SafeZoneItemText = 2131427387;
			
			public const int SafeZoneListView = 2131427388;
			
			public const int SearchButton = 2131427389;
			
			public const int SearchSafeZonesEmailText = 2131427390;
			
			public const int SendChatMessageButton = 2131427391;
			
			public const int SendingIcon = 2131427392;
			
			public const int SendingTickIcon = 2131427393;
			
			public const int SignInButton = 2131427394;
			
			public const int StatusLabel = 2131427395;
			
			public const int TakeChatPhotoButton = 2131427396;
			
			public const int TitleView = 2131427397;
			
			public const int Toolbar = 2131427398;
			
			public const int UserGroupLabel = 2131427399;
			
			public const int UserGroupsFragment = 2131427400;
			
			public const int action_button_1 = 2131427401;
			
			public const int action_button_1_icon = 2131427402;
			
			public const int activity_settings_auto_check_in_check_box = 2131427403;
			
			public const int activity_settings_location_profile = 2131427404;
			
			public const int activity_settings_location_profile_adaptive = 2131427405;
			
			public const int activity_settings_location_profile_battery_saving = 2131427406;
			
			public const int activity_settings_location_profile_high_accuracy = 2131427407;
			
			public const int activity_settings_location_profile_moving_least = 2131427408;
			
			public const int activity_settings_new_app_update_available_check_box = 2131427409;
			
			public const int activity_settings_toolbar = 2131427410;
			
			public const int alert_container = 2131427411;
			
			public const int alert_security = 2131427412;
			
			public const int appContainer = 2131427413;
			
			public const int banner_view = 2131427414;
			
			public const int batteryIndicatorIcon = 2131427415;
			
			public const int batteryIndicatorLabel = 2131427416;
			
			public const int bluetoothSignalIcon = 2131427417;
			
			public const int btPrivacyLink = 2131427418;
			
			public const int btSignInResend = 2131427419;
			
			public const int btSignUpCancel = 2131427420;
			
			public const int btSignUpSignIn = 2131427421;
			
			public const int buttonCancel = 2131427422;
			
			public const int buttonOk = 2131427423;
			
			public const int buttonPanel = 2131427424;
			
			public const int button_label = 2131427425;
			
			public const int button_panel_wellbeing = 2131427426;
			
			public const int button_panel_wellbeing_container = 2131427427;
			
			public const int button_progress = 2131427428;
			
			public const int callButton = 2131427429;
			
			public const int callButtonButton = 2131427430;
			
			public const int callWithChatButtonButton = 2131427431;
			
			public const int callWithChatButtonCell = 2131427432;
			
			public const int call_emergency = 2131427433;
			
			public const int camera_preview = 2131427434;
			
			public const int cancel = 2131427435;
			
			public const int cancelButton = 2131427436;
			
			public const int chatButton = 2131427437;
			
			public const int check_in_button = 2131427438;
			
			public const int check_in_timer_button = 2131427439;
			
			public const int check_in_timer_configuration_cancel_button = 2131427440;
			
			public const int check_in_timer_configuration_confirm_button = 2131427441;
			
			public const int check_in_timer_configuration_panel = 2131427442;
			
			public const int check_in_timer_countdown_panel = 2131427443;
			
			public const int check_in_timer_note_arrow_icon = 2131427444;
			
			public const int check_in_timer_note_body = 2131427445;
			
			public const int check_in_timer_note_body_switch = 2131427446;
			
			public const int check_in_timer_note_direct_entry_picker_container = 2131427447;
			
			public const int check_in_timer_note_direct_entry_time_picker = 2131427448;
			
			public const int check_in_timer_note_header = 2131427449;
			
			public const int check_in_timer_note_hours_picker_container = 2131427450;
			
			public const int check_in_timer_note_label_description = 2131427451;
			
			public const int check_in_timer_note_label_description_2 = 2131427452;
			
			public const int check_in_timer_note_note = 2131427453;
			
			public const int check_in_timer_note_view_value_selector = 2131427454;
			
			public const int countdown_hours_picker = 2131427455;
			
			public const int countdown_minutes_picker = 2131427456;
			
			public const int crop_ToolBar = 2131427457;
			
			public const int crop_discardButton = 2131427458;
			
			public const int crop_imageView = 2131427459;
			
			public const int crop_saveButton = 2131427460;
			
			public const int data_form_input_mobile_number_conditions = 2131427461;
			
			public const int data_form_input_mobile_number_countryCode = 2131427462;
			
			public const int data_form_input_mobile_number_label = 2131427463;
			
			public const int data_form_input_mobile_number_number = 2131427464;
			
			public const int data_form_input_multi_text_label = 2131427465;
			
			public const int data_form_input_multi_text_text = 2131427466;
			
			public const int data_form_input_multi_text_validation_help_label = 2131427467;
			
			public const int data_form_input_multi_text_validation_tick_image_view = 2131427468;
			
			public const int data_form_password_input_field_name = 2131427469;
			
			public const int data_form_password_input_strength = 2131427470;
			
			public const int data_form_password_input_textfield_confirm = 2131427471;
			
			public const int data_form_password_input_textfield_confirm_validation_tick = 2131427472;
			
			public const int data_form_password_input_textfield_password = 2131427473;
			
			public const int data_form_password_input_textfield_password_validation_tick = 2131427474;
			
			public const int data_form_password_input_validation_help = 2131427475;
			
			public const int data_form_photo_input_view = 2131427476;
			
			public const int data_form_photo_input_view_Image = 2131427477;
			
			public const int data_form_text_field_input = 2131427478;
			
			public const int data_form_text_input_field_name = 2131427479;
			
			public const int data_form_text_input_field_validation_help = 2131427480;
			
			public const int data_form_text_input_field_validation_tick = 2131427481;
			
			public const int descriptionLabel = 2131427482;
			
			public const int deviceConnectedLabel = 2131427483;
			
			public const int deviceName = 2131427484;
			
			public const int disable = 2131427485;
			
			public const int doneButton = 2131427486;
			
			public const int drawer_fragment = 2131427487;
			
			public const int drawer_layout = 2131427488;
			
			public const int emailInvalidImage = 2131427489;
			
			public const int emailText = 2131427490;
			
			public const int emailTextView = 2131427491;
			
			public const int emergencyCallButton = 2131427492;
			
			public const int enable = 2131427493;
			
			public const int forgot_password_link = 2131427494;
			
			public const int formPanel = 2131427495;
			
			public const int horizontalProgressBar = 2131427496;
			
			public const int icon = 2131427497;
			
			public const int incapacity_detection_panel = 2131427498;
			
			public const int incapacity_detection_switch = 2131427499;
			
			public const int label = 2131427500;
			
			public const int languages = 2131427501;
			
			public const int layout_feature_panel = 2131427502;
			
			public const int location = 2131427503;
			
			public const int mapPanel = 2131427504;
			
			public const int mapTypeButton = 2131427505;
			
			public const int mapTypeImageView = 2131427506;
			
			public const int menu_item_map = 2131427507;
			
			public const int messageView = 2131427508;
			
			public const int nextButton = 2131427509;
			
			public const int note_view_value_selector_countdown = 2131427510;
			
			public const int note_view_value_selector_timeofday = 2131427511;
			
			public const int panelSignUpFormButtons = 2131427512;
			
			public const int previousButton = 2131427513;
			
			public const int progressBar = 2131427514;
			
			public const int refresh_label = 2131427515;
			
			public const int regionLabel = 2131427516;
			
			public const int region_textview = 2131427517;
			
			public const int resendButton = 2131427518;
			
			public const int retry = 2131427519;
			
			public const int safe_zone_heading_label = 2131427520;
			
			public const int safe_zone_panel = 2131427521;
			
			public const int safe_zone_textview = 2131427522;
			
			public const int selectRegionListView = 2131427523;
			
			public const int signUpFormLayout = 2131427524;
			
			public const int smallProgressBar = 2131427525;
			
			public const int splashBackground = 2131427526;
			
			public const int splashForeground = 2131427527;
			
			public const int textView1 = 2131427528;
			
			public const int tipsView = 2131427529;
			
			public const int toolbar = 2131427530;
			
			public const int body_text = 2131427533;
			
			public const int header_text = 2131427534;
			
			public const int list_view = 2131427535;
			
			public const int no_messages_available = 2131427536;
			
			public const int progress_wheel = 2131427537;
			
			public const int refresh_button = 2131427538;
			
			public const int text = 2131427539;
			
			public const int title_text = 2131427540;
			
			public const int url_button = 2131427541;
			
			public const int user_group_manage_button = 2131427542;
		}
		
		public partial class Layout {
			
			public const int AlertButtonsFragment = 2131623936;
			
			public const int ChatHistoryHeadingRowView = 2131623937;
			
			public const int ChatHistoryImageRowView = 2131623938;
			
			public const int ChatHistoryRowView = 2131623939;
			
			public const int ChatLayout = 2131623940;
			
			public const int DrawerButtonSingleLineItem = 2131623941;
			
			public const int DrawerButtonTwoLineItem = 2131623942;
			
			public const int DrawerProfileItem = 2131623943;
			
			public const int DrawerSeperatorItem = 2131623944;
			
			public const int MainFragment_Alert = 2131623945;
			
			public const int PleaseWaitDialog = 2131623946;
			
			public const int PreSignInFragment = 2131623947;
			
			public const int PromptEulaPage = 2131623948;
			
			public const int RecheckRescueFailedFragment = 2131623949;
			
			public const int RecommendEmergencyFragment = 2131623950;
			
			public const int RegionsActivity = 2131623951;
			
			public const int SafeZoneUpdateProfileActivity = 2131623952;
			
			public const int SelectRegionActivity = 2131623953;
			
			public const int SettingsActivity = 2131623954;
			
			public const int SignInActivity = 2131623955;
			
			public const int SignUpForm = 2131623956;
			
			public const int SplashActivity = 2131623957;
			
			public const int UserGroupItem = 2131623958;
			
			public const int UserGroupSafeZoneHeader = 2131623959;
			
			public const int UserGroupSafeZoneNoGroupsItem = 2131623960;
			
			public const int UserGroupsActivity = 2131623961;
			
			public const int UserGroupsPage = 2131623962;
			
			public const int VerifyEmailActivity = 2131623963;
			
			public const int WelcomeActivity = 2131623964;
			
			public const int activity_main = 2131623965;
			
			public const int activity_map = 2131623966;
			
			public const int blockingOperationDialog = 2131623967;
			
			public const int crop_activity = 2131623968;
			
			public const int data_form_bool_input = 2131623969;
			
			public const int data_form_mobile_number_input = 2131623970;
			
			public const int data_form_password_input = 2131623971;
			
			public const int data_form_photo_input = 2131623972;
			
			public const int data_form_required_bool_input = 2131623973;
			
			public const int data_form_safe_zone_heading = 2131623974;
			
			public const int data_form_text_multi_input = 2131623975;
			
			public const int data_form_text_single_input = 2131623976;
			
			public const int layout_drawer = 2131623977;
			
			public const int sign_up_eula_activity = 2131623978;
			
			public const int sign_up_select_safe_zone_activity = 2131623979;
			
			public const int sign_up_select_safe_zone_item = 2131623980;
			
			public const int sign_up_user_groups_activity = 2131623981;
			
			public const int support_activity_base2 = 2131623982;
			
			public const int view_data_form_mobile_number_area_code = 2131623983;
			
			public const int view_data_form_mobile_number_area_code_item = 2131623984;
			
			public const int AlertDeviceRow = 2131623985;
			
			public const int AlertDevicesActivity = 2131623986;
			
			public const int GeneralListRow = 2131623987;
			
			public const int HistoricalNotificationsActivity = 2131623988;
			
			public const int ListItem_Notification = 2131623989;
			
			public const int ListItem_NotificationSectionHeader = 2131623990;
			
			public const int RowSelectionDialogNoRegions = 2131623991;
			
			public const int RowSelectionDialogRegion = 2131623992;
			
			public const int RowSelectionDialogSafeZone = 2131623993;
		}
		
		public partial class Menu {
			
			public const int menu_main = 2131689472;
		}
		
		public partial class String {
			
			public const int AlertDialog_CancelAlert_Message = 2131755891;
			
			public const int AlertDialog_CancelAlert_Title = 2131755892;
			
			public const int AppLoadingDialogTitle = 2131755893;
			
			public const int AppName = 2131755894;
			
			public const int AppVersionUpdateAvailableLater = 2131755895;
			
			public const int AppVersionUpdateAvailableMessage = 2131755896;
			
			public const int AppVersionUpdateAvailableNever = 2131755897;
			
			public const int AppVersionUpdateAvailableTitle = 2131755898;
			
			public const int AppVersionUpdateAvailableUpdate = 2131755899;
			
			public const int AppWellBeingSafeZoneMenuTitle = 2131755900;
			
			public const int BackButton = 2131755901;
			
			public const int BackButtonTitle = 2131755902;
			
			public const int BusesMenuItem = 2131755903;
			
			public const int CancelButton = 2131755904;
			
			public const int CanceledMessage = 2131755905;
			
			public const int ChatHistoryHeading = 2131755906;
			
			public const int CheckInCheckedOutPromptActionTitle = 2131755907;
			
			public const int CheckInHoursText = 2131755908;
			
			public const int CheckInMinutesText = 2131755909;
			
			public const int CheckInTimerLabelDescriptionUseCountDown = 2131755910;
			
			public const int CheckInTimerLabelDescriptionUseTimeOfDay = 2131755911;
			
			public const int CropImageActivityTitle = 2131755912;
			
			public const int DialogButtonOk = 2131755913;
			
			public const int DialogSelectImageTitle = 2131755914;
			
			public const int Disable = 2131755915;
			
			public const int DrawerAddOrganization = 2131755916;
			
			public const int DrawerAlertDevices = 2131755917;
			
			public const int DrawerAppVersionChecking = 2131755918;
			
			public const int DrawerAppVersionNewVersionFound = 2131755919;
			
			public const int DrawerAppVersionUpToDate = 2131755920;
			
			public const int DrawerBuses = 2131755921;
			
			public const int DrawerDiagnostics = 2131755922;
			
			public const int DrawerInformation = 2131755923;
			
			public const int DrawerNotifications = 2131755924;
			
			public const int DrawerPrivacyPolicy = 2131755925;
			
			public const int DrawerRegions = 2131755926;
			
			public const int DrawerSettings = 2131755927;
			
			public const int DrawerSignOut = 2131755928;
			
			public const int DrawerSupport = 2131755929;
			
			public const int DrawerTermsAndConditions = 2131755930;
			
			public const int EmailAddressInUse = 2131755931;
			
			public const int EmailResent = 2131755932;
			
			public const int Enable = 2131755933;
			
			public const int ErrorGeneric = 2131755934;
			
			public const int ErrorGenericTitle = 2131755935;
			
			public const int ErrorNotAuthorized = 2131755936;
			
			public const int ErrorSignInAccountDisabled = 2131755937;
			
			public const int ErrorSignInIdentityIncorrectMessage = 2131755938;
			
			public const int ErrorSignInIdentityIncorrectTitle = 2131755939;
			
			public const int ErrorSignInSafeZoneDoesNotPermitAccess = 2131755940;
			
			public const int ErrorSignInStatusUnknown = 2131755941;
			
			public const int Error_FeatureNotImplemented = 2131755942;
			
			public const int FieldValidationError = 2131755943;
			
			public const int GenericCameraErrorText = 2131755944;
			
			public const int GenericErrorMessage = 2131755945;
			
			public const int GenericPhotoErrorText = 2131755946;
			
			public const int InvalidEmailDialogResendTitle = 2131755947;
			
			public const int NetworkRequestCanceled = 2131755948;
			
			public const int No = 2131755949;
			
			public const int NoCameraErrorText = 2131755950;
			
			public const int NotAuthorized = 2131755951;
			
			public const int NotificationDefaultTitle = 2131755952;
			
			public const int NotificationEmptyBodyFallback = 2131755953;
			
			public const int NotificationOpenLinkActionTitle = 2131755954;
			
			public const int OK = 2131755955;
			
			public const int OpenChatActionTitle = 2131755956;
			
			public const int Page3_InvalidEmail_1 = 2131755957;
			
			public const int PasswordResetSentDialogMessage = 2131755958;
			
			public const int PasswordResetSentDialogTitle = 2131755959;
			
			public const int PleaseWaitCheckingSignUpStatus = 2131755960;
			
			public const int PleaseWaitDialogText = 2131755961;
			
			public const int PleaseWaitMessage_PasswordReset = 2131755962;
			
			public const int PleaseWaitPleaseWait = 2131755963;
			
			public const int PleaseWaitSendingEmail = 2131755964;
			
			public const int PleaseWaitSendingSignUpRequest = 2131755965;
			
			public const int PleaseWaitSigningout = 2131755966;
			
			public const int PleaseWaitTip = 2131755967;
			
			public const int PleaseWaitUploadingPhoto = 2131755968;
			
			public const int PleaseWait_LoadingData = 2131755969;
			
			public const int PleaseWait_RegistrationUpdate = 2131755970;
			
			public const int ProfileUpdateRequiredFields = 2131755971;
			
			public const int ResenderWaitDialogProgress = 2131755972;
			
			public const int ResetPasswordEmailSentConfirmation = 2131755973;
			
			public const int SelectPhotoErrorText = 2131755974;
			
			public const int SelectPhotoFromLibraryText = 2131755975;
			
			public const int ServiceUnavailable = 2131755976;
			
			public const int SignInWaitDialogGetSignUpInfoMessage = 2131755977;
			
			public const int SignInWaitDialogGetTokenMessage = 2131755978;
			
			public const int SignInWaitDialogSignInMessage = 2131755979;
			
			public const int SignUpEulaContentUrl = 2131755980;
			
			public const int SignUpFormConfirmCancelMessage = 2131755981;
			
			public const int SignUpFormConfirmCancelTitle = 2131755982;
			
			public const int SignoutInAlert = 2131755983;
			
			public const int SignoutInAlertCheckIn = 2131755984;
			
			public const int SignoutInAlertTitle = 2131755985;
			
			public const int TakePhotoText = 2131755986;
			
			public const int UnexpectedError = 2131755987;
			
			public const int VerifyEmailCancelDialogMessage = 2131755988;
			
			public const int VerifyEmailCancelDialogTitle = 2131755989;
			
			public const int VerifyEmailChangeWaiting = 2131755990;
			
			public const int VerifyingEmailChangeProgress = 2131755991;
			
			public const int Yes = 2131755992;
			
			public const int action_cancel = 2131755993;
			
			public const int action_settings = 2131755994;
			
			public const int alert_devices_available = 2131755995;
			
			public const int alert_devices_enabled = 2131755996;
			
			public const int cancel = 2131755997;
			
			public const int chat_message_respond_message = 2131755998;
			
			public const int checkInDesc = 2131755999;
			
			public const int checkinNotAvailable_description = 2131756000;
			
			public const int checkinNotAvailable_title = 2131756001;
			
			public const int checkout_dataSavedDescription = 2131756002;
			
			public const int checkout_dataSavedTitle = 2131756003;
			
			public const int datacheckedin_description = 2131756004;
			
			public const int datacheckedin_title = 2131756005;
			
			public const int generalConnectionErrorMessageText = 2131756006;
			
			public const int google_play_services_request_continue_message = 2131756007;
			
			public const int navigation_drawer_open = 2131756008;
			
			public const int new_safe_zone_entities_optional_format = 2131756009;
			
			public const int new_safe_zone_entities_required_format = 2131756010;
			
			public const int ok = 2131756011;
			
			public const int openUrl = 2131756012;
			
			public const int optional_field = 2131756013;
			
			public const int recheckintimedout_description = 2131756014;
			
			public const int recheckintimedout_title = 2131756015;
			
			public const int required_field = 2131756016;
			
			public const int settings_bluetooth_message = 2131756017;
			
			public const int settings_bluetooth_title = 2131756018;
			
			public const int signoutconfirm_cancel = 2131756019;
			
			public const int signoutconfirm_description = 2131756020;
			
			public const int signoutconfirm_ok = 2131756021;
			
			public const int signoutconfirm_title = 2131756022;
			
			public const int validate_password = 2131756023;
			
			public const int validate_password_mismatch = 2131756024;
			
			public const int should_be_a_valid_mobile_phone_number = 2131756025;
			
			public const int AlertCallUzhFirstAidButton = 2131756026;
			
			public const int AlertCallUzhSecurityButton = 2131756027;
			
			public const int AlertDeviceConnectedNotificationAlertBody = 2131756028;
			
			public const int AlertDeviceDisconnectedNotificationAlertBody = 2131756029;
			
			public const int AlertDeviceLowBatteryWarningAlertBody = 2131756030;
			
			public const int AlertProgressCountdownText = 2131756031;
			
			public const int AlertTitleEmptyValidation = 2131756032;
			
			public const int AlertUnavailableButton = 2131756033;
			
			public const int BlockingOperationViewPleaseWaitLabelText = 2131756034;
			
			public const int ChatUserAvailable = 2131756035;
			
			public const int ChatUserIdle = 2131756036;
			
			public const int ChatUserOffline = 2131756037;
			
			public const int CheckInTimerCountDown = 2131756038;
			
			public const int ChoosePhotoCamera = 2131756039;
			
			public const int ChoosePhotoCameraRoll = 2131756040;
			
			public const int ChoosePhotoCancel = 2131756041;
			
			public const int ChoosePhotoPhotoLibrary = 2131756042;
			
			public const int ChoosePhotoPhotoSource = 2131756043;
			
			public const int ChoosePhotoSavedPhotos = 2131756044;
			
			public const int DataFormFalseLabel = 2131756045;
			
			public const int DataFormOptionalPlaceholder = 2131756046;
			
			public const int DataFormPasswordConfirmPlaceholder = 2131756047;
			
			public const int DataFormPasswordPlaceholder = 2131756048;
			
			public const int DataFormRequiredPlaceholder = 2131756049;
			
			public const int DataFormTrueLabel = 2131756050;
			
			public const int DataFormUnspecifiedLabel = 2131756051;
			
			public const int DeleteAccountAreYouSure = 2131756052;
			
			public const int DeleteAccountCancel = 2131756053;
			
			public const int DeleteAccountDelete = 2131756054;
			
			public const int DeleteAccountOk = 2131756055;
			
			public const int DeleteAccountRequestFailed = 2131756056;
			
			public const int DeleteAccountRequestSent = 2131756057;
			
			public const int DeleteAccountTitle = 2131756058;
			
			public const int PushDiagnosticsNoNetwork = 2131756059;
			
			public const int ResponderChatHeaderChatTitle = 2131756060;
			
			public const int ResponderChatHeaderReloadTitle = 2131756061;
			
			public const int SignInEmailLabelText = 2131756062;
			
			public const int SignInPasswordLabelText = 2131756063;
			
			public const int SignInPreRegisteredMessage1 = 2131756064;
			
			public const int SignInPreRegisteredMessage2 = 2131756065;
			
			public const int SignInPreRegisteredTitle = 2131756066;
			
			public const int SignInPrivacyPolicyButton = 2131756067;
			
			public const int SignInResetPasswordButton = 2131756068;
			
			public const int SignInSignInButton = 2131756069;
			
			public const int SignUpMobilePhoneConditions = 2131756070;
			
			public const int TestCallActivatingSafeZoneNameLabelText = 2131756071;
			
			public const int WelcomeEmailLabelText = 2131756072;
			
			public const int WelcomeNextButton = 2131756073;
		}
		
		public partial class Style {
			
			public const int AlertDialogStyleEx_Light = 2131820544;
			
			public const int AlertView = 2131820545;
			
			public const int AppPopupDialogTheme = 2131820546;
			
			public const int AppTheme = 2131820547;
			
			public const int SafeZone_MaterialAlertDialog = 2131820548;
			
			public const int SolteLioDialogTheme = 2131820549;
			
			public const int SolteLioTheme = 2131820550;
			
			public const int SolteLioThemeLightAlert = 2131820551;
			
			public const int SolteLioTheme_Dark_Dialog = 2131820552;
			
			public const int SolteLioTheme_Dialog = 2131820553;
			
			public const int MaxDialog = 2131820554;
		}
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
	}
}
#pragma warning restore 1591
