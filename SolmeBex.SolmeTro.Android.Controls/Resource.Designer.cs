#pragma warning disable 1591
namespace SolmeBex.SolmeTro.Android.Controls {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Attribute
		{
			
			// aapt resource value: 0x7f010001
			public static int buttonHeight = 2130771969;
			
			// aapt resource value: 0x7f010002
			public static int @checked = 2130771970;
			
			// aapt resource value: 0x7f010003
			public static int enabled = 2130771971;
			
			// aapt resource value: 0x7f01000d
			public static int hint = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public static int hintIconSrc = 2130771982;
			
			// aapt resource value: 0x7f01000f
			public static int iconPosition = 2130771983;
			
			// aapt resource value: 0x7f010010
			public static int iconSrc = 2130771984;
			
			// aapt resource value: 0x7f010011
			public static int imgLogo = 2130771985;
			
			// aapt resource value: 0x7f010012
			public static int inputType = 2130771986;
			
			// aapt resource value: 0x7f010013
			public static int mainColor = 2130771987;
			
			// aapt resource value: 0x7f010014
			public static int readOnly = 2130771988;
			
			// aapt resource value: 0x7f010015
			public static int singleLine = 2130771989;
			
			// aapt resource value: 0x7f010016
			public static int text = 2130771990;
			
