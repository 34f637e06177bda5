#pragma warning disable 1591

// The ids of the drawables, views, layouts, strings and styles the app's screens name, numbered after the
// ones above in each kind's aapt range.
namespace SafeTrans {
	
	public partial class Resource {
		
		public class Drawable {
			
			// aapt resource value: 0x7f080000
			public const int drawer_profile_photo = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int ic_contact_support = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int ic_log_out = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int ic_notification = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int ic_perm_privacy = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int ic_version = 2131230725;
			
			// aapt resource value: 0x7f080103
			public const int SafeTransNotifyIcon = 2131230979;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f0a0000
			public const int ForgotPasswordLink = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int PrivacyButton = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int SignInButton = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int acceptButton = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int acceptButtonText = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int animationProgressBar = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int container = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int deferButton = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int deferButtonText = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int drawer_icon = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int drawer_label1 = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int drawer_label2 = 2131361803;
			
			// aapt resource value: 0x7f0a000c
			public const int email = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int eulaChangedLabel = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int eulaDeferLabel = 2131361806;
			
			// aapt resource value: 0x7f0a000f
			public const int eulaLink = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int lblProgress = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int mainToolbar = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int message = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public const int nextButton = 2131361811;
			
			// aapt resource value: 0x7f0a0014
			public const int password = 2131361812;
			
			// aapt resource value: 0x7f0a0015
			public const int passwordInvalid = 2131361813;
			
			// aapt resource value: 0x7f0a0016
			public const int profile_button_image = 2131361814;
			
			// aapt resource value: 0x7f0a0017
			public const int progressBar = 2131361815;
			
			// aapt resource value: 0x7f0a0018
			public const int signInEmailEdit = 2131361816;
			
			// aapt resource value: 0x7f0a0019
			public const int signInEmailInvalid = 2131361817;
			
			// aapt resource value: 0x7f0a001a
			public const int tips = 2131361818;
			
			// aapt resource value: 0x7f0a001b
			public const int toolbar = 2131361819;
			
			// aapt resource value: 0x7f0a001c
			public const int drawer_list = 2131361820;
			
			// aapt resource value: 0x7f0a001d
			public const int in_service_switch = 2131361821;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f0d0000
			public const int MauiHostActivity = 2131558400;
			
			// aapt resource value: 0x7f0d0001
			public const int PleaseWaitDialog = 2131558401;
			
			// aapt resource value: 0x7f0d0002
			public const int SignInActivity = 2131558402;
			
			// aapt resource value: 0x7f0d0003
			public const int activity_sign_in_email = 2131558403;
			
			// aapt resource value: 0x7f0d0004
			public const int blocking_operation_view = 2131558404;
			
			// aapt resource value: 0x7f0d0005
			public const int drawer_item_button_single_line = 2131558405;
			
			// aapt resource value: 0x7f0d0006
			public const int drawer_item_button_two_line = 2131558406;
			
			// aapt resource value: 0x7f0d0007
			public const int drawer_item_profile = 2131558407;
			
			// aapt resource value: 0x7f0d0008
			public const int drawer_item_seperator = 2131558408;
			
			// aapt resource value: 0x7f0d0009
			public const int safetrans_eula_prompt_layout = 2131558409;
			
			// aapt resource value: 0x7f0d000a
			public const int activity_main = 2131558410;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f10020e
			public const int accountLocked_message = 2131755534;
			
			// aapt resource value: 0x7f10020f
			public const int accountLocked_title = 2131755535;
			
			// aapt resource value: 0x7f100210
			public const int CancelButton = 2131755536;
			
			// aapt resource value: 0x7f100211
			public const int CancelButtonText = 2131755537;
			
			// aapt resource value: 0x7f100212
			public const int CancelingLabel = 2131755538;
			
			// aapt resource value: 0x7f100213
			public const int failure_message = 2131755539;
			
			// aapt resource value: 0x7f100214
			public const int getting_token_progress_message = 2131755540;
			
			// aapt resource value: 0x7f100215
			public const int invalid_message = 2131755541;
			
			// aapt resource value: 0x7f100216
			public const int invalid_title = 2131755542;
			
			// aapt resource value: 0x7f100217
			public const int LabelDataServiceDisconnectedMessage = 2131755543;
			
			// aapt resource value: 0x7f100218
			public const int LabelOperationError = 2131755544;
			
			// aapt resource value: 0x7f100219
			public const int LabelOperationFailedNotSupported = 2131755545;
			
			// aapt resource value: 0x7f10021a
			public const int LabelOrganizationMismatch = 2131755546;
			
			// aapt resource value: 0x7f10021b
			public const int LabelServiceNotAvailable = 2131755547;
			
			// aapt resource value: 0x7f10021c
			public const int login_invalid_email = 2131755548;
			
			// aapt resource value: 0x7f10021d
			public const int login_password_reset_progress_message = 2131755549;
			
			// aapt resource value: 0x7f10021e
			public const int login_pre_registration_pending = 2131755550;
			
			// aapt resource value: 0x7f10021f
			public const int login_progress_message = 2131755551;
			
			// aapt resource value: 0x7f100220
			public const int login_registration_pending = 2131755552;
			
			// aapt resource value: 0x7f100221
			public const int menu_strLblPrivacyPolicy = 2131755553;
			
			// aapt resource value: 0x7f100222
			public const int menu_strLblSignOut = 2131755554;
			
			// aapt resource value: 0x7f100223
			public const int menu_strLblSupport = 2131755555;
			
			// aapt resource value: 0x7f100224
			public const int menu_strLblTermsAndConditions = 2131755556;
			
			// aapt resource value: 0x7f100225
			public const int ok = 2131755557;
			
			// aapt resource value: 0x7f100226
			public const int pass_reset_succ_body = 2131755558;
			
			// aapt resource value: 0x7f100227
			public const int pass_reset_succ_title = 2131755559;
			
			// aapt resource value: 0x7f100228
			public const int PleaseWaitLabel = 2131755560;
			
			// aapt resource value: 0x7f100229
			public const int PleaseWaitTip = 2131755561;
			
			// aapt resource value: 0x7f10022a
			public const int safetrans_i18n_key_about_recommendations_content = 2131755562;
			
			// aapt resource value: 0x7f10022b
			public const int saml_failure_message = 2131755563;
			
			// aapt resource value: 0x7f10022c
			public const int Saml_login_failed = 2131755564;
			
			// aapt resource value: 0x7f10022d
			public const int signin_email_please_wait = 2131755565;
			
			// aapt resource value: 0x7f10022e
			public const int signin_failed_body = 2131755566;
			
			// aapt resource value: 0x7f10022f
			public const int signin_failed_title = 2131755567;
			
			// aapt resource value: 0x7f100230
			public const int TextContentLoadFailed = 2131755568;
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f110000
			public const int AppCompat_Dialog_Alert_ExpiredOperationDialog = 2131820544;
			
			// aapt resource value: 0x7f110001
			public const int RegisterBlockingProgressDialogTheme = 2131820545;
			
			// aapt resource value: 0x7f110002
			public const int SolteLioTheme_Light_Dialog_Alert = 2131820546;
		}
	}
}
#pragma warning restore 1591