			// aapt resource value: 0x7f010017
			public static int useVector = 2130771991;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Color
		{
			
			// aapt resource value: 0x7f030000
			public static int background = 2130903040;
			
			// aapt resource value: 0x7f030001
			public static int btn_green_disabled = 2130903041;
			
			// aapt resource value: 0x7f030002
			public static int btn_green_normal = 2130903042;
			
			// aapt resource value: 0x7f030003
			public static int btn_green_pressed = 2130903043;
			
			// aapt resource value: 0x7f030004
			public static int btn_grey_disabled = 2130903044;
			
			// aapt resource value: 0x7f030005
			public static int btn_grey_normal = 2130903045;
			
			// aapt resource value: 0x7f030006
			public static int btn_grey_pressed = 2130903046;
			
			// aapt resource value: 0x7f030007
			public static int btn_red_disabled = 2130903047;
			
			// aapt resource value: 0x7f030008
			public static int btn_red_normal = 2130903048;
			
			// aapt resource value: 0x7f030009
			public static int btn_red_pressed = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public static int buttonGreen = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public static int buttonGrey = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public static int buttonRed = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public static int color_green = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public static int color_red = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public static int color_yellow = 2130903055;
			
			// aapt resource value: 0x7f030010
			public static int editTextBackground = 2130903056;
			
			// aapt resource value: 0x7f030011
			public static int editTextText = 2130903057;
			
			// aapt resource value: 0x7f030014
			public static int icon_darker_grey = 2130903060;
			
			// aapt resource value: 0x7f030015
			public static int icon_darker_grey_disabled = 2130903061;
			
			// aapt resource value: 0x7f030012
			public static int icon_dark_grey = 2130903058;
			
			// aapt resource value: 0x7f030013
			public static int icon_dark_grey_disabled = 2130903059;
			
			// aapt resource value: 0x7f030016
			public static int icon_grey = 2130903062;
			
			// aapt resource value: 0x7f030017
			public static int icon_grey_disabled = 2130903063;
			
			// aapt resource value: 0x7f030018
			public static int icon_white = 2130903064;
			
			// aapt resource value: 0x7f030019
			public static int main_color = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public static int main_color_routecontrol = 2130903066;
			
			// aapt resource value: 0x7f03001f
			public static int progress_green = 2130903071;
			
			// aapt resource value: 0x7f030020
			public static int progress_red = 2130903072;
			
			// aapt resource value: 0x7f030021
			public static int progress_yellow = 2130903073;
			
			// aapt resource value: 0x7f030025
			public static int text_color = 2130903077;
			
			// aapt resource value: 0x7f030026
			public static int text_color_disabled = 2130903078;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Dimension
		{
			
			// aapt resource value: 0x7f040005
			public static int control_height = 2130968581;
			
			// aapt resource value: 0x7f040006
			public static int img_button_size = 2130968582;
			
			// aapt resource value: 0x7f040007
			public static int img_button_size_footer = 2130968583;
			
			// aapt resource value: 0x7f040008
			public static int list_item_size = 2130968584;
			
			// aapt resource value: 0x7f040018
			public static int padding_textarea = 2130968600;
			
			// aapt resource value: 0x7f040019
			public static int text_size_textarea = 2130968601;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f050000
			public static int anim_slide_in_left = 2131034112;
			
			// aapt resource value: 0x7f050001
			public static int anim_slide_in_right = 2131034113;
			
			// aapt resource value: 0x7f050002
			public static int anim_slide_out_left = 2131034114;
			
			// aapt resource value: 0x7f050003
			public static int anim_slide_out_right = 2131034115;
			
			// aapt resource value: 0x7f050004
			public static int border = 2131034116;
			
			// aapt resource value: 0x7f050005
			public static int button_bottombar = 2131034117;
			
			// aapt resource value: 0x7f050006
			public static int button_gray = 2131034118;
			
			// aapt resource value: 0x7f050007
			public static int button_green = 2131034119;
			
			// aapt resource value: 0x7f050008
			public static int button_red = 2131034120;
			
			// aapt resource value: 0x7f050009
			public static int checkbox = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public static int divider = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public static int edittext = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public static int edittextLine = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public static int ic_account_box_grey_48dp = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public static int ic_account_box_white_48dp = 2131034126;
			
			// aapt resource value: 0x7f05000f
			public static int ic_action_grey_48dp = 2131034127;
			
			// aapt resource value: 0x7f050010
			public static int ic_add_white_48dp = 2131034128;
			
			// aapt resource value: 0x7f050011
			public static int ic_archive_grey_48dp = 2131034129;
			
			// aapt resource value: 0x7f050012
			public static int ic_archive_white_48dp = 2131034130;
			
			// aapt resource value: 0x7f050013
			public static int ic_auftrag_neutral_grey_48dp = 2131034131;
			
			// aapt resource value: 0x7f050014
			public static int ic_auftrag_neutral_white_48dp = 2131034132;
			
			// aapt resource value: 0x7f050015
			public static int ic_auftrag_read_grey_48dp = 2131034133;
			
			// aapt resource value: 0x7f050016
			public static int ic_check_box_grey_24dp = 2131034134;
			
			// aapt resource value: 0x7f050017
			public static int ic_check_box_grey_disabled_24dp = 2131034135;
			
			// aapt resource value: 0x7f050018
			public static int ic_check_box_outline_blank_grey_24dp = 2131034136;
			
			// aapt resource value: 0x7f050019
			public static int ic_check_box_outline_blank_grey_disabled_24dp = 2131034137;
			
			// aapt resource value: 0x7f05001a
			public static int ic_check_grey_48dp = 2131034138;
			
			// aapt resource value: 0x7f05001b
			public static int ic_check_white_48dp = 2131034139;
			
			// aapt resource value: 0x7f05001c
			public static int ic_chevron_left_white_48dp = 2131034140;
			
			// aapt resource value: 0x7f05001d
			public static int ic_chevron_right_white_48dp = 2131034141;
			
			// aapt resource value: 0x7f05001e
			public static int ic_close_white_48dp = 2131034142;
			
			// aapt resource value: 0x7f05001f
			public static int ic_delete_white_48dp = 2131034143;
			
			// aapt resource value: 0x7f050020
			public static int ic_drafts_grey_48dp = 2131034144;
			
			// aapt resource value: 0x7f050021
			public static int ic_drafts_white_48dp = 2131034145;
			
			// aapt resource value: 0x7f050022
			public static int ic_email_grey_48dp = 2131034146;
			
			// aapt resource value: 0x7f050023
			public static int ic_home_white_48dp = 2131034147;
			
			// aapt resource value: 0x7f050024
			public static int ic_img_sync = 2131034148;
			
			// aapt resource value: 0x7f050025
			public static int ic_inbox_white_48dp = 2131034149;
			
			// aapt resource value: 0x7f050026
			public static int ic_info_outline_white_48dp = 2131034150;
			
			// aapt resource value: 0x7f050027
			public static int ic_link_grey_48dp = 2131034151;
			
			// aapt resource value: 0x7f050028
			public static int ic_link_white_48dp = 2131034152;
			
			// aapt resource value: 0x7f050029
			public static int ic_lock_grey_48dp = 2131034153;
			
			// aapt resource value: 0x7f05002a
			public static int ic_lock_white_48dp = 2131034154;
			
			// aapt resource value: 0x7f05002b
			public static int ic_logout_white_48dp = 2131034155;
			
			// aapt resource value: 0x7f05002c
			public static int ic_magnify_white_48dp = 2131034156;
			
			// aapt resource value: 0x7f05002d
			public static int ic_menu_down_white_48dp = 2131034157;
			
			// aapt resource value: 0x7f05002e
			public static int ic_menu_white_48dp = 2131034158;
			
			// aapt resource value: 0x7f05002f
			public static int ic_message_grey_48dp = 2131034159;
			
			// aapt resource value: 0x7f050030
			public static int ic_navigation_white_48dp = 2131034160;
			
			// aapt resource value: 0x7f050031
			public static int ic_outbox_white_48dp = 2131034161;
			
			// aapt resource value: 0x7f050032
			public static int ic_phone_android_grey_48dp = 2131034162;
			
			// aapt resource value: 0x7f050033
			public static int ic_phone_android_white_48dp = 2131034163;
			
			// aapt resource value: 0x7f050034
			public static int ic_play_arrow_grey_48dp = 2131034164;
			
			// aapt resource value: 0x7f050035
			public static int ic_play_arrow_white_48dp = 2131034165;
			
			// aapt resource value: 0x7f050036
			public static int ic_reply_white_48dp = 2131034166;
			
			// aapt resource value: 0x7f050037
			public static int ic_save_white_48dp = 2131034167;
			
			// aapt resource value: 0x7f050038
			public static int ic_scan_white_48dp = 2131034168;
			
			// aapt resource value: 0x7f050039
			public static int ic_settings_white_48dp = 2131034169;
			
			// aapt resource value: 0x7f05003a
			public static int ic_stop_white_48dp = 2131034170;
			
			// aapt resource value: 0x7f05003b
			public static int ic_supervisor_account_grey_48dp = 2131034171;
			
			// aapt resource value: 0x7f05003c
			public static int ic_supervisor_account_white_48dp = 2131034172;
			
			// aapt resource value: 0x7f05003d
			public static int ic_volume_up_white_48dp = 2131034173;
			
			// aapt resource value: 0x7f05003e
			public static int img_build = 2131034174;
			
			// aapt resource value: 0x7f05003f
			public static int img_logo_routecontrol = 2131034175;
			
			// aapt resource value: 0x7f050040
			public static int img_success = 2131034176;
			
			// aapt resource value: 0x7f050041
			public static int img_warning = 2131034177;
			
			// aapt resource value: 0x7f050042
			public static int img_wifi_off = 2131034178;
			
			// aapt resource value: 0x7f050043
			public static int img_wifi_on = 2131034179;
			
			// aapt resource value: 0x7f050044
			public static int labium = 2131034180;
			
			// aapt resource value: 0x7f050045
			public static int list_header = 2131034181;
			
			// aapt resource value: 0x7f050046
			public static int menu_box_oben = 2131034182;
			
			// aapt resource value: 0x7f050047
			public static int menu_box_unten = 2131034183;
			
			// aapt resource value: 0x7f050054
			public static int progressbar_green = 2131034196;
			
			// aapt resource value: 0x7f050055
			public static int progressbar_green_vertical = 2131034197;
			
			// aapt resource value: 0x7f050056
			public static int progressbar_red = 2131034198;
			
			// aapt resource value: 0x7f050057
			public static int progressbar_red_vertical = 2131034199;
			
			// aapt resource value: 0x7f050058
			public static int progressbar_yellow = 2131034200;
			
			// aapt resource value: 0x7f050059
			public static int progressbar_yellow_vertical = 2131034201;
			
			// aapt resource value: 0x7f05005a
			public static int textbox = 2131034202;
			
			// aapt resource value: 0x7f05005b
			public static int textview = 2131034203;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Id
		{
			
			// aapt resource value: 0x7f060014
			public static int btnZurueck = 2131099668;
			
			// aapt resource value: 0x7f06000b
			public static int btnExtra1 = 2131099659;
			
			// aapt resource value: 0x7f06000c
			public static int btnExtra2 = 2131099660;
			
			// aapt resource value: 0x7f06000d
			public static int btnExtra3 = 2131099661;
			
			// aapt resource value: 0x7f060018
			public static int date = 2131099672;
			
			// aapt resource value: 0x7f060019
			public static int datetime = 2131099673;
			
			// aapt resource value: 0x7f06001d
			public static int editSearch = 2131099677;
			
			// aapt resource value: 0x7f06001e
			public static int editText = 2131099678;
			
			// aapt resource value: 0x7f060023
			public static int imageView = 2131099683;
			
			// aapt resource value: 0x7f060028
			public static int layoutMain = 2131099688;
			
			// aapt resource value: 0x7f06002a
			public static int left = 2131099690;
			
			// aapt resource value: 0x7f06002d
			public static int listView = 2131099693;
			
			// aapt resource value: 0x7f06002f
			public static int none = 2131099695;
			
			// aapt resource value: 0x7f060034
			public static int number = 2131099700;
			
			// aapt resource value: 0x7f060035
			public static int numberDecimal = 2131099701;
			
			// aapt resource value: 0x7f060036
			public static int numberPassword = 2131099702;
			
			// aapt resource value: 0x7f060037
			public static int numberSigned = 2131099703;
			
			// aapt resource value: 0x7f060038
			public static int phone = 2131099704;
			
			// aapt resource value: 0x7f060039
			public static int right = 2131099705;
			
			// aapt resource value: 0x7f06003d
			public static int spinner = 2131099709;
			
			// aapt resource value: 0x7f060040
			public static int text = 2131099712;
			
			// aapt resource value: 0x7f060042
			public static int textAutoComplete = 2131099714;
			
			// aapt resource value: 0x7f060043
			public static int textAutoCorrect = 2131099715;
			
			// aapt resource value: 0x7f060044
			public static int textCapCharacters = 2131099716;
			
			// aapt resource value: 0x7f060045
			public static int textCapSentences = 2131099717;
			
			// aapt resource value: 0x7f060046
			public static int textCapWords = 2131099718;
			
			// aapt resource value: 0x7f060047
			public static int textEmailAddress = 2131099719;
			
			// aapt resource value: 0x7f060048
			public static int textEmailSubject = 2131099720;
			
			// aapt resource value: 0x7f060049
			public static int textFilter = 2131099721;
			
			// aapt resource value: 0x7f06004a
			public static int textImeMultiLine = 2131099722;
			
			// aapt resource value: 0x7f06004b
			public static int textLongMessage = 2131099723;
			
			// aapt resource value: 0x7f06004c
			public static int textMultiLine = 2131099724;
			
			// aapt resource value: 0x7f06004d
			public static int textNoSuggestions = 2131099725;
			
			// aapt resource value: 0x7f06004e
			public static int textPassword = 2131099726;
			
			// aapt resource value: 0x7f06004f
			public static int textPersonName = 2131099727;
			
			// aapt resource value: 0x7f060050
			public static int textPhonetic = 2131099728;
			
			// aapt resource value: 0x7f060051
			public static int textPostalAddress = 2131099729;
			
			// aapt resource value: 0x7f060052
			public static int textShortMessage = 2131099730;
			
			// aapt resource value: 0x7f060053
			public static int textUri = 2131099731;
			
			// aapt resource value: 0x7f060054
			public static int textView = 2131099732;
			
			// aapt resource value: 0x7f060055
			public static int textVisiblePassword = 2131099733;
			
			// aapt resource value: 0x7f060056
			public static int textWebEditText = 2131099734;
			
			// aapt resource value: 0x7f060057
			public static int textWebEmailAddress = 2131099735;
			
			// aapt resource value: 0x7f060058
			public static int textWebPassword = 2131099736;
			
			// aapt resource value: 0x7f060059
			public static int time = 2131099737;
			
			// aapt resource value: 0x7f06005f
			public static int txtTitle = 2131099743;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Layout
		{
			
			// aapt resource value: 0x7f080000
			public static int TorvoRioCheckBox = 2131230720;
			
			// aapt resource value: 0x7f080001
			public static int TorvoRioEditText = 2131230721;
			
			// aapt resource value: 0x7f080002
			public static int TorvoRioListe = 2131230722;
			
			// aapt resource value: 0x7f080003
			public static int TorvoRioSpinner = 2131230723;
			
			// aapt resource value: 0x7f080004
			public static int TorvoRioSpinnerItem = 2131230724;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Style
		{
			
			// aapt resource value: 0x7f0b0000
			public static int BottomBar = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public static int BottomBar_Button = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public static int Button = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public static int Button_Gray = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public static int Button_Green = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public static int Button_Red = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public static int Checkbox = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public static int Checkbox_Image = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public static int Footer = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public static int Footer_Button = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public static int Header = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public static int Header_Button = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public static int Header_EditText = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public static int Header_MitBild = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public static int Header_Text = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public static int Layout = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public static int List = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public static int List_Item = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public static int List_MultilineItem = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public static int Menu = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public static int Menu_Box = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public static int Menu_Text = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public static int Menu_Text_Box = 2131427350;
			
			// aapt resource value: 0x7f0b0017
			public static int Menu_Title = 2131427351;
			
			// aapt resource value: 0x7f0b0018
			public static int Menu_Title_Box = 2131427352;
			
			// aapt resource value: 0x7f0b0019
			public static int NeueNachrichtText = 2131427353;
			
			// aapt resource value: 0x7f0b001a
			public static int Spinner = 2131427354;
			
			// aapt resource value: 0x7f0b001b
			public static int Spinner_Image = 2131427355;
			
			// aapt resource value: 0x7f0b001c
			public static int SpinnerText = 2131427356;
			
			// aapt resource value: 0x7f0b001d
			public static int Text = 2131427357;
			
			// aapt resource value: 0x7f0b001e
			public static int Text_Header = 2131427358;
			
			// aapt resource value: 0x7f0b001f
			public static int Text_Header_WithButtons = 2131427359;
			
			// aapt resource value: 0x7f0b0020
			public static int Text_Titel = 2131427360;
			
			// aapt resource value: 0x7f0b002b
			public static int Textarea = 2131427371;
			
			// aapt resource value: 0x7f0b002c
			public static int Textbox = 2131427372;
			
			// aapt resource value: 0x7f0b002d
			public static int Textbox_Image = 2131427373;
			
			// aapt resource value: 0x7f0b002e
			public static int Theme_SolmeBex_SolmeTro = 2131427374;
			
			// aapt resource value: 0x7f0b0031
			public static int Theme_SolmeBex_SolmeTro_Routecontrol = 2131427377;
			
			// aapt resource value: 0x7f0b0032
			public static int TopBild = 2131427378;
			
			// aapt resource value: 0x7f0b0033
			public static int VorgangsListItem = 2131427379;
			
			// aapt resource value: 0x7f0b0034
			public static int Widget = 2131427380;
			
			// aapt resource value: 0x7f0b0037
			public static int Widget_ProgressBar = 2131427383;
			
			// aapt resource value: 0x7f0b0038
			public static int Widget_ProgressBar_Horizontal = 2131427384;
			
			// aapt resource value: 0x7f0b0039
			public static int Widget_ProgressBar_Horizontal_Green = 2131427385;
			
			// aapt resource value: 0x7f0b003a
			public static int Widget_ProgressBar_Horizontal_Red = 2131427386;
			
			// aapt resource value: 0x7f0b003b
			public static int Widget_ProgressBar_Horizontal_Yellow = 2131427387;
			
			// aapt resource value: 0x7f0b003c
			public static int Widget_ProgressBar_Vertical = 2131427388;
			
			// aapt resource value: 0x7f0b003d
			public static int Widget_ProgressBar_Vertical_Green = 2131427389;
			
			// aapt resource value: 0x7f0b003e
			public static int Widget_ProgressBar_Vertical_Red = 2131427390;
			
			// aapt resource value: 0x7f0b003f
			public static int Widget_ProgressBar_Vertical_Yellow = 2131427391;
			
			// aapt resource value: 0x7f0b0040
			public static int Widget_Titles = 2131427392;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Styleable
		{
			
			// aapt resource value: [ 0x7f010010 ]
			public static int[] TorvoRioButton = new int[] {
					2130771984};
			
			// aapt resource value: 0
			public static int TorvoRioButton_iconSrc = 0;
			
			// aapt resource value: [ 0x7f010002, 0x7f010003, 0x7f010015, 0x7f010016, 0x7f010017 ]
			public static int[] TorvoRioCheckBox = new int[] {
					2130771970,
					2130771971,
					2130771989,
					2130771990,
					2130771991};
			
			// aapt resource value: 0
			public static int TorvoRioCheckBox_checked = 0;
			
			// aapt resource value: 1
			public static int TorvoRioCheckBox_enabled = 1;
			
			// aapt resource value: 2
			public static int TorvoRioCheckBox_singleLine = 2;
			
			// aapt resource value: 3
			public static int TorvoRioCheckBox_text = 3;
			
			// aapt resource value: 4
			public static int TorvoRioCheckBox_useVector = 4;
			
			// aapt resource value: [ 0x7f010003, 0x7f01000d, 0x7f01000e, 0x7f01000f, 0x7f010010, 0x7f010012, 0x7f010014, 0x7f010016 ]
			public static int[] TorvoRioEditText = new int[] {
					2130771971,
					2130771981,
					2130771982,
					2130771983,
					2130771984,
					2130771986,
					2130771988,
					2130771990};
			
			// aapt resource value: 0
			public static int TorvoRioEditText_enabled = 0;
			
			// aapt resource value: 1
			public static int TorvoRioEditText_hint = 1;
			
			// aapt resource value: 2
			public static int TorvoRioEditText_hintIconSrc = 2;
			
			// aapt resource value: 3
			public static int TorvoRioEditText_iconPosition = 3;
			
			// aapt resource value: 4
			public static int TorvoRioEditText_iconSrc = 4;
			
			// aapt resource value: 5
			public static int TorvoRioEditText_inputType = 5;
			
			// aapt resource value: 6
			public static int TorvoRioEditText_readOnly = 6;
			
			// aapt resource value: 7
			public static int TorvoRioEditText_text = 7;
			
			// aapt resource value: [ 0x7f010001 ]
			public static int[] TorvoRioLabium = new int[] {
					2130771969};
			
			// aapt resource value: 0
			public static int TorvoRioLabium_buttonHeight = 0;
			
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
