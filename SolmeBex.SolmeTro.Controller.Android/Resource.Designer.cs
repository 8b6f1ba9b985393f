#pragma warning disable 1591
namespace SolmeBex.SolmeTro.Controller.Android {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues()
		{
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Attribute.buttonHeight = global::SolmeBex.SolmeTro.Controller.Android.Resource.Attribute.buttonHeight;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Attribute.@checked = global::SolmeBex.SolmeTro.Controller.Android.Resource.Attribute.@checked;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Attribute.enabled = global::SolmeBex.SolmeTro.Controller.Android.Resource.Attribute.enabled;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Attribute.hint = global::SolmeBex.SolmeTro.Controller.Android.Resource.Attribute.hint;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Attribute.hintIconSrc = global::SolmeBex.SolmeTro.Controller.Android.Resource.Attribute.hintIconSrc;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Attribute.iconPosition = global::SolmeBex.SolmeTro.Controller.Android.Resource.Attribute.iconPosition;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Attribute.iconSrc = global::SolmeBex.SolmeTro.Controller.Android.Resource.Attribute.iconSrc;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Attribute.imgLogo = global::SolmeBex.SolmeTro.Controller.Android.Resource.Attribute.imgLogo;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Attribute.inputType = global::SolmeBex.SolmeTro.Controller.Android.Resource.Attribute.inputType;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Attribute.mainColor = global::SolmeBex.SolmeTro.Controller.Android.Resource.Attribute.mainColor;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Attribute.readOnly = global::SolmeBex.SolmeTro.Controller.Android.Resource.Attribute.readOnly;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Attribute.singleLine = global::SolmeBex.SolmeTro.Controller.Android.Resource.Attribute.singleLine;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Attribute.text = global::SolmeBex.SolmeTro.Controller.Android.Resource.Attribute.text;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Attribute.useVector = global::SolmeBex.SolmeTro.Controller.Android.Resource.Attribute.useVector;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.background = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.background;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.btn_green_disabled = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.btn_green_disabled;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.btn_green_normal = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.btn_green_normal;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.btn_green_pressed = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.btn_green_pressed;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.btn_grey_disabled = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.btn_grey_disabled;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.btn_grey_normal = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.btn_grey_normal;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.btn_grey_pressed = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.btn_grey_pressed;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.btn_red_disabled = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.btn_red_disabled;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.btn_red_normal = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.btn_red_normal;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.btn_red_pressed = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.btn_red_pressed;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.buttonGreen = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.buttonGreen;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.buttonGrey = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.buttonGrey;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.buttonRed = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.buttonRed;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.color_green = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.color_green;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.color_red = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.color_red;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.color_yellow = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.color_yellow;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.editTextBackground = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.editTextBackground;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.editTextText = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.editTextText;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.icon_darker_grey = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.icon_darker_grey;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.icon_darker_grey_disabled = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.icon_darker_grey_disabled;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.icon_dark_grey = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.icon_dark_grey;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.icon_dark_grey_disabled = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.icon_dark_grey_disabled;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.icon_grey = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.icon_grey;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.icon_grey_disabled = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.icon_grey_disabled;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.icon_white = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.icon_white;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.main_color = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.main_color;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.main_color_routecontrol = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.main_color_routecontrol;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.progress_green = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.progress_green;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.progress_red = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.progress_red;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.progress_yellow = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.progress_yellow;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.text_color = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.text_color;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Color.text_color_disabled = global::SolmeBex.SolmeTro.Controller.Android.Resource.Color.text_color_disabled;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Dimension.control_height = global::SolmeBex.SolmeTro.Controller.Android.Resource.Dimension.control_height;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Dimension.img_button_size = global::SolmeBex.SolmeTro.Controller.Android.Resource.Dimension.img_button_size;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Dimension.img_button_size_footer = global::SolmeBex.SolmeTro.Controller.Android.Resource.Dimension.img_button_size_footer;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Dimension.list_item_size = global::SolmeBex.SolmeTro.Controller.Android.Resource.Dimension.list_item_size;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Dimension.padding_textarea = global::SolmeBex.SolmeTro.Controller.Android.Resource.Dimension.padding_textarea;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Dimension.text_size_textarea = global::SolmeBex.SolmeTro.Controller.Android.Resource.Dimension.text_size_textarea;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.anim_slide_in_left = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.anim_slide_in_left;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.anim_slide_in_right = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.anim_slide_in_right;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.anim_slide_out_left = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.anim_slide_out_left;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.anim_slide_out_right = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.anim_slide_out_right;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.border = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.border;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.button_bottombar = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.button_bottombar;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.button_gray = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.button_gray;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.button_green = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.button_green;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.button_red = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.button_red;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.checkbox = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.checkbox;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.divider = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.divider;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.edittext = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.edittext;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.edittextLine = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.edittextLine;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_account_box_grey_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_account_box_grey_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_account_box_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_account_box_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_action_grey_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_action_grey_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_add_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_add_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_archive_grey_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_archive_grey_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_archive_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_archive_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_auftrag_neutral_grey_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_auftrag_neutral_grey_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_auftrag_neutral_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_auftrag_neutral_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_auftrag_read_grey_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_auftrag_read_grey_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_check_box_grey_24dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_check_box_grey_24dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_check_box_grey_disabled_24dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_check_box_grey_disabled_24dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_check_box_outline_blank_grey_24dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_check_box_outline_blank_grey_24dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_check_box_outline_blank_grey_disabled_24dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_check_box_outline_blank_grey_disabled_24dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_check_grey_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_check_grey_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_check_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_check_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_chevron_left_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_chevron_left_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_chevron_right_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_chevron_right_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_close_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_close_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_delete_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_delete_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_drafts_grey_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_drafts_grey_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_drafts_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_drafts_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_email_grey_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_email_grey_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_home_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_home_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_img_sync = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_img_sync;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_inbox_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_inbox_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_info_outline_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_info_outline_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_link_grey_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_link_grey_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_link_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_link_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_lock_grey_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_lock_grey_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_lock_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_lock_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_logout_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_logout_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_magnify_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_magnify_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_menu_down_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_menu_down_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_menu_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_menu_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_message_grey_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_message_grey_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_navigation_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_navigation_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_outbox_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_outbox_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_phone_android_grey_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_phone_android_grey_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_phone_android_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_phone_android_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_play_arrow_grey_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_play_arrow_grey_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_play_arrow_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_play_arrow_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_reply_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_reply_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_save_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_save_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_scan_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_scan_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_settings_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_settings_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_stop_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_stop_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_supervisor_account_grey_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_supervisor_account_grey_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_supervisor_account_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_supervisor_account_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.ic_volume_up_white_48dp = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.ic_volume_up_white_48dp;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.img_build = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.img_build;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.img_logo_routecontrol = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.img_logo_routecontrol;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.img_success = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.img_success;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.img_warning = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.img_warning;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.img_wifi_off = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.img_wifi_off;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.img_wifi_on = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.img_wifi_on;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.labium = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.labium;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.list_header = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.list_header;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.menu_box_oben = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.menu_box_oben;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.menu_box_unten = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.menu_box_unten;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.progressbar_green = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.progressbar_green;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.progressbar_green_vertical = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.progressbar_green_vertical;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.progressbar_red = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.progressbar_red;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.progressbar_red_vertical = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.progressbar_red_vertical;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.progressbar_yellow = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.progressbar_yellow;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.progressbar_yellow_vertical = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.progressbar_yellow_vertical;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.textbox = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.textbox;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Drawable.textview = global::SolmeBex.SolmeTro.Controller.Android.Resource.Drawable.textview;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.btnZurueck = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.btnZurueck;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.btnExtra1 = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.btnExtra1;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.btnExtra2 = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.btnExtra2;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.btnExtra3 = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.btnExtra3;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.date = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.date;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.datetime = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.datetime;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.editSearch = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.editSearch;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.editText = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.editText;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.imageView = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.imageView;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.layoutMain = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.layoutMain;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.left = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.left;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.listView = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.listView;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.none = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.none;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.number = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.number;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.numberDecimal = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.numberDecimal;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.numberPassword = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.numberPassword;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.numberSigned = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.numberSigned;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.phone = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.phone;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.right = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.right;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.spinner = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.spinner;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.text = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.text;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textAutoComplete = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textAutoComplete;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textAutoCorrect = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textAutoCorrect;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textCapCharacters = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textCapCharacters;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textCapSentences = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textCapSentences;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textCapWords = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textCapWords;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textEmailAddress = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textEmailAddress;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textEmailSubject = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textEmailSubject;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textFilter = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textFilter;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textImeMultiLine = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textImeMultiLine;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textLongMessage = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textLongMessage;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textMultiLine = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textMultiLine;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textNoSuggestions = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textNoSuggestions;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textPassword = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textPassword;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textPersonName = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textPersonName;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textPhonetic = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textPhonetic;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textPostalAddress = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textPostalAddress;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textShortMessage = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textShortMessage;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textUri = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textUri;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textView = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textView;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textVisiblePassword = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textVisiblePassword;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textWebEditText = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textWebEditText;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textWebEmailAddress = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textWebEmailAddress;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.textWebPassword = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.textWebPassword;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.time = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.time;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Id.txtTitle = global::SolmeBex.SolmeTro.Controller.Android.Resource.Id.txtTitle;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Layout.TorvoRioCheckBox = global::SolmeBex.SolmeTro.Controller.Android.Resource.Layout.TorvoRioCheckBox;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Layout.TorvoRioEditText = global::SolmeBex.SolmeTro.Controller.Android.Resource.Layout.TorvoRioEditText;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Layout.TorvoRioListe = global::SolmeBex.SolmeTro.Controller.Android.Resource.Layout.TorvoRioListe;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Layout.TorvoRioSpinner = global::SolmeBex.SolmeTro.Controller.Android.Resource.Layout.TorvoRioSpinner;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Layout.TorvoRioSpinnerItem = global::SolmeBex.SolmeTro.Controller.Android.Resource.Layout.TorvoRioSpinnerItem;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.BottomBar = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.BottomBar;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.BottomBar_Button = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.BottomBar_Button;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Button = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Button;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Button_Gray = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Button_Gray;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Button_Green = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Button_Green;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Button_Red = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Button_Red;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Checkbox = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Checkbox;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Checkbox_Image = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Checkbox_Image;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Footer = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Footer;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Footer_Button = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Footer_Button;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Header = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Header;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Header_Button = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Header_Button;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Header_EditText = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Header_EditText;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Header_MitBild = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Header_MitBild;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Header_Text = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Header_Text;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Layout = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Layout;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.List = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.List;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.List_Item = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.List_Item;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.List_MultilineItem = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.List_MultilineItem;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Menu = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Menu;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Menu_Box = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Menu_Box;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Menu_Text = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Menu_Text;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Menu_Text_Box = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Menu_Text_Box;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Menu_Title = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Menu_Title;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Menu_Title_Box = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Menu_Title_Box;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.NeueNachrichtText = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.NeueNachrichtText;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Spinner = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Spinner;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Spinner_Image = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Spinner_Image;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.SpinnerText = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.SpinnerText;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Text = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Text;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Text_Header = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Text_Header;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Text_Header_WithButtons = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Text_Header_WithButtons;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Text_Titel = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Text_Titel;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Textarea = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Textarea;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Textbox = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Textbox;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Textbox_Image = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Textbox_Image;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Theme_SolmeBex_SolmeTro = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Theme_SolmeBex_SolmeTro;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Theme_SolmeBex_SolmeTro_Routecontrol = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Theme_SolmeBex_SolmeTro_Routecontrol;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.TopBild = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.TopBild;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.VorgangsListItem = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.VorgangsListItem;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Widget = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Widget;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Widget_ProgressBar = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Widget_ProgressBar;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Widget_ProgressBar_Horizontal = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Widget_ProgressBar_Horizontal;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Widget_ProgressBar_Horizontal_Green = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Widget_ProgressBar_Horizontal_Green;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Widget_ProgressBar_Horizontal_Red = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Widget_ProgressBar_Horizontal_Red;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Widget_ProgressBar_Horizontal_Yellow = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Widget_ProgressBar_Horizontal_Yellow;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Widget_ProgressBar_Vertical = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Widget_ProgressBar_Vertical;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Widget_ProgressBar_Vertical_Green = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Widget_ProgressBar_Vertical_Green;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Widget_ProgressBar_Vertical_Red = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Widget_ProgressBar_Vertical_Red;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Widget_ProgressBar_Vertical_Yellow = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Widget_ProgressBar_Vertical_Yellow;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Style.Widget_Titles = global::SolmeBex.SolmeTro.Controller.Android.Resource.Style.Widget_Titles;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioButton = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioButton;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioButton_iconSrc = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioButton_iconSrc;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioCheckBox = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioCheckBox;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioCheckBox_checked = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioCheckBox_checked;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioCheckBox_enabled = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioCheckBox_enabled;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioCheckBox_singleLine = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioCheckBox_singleLine;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioCheckBox_text = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioCheckBox_text;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioCheckBox_useVector = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioCheckBox_useVector;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioEditText = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioEditText;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioEditText_enabled = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioEditText_enabled;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioEditText_hint = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioEditText_hint;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioEditText_hintIconSrc = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioEditText_hintIconSrc;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioEditText_iconPosition = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioEditText_iconPosition;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioEditText_iconSrc = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioEditText_iconSrc;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioEditText_inputType = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioEditText_inputType;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioEditText_readOnly = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioEditText_readOnly;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioEditText_text = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioEditText_text;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioLabium = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioLabium;
			global::SolmeBex.SolmeTro.Android.Controls.Resource.Styleable.TorvoRioLabium_buttonHeight = global::SolmeBex.SolmeTro.Controller.Android.Resource.Styleable.TorvoRioLabium_buttonHeight;
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Animation
		{
			
			// aapt resource value: 0x7f0c0000
			public const int SlideIn = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int SlideIn2 = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int SlideOut = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int SlideOut2 = 2131492867;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Attribute
		{
			
			// aapt resource value: 0x7f010000
			public const int appName = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int buttonHeight = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int @checked = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int enabled = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int font = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int fontProviderAuthority = 2130771973;
			
			// aapt resource value: 0x7f010006
			public const int fontProviderCerts = 2130771974;
			
			// aapt resource value: 0x7f010007
			public const int fontProviderFetchStrategy = 2130771975;
			
			// aapt resource value: 0x7f010008
			public const int fontProviderFetchTimeout = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int fontProviderPackage = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int fontProviderQuery = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int fontStyle = 2130771979;
			
			// aapt resource value: 0x7f01000c
			public const int fontWeight = 2130771980;
			
			// aapt resource value: 0x7f01000d
			public const int hint = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public const int hintIconSrc = 2130771982;
			
			// aapt resource value: 0x7f01000f
			public const int iconPosition = 2130771983;
			
			// aapt resource value: 0x7f010010
			public const int iconSrc = 2130771984;
			
			// aapt resource value: 0x7f010011
			public const int imgLogo = 2130771985;
			
			// aapt resource value: 0x7f010012
			public const int inputType = 2130771986;
			
			// aapt resource value: 0x7f010013
			public const int mainColor = 2130771987;
			
			// aapt resource value: 0x7f010014
			public const int readOnly = 2130771988;
			
			// aapt resource value: 0x7f010015
			public const int singleLine = 2130771989;
			
			// aapt resource value: 0x7f010016
			public const int text = 2130771990;
			
			// aapt resource value: 0x7f010017
			public const int useVector = 2130771991;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Boolean
		{
			
			// aapt resource value: 0x7f020000
			public const int abc_action_bar_embed_tabs = 2130837504;
			
			static Boolean()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean()
			{
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Color
		{
			
			// aapt resource value: 0x7f030000
			public const int background = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int btn_green_disabled = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int btn_green_normal = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int btn_green_pressed = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int btn_grey_disabled = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int btn_grey_normal = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int btn_grey_pressed = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int btn_red_disabled = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int btn_red_normal = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int btn_red_pressed = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int buttonGreen = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int buttonGrey = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int buttonRed = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int color_green = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int color_red = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int color_yellow = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int editTextBackground = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int editTextText = 2130903057;
			
			// aapt resource value: 0x7f030014
			public const int icon_darker_grey = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int icon_darker_grey_disabled = 2130903061;
			
			// aapt resource value: 0x7f030012
			public const int icon_dark_grey = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int icon_dark_grey_disabled = 2130903059;
			
			// aapt resource value: 0x7f030016
			public const int icon_grey = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int icon_grey_disabled = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int icon_white = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int main_color = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int main_color_routecontrol = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int notification_action_color_filter = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int notification_icon_bg_color = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int notification_material_background_media_default_color = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int primary_text_default_material_dark = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int progress_green = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int progress_red = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int progress_yellow = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int ripple_material_light = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int secondary_text_default_material_dark = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int secondary_text_default_material_light = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int text_color = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int text_color_disabled = 2130903078;
			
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
			
			// aapt resource value: 0x7f040000
			public const int compat_button_inset_horizontal_material = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int compat_button_inset_vertical_material = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int compat_button_padding_horizontal_material = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int compat_button_padding_vertical_material = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int compat_control_corner_material = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int control_height = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int img_button_size = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int img_button_size_footer = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int list_item_size = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int notification_action_icon_size = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int notification_action_text_size = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int notification_big_circle_margin = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int notification_content_margin_start = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int notification_large_icon_height = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int notification_large_icon_width = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int notification_main_column_padding_top = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int notification_media_narrow_margin = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int notification_right_icon_size = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int notification_right_side_padding_top = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int notification_small_icon_background_padding = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int notification_small_icon_size_as_large = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int notification_subtext_size = 2130968597;
			
			// aapt resource value: 0x7f040016
			public const int notification_top_pad = 2130968598;
			
			// aapt resource value: 0x7f040017
			public const int notification_top_pad_large_text = 2130968599;
			
			// aapt resource value: 0x7f040018
			public const int padding_textarea = 2130968600;
			
			// aapt resource value: 0x7f040019
			public const int text_size_textarea = 2130968601;
			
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
			public const int anim_slide_in_left = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int anim_slide_in_right = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int anim_slide_out_left = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int anim_slide_out_right = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int border = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int button_bottombar = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int button_gray = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int button_green = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int button_red = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int checkbox = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public const int divider = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public const int edittext = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public const int edittextLine = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public const int ic_account_box_grey_48dp = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int ic_account_box_white_48dp = 2131034126;
			
			// aapt resource value: 0x7f05000f
			public const int ic_action_grey_48dp = 2131034127;
			
			// aapt resource value: 0x7f050010
			public const int ic_add_white_48dp = 2131034128;
			
			// aapt resource value: 0x7f050011
			public const int ic_archive_grey_48dp = 2131034129;
			
			// aapt resource value: 0x7f050012
			public const int ic_archive_white_48dp = 2131034130;
			
			// aapt resource value: 0x7f050013
			public const int ic_auftrag_neutral_grey_48dp = 2131034131;
			
			// aapt resource value: 0x7f050014
			public const int ic_auftrag_neutral_white_48dp = 2131034132;
			
			// aapt resource value: 0x7f050015
			public const int ic_auftrag_read_grey_48dp = 2131034133;
			
			// aapt resource value: 0x7f050016
			public const int ic_check_box_grey_24dp = 2131034134;
			
			// aapt resource value: 0x7f050017
			public const int ic_check_box_grey_disabled_24dp = 2131034135;
			
			// aapt resource value: 0x7f050018
			public const int ic_check_box_outline_blank_grey_24dp = 2131034136;
			
			// aapt resource value: 0x7f050019
			public const int ic_check_box_outline_blank_grey_disabled_24dp = 2131034137;
			
			// aapt resource value: 0x7f05001a
			public const int ic_check_grey_48dp = 2131034138;
			
			// aapt resource value: 0x7f05001b
			public const int ic_check_white_48dp = 2131034139;
			
			// aapt resource value: 0x7f05001c
			public const int ic_chevron_left_white_48dp = 2131034140;
			
			// aapt resource value: 0x7f05001d
			public const int ic_chevron_right_white_48dp = 2131034141;
			
			// aapt resource value: 0x7f05001e
			public const int ic_close_white_48dp = 2131034142;
			
			// aapt resource value: 0x7f05001f
			public const int ic_delete_white_48dp = 2131034143;
			
			// aapt resource value: 0x7f050020
			public const int ic_drafts_grey_48dp = 2131034144;
			
			// aapt resource value: 0x7f050021
			public const int ic_drafts_white_48dp = 2131034145;
			
			// aapt resource value: 0x7f050022
			public const int ic_email_grey_48dp = 2131034146;
			
			// aapt resource value: 0x7f050023
			public const int ic_home_white_48dp = 2131034147;
			
			// aapt resource value: 0x7f050024
			public const int ic_img_sync = 2131034148;
			
			// aapt resource value: 0x7f050025
			public const int ic_inbox_white_48dp = 2131034149;
			
			// aapt resource value: 0x7f050026
			public const int ic_info_outline_white_48dp = 2131034150;
			
			// aapt resource value: 0x7f050027
			public const int ic_link_grey_48dp = 2131034151;
			
			// aapt resource value: 0x7f050028
			public const int ic_link_white_48dp = 2131034152;
			
			// aapt resource value: 0x7f050029
			public const int ic_lock_grey_48dp = 2131034153;
			
			// aapt resource value: 0x7f05002a
			public const int ic_lock_white_48dp = 2131034154;
			
			// aapt resource value: 0x7f05002b
			public const int ic_logout_white_48dp = 2131034155;
			
			// aapt resource value: 0x7f05002c
			public const int ic_magnify_white_48dp = 2131034156;
			
			// aapt resource value: 0x7f05002d
			public const int ic_menu_down_white_48dp = 2131034157;
			
			// aapt resource value: 0x7f05002e
			public const int ic_menu_white_48dp = 2131034158;
			
			// aapt resource value: 0x7f05002f
			public const int ic_message_grey_48dp = 2131034159;
			
			// aapt resource value: 0x7f050030
			public const int ic_navigation_white_48dp = 2131034160;
			
			// aapt resource value: 0x7f050031
			public const int ic_outbox_white_48dp = 2131034161;
			
			// aapt resource value: 0x7f050032
			public const int ic_phone_android_grey_48dp = 2131034162;
			
			// aapt resource value: 0x7f050033
			public const int ic_phone_android_white_48dp = 2131034163;
			
			// aapt resource value: 0x7f050034
			public const int ic_play_arrow_grey_48dp = 2131034164;
			
			// aapt resource value: 0x7f050035
			public const int ic_play_arrow_white_48dp = 2131034165;
			
			// aapt resource value: 0x7f050036
			public const int ic_reply_white_48dp = 2131034166;
			
			// aapt resource value: 0x7f050037
			public const int ic_save_white_48dp = 2131034167;
			
			// aapt resource value: 0x7f050038
			public const int ic_scan_white_48dp = 2131034168;
			
			// aapt resource value: 0x7f050039
			public const int ic_settings_white_48dp = 2131034169;
			
			// aapt resource value: 0x7f05003a
			public const int ic_stop_white_48dp = 2131034170;
			
			// aapt resource value: 0x7f05003b
			public const int ic_supervisor_account_grey_48dp = 2131034171;
			
			// aapt resource value: 0x7f05003c
			public const int ic_supervisor_account_white_48dp = 2131034172;
			
			// aapt resource value: 0x7f05003d
			public const int ic_volume_up_white_48dp = 2131034173;
			
			// aapt resource value: 0x7f05003e
			public const int img_build = 2131034174;
			
			// aapt resource value: 0x7f05003f
			public const int img_logo_routecontrol = 2131034175;
			
			// aapt resource value: 0x7f050040
			public const int img_success = 2131034176;
			
			// aapt resource value: 0x7f050041
			public const int img_warning = 2131034177;
			
			// aapt resource value: 0x7f050042
			public const int img_wifi_off = 2131034178;
			
			// aapt resource value: 0x7f050043
			public const int img_wifi_on = 2131034179;
			
			// aapt resource value: 0x7f050044
			public const int labium = 2131034180;
			
			// aapt resource value: 0x7f050045
			public const int list_header = 2131034181;
			
			// aapt resource value: 0x7f050046
			public const int menu_box_oben = 2131034182;
			
			// aapt resource value: 0x7f050047
			public const int menu_box_unten = 2131034183;
			
			// aapt resource value: 0x7f050048
			public const int notification_action_background = 2131034184;
			
			// aapt resource value: 0x7f050049
			public const int notification_bg = 2131034185;
			
			// aapt resource value: 0x7f05004a
			public const int notification_bg_low = 2131034186;
			
			// aapt resource value: 0x7f05004b
			public const int notification_bg_low_normal = 2131034187;
			
			// aapt resource value: 0x7f05004c
			public const int notification_bg_low_pressed = 2131034188;
			
			// aapt resource value: 0x7f05004d
			public const int notification_bg_normal = 2131034189;
			
			// aapt resource value: 0x7f05004e
			public const int notification_bg_normal_pressed = 2131034190;
			
			// aapt resource value: 0x7f05004f
			public const int notification_icon_background = 2131034191;
			
			// aapt resource value: 0x7f050050
			public const int notification_template_icon_bg = 2131034192;
			
			// aapt resource value: 0x7f050051
			public const int notification_template_icon_low_bg = 2131034193;
			
			// aapt resource value: 0x7f050052
			public const int notification_tile_bg = 2131034194;
			
			// aapt resource value: 0x7f050053
			public const int notify_panel_notification_icon_bg = 2131034195;
			
			// aapt resource value: 0x7f050054
			public const int progressbar_green = 2131034196;
			
			// aapt resource value: 0x7f050055
			public const int progressbar_green_vertical = 2131034197;
			
			// aapt resource value: 0x7f050056
			public const int progressbar_red = 2131034198;
			
			// aapt resource value: 0x7f050057
			public const int progressbar_red_vertical = 2131034199;
			
			// aapt resource value: 0x7f050058
			public const int progressbar_yellow = 2131034200;
			
			// aapt resource value: 0x7f050059
			public const int progressbar_yellow_vertical = 2131034201;
			
			// aapt resource value: 0x7f05005a
			public const int textbox = 2131034202;
			
			// aapt resource value: 0x7f05005b
			public const int textview = 2131034203;
			
			// aapt resource value: 0x7f05005c
			public const int DWD = 2131034204;
			
			// aapt resource value: 0x7f05005d
			public const int Feuer = 2131034205;
			
			// aapt resource value: 0x7f05005e
			public const int Gefahr = 2131034206;
			
			// aapt resource value: 0x7f05005f
			public const int Information = 2131034207;
			
			// aapt resource value: 0x7f050060
			public const int Medizine = 2131034208;
			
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
			
			// aapt resource value: 0x7f060000
			public const int action0 = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int action_container = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int action_divider = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int action_image = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int action_text = 2131099652;
			
			// aapt resource value: 0x7f060005
			public const int actions = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int @async = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int blocking = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int btnAbbrechen = 2131099656;
			
			// aapt resource value: 0x7f060009
			public const int btnAbschliessen = 2131099657;
			
			// aapt resource value: 0x7f06000a
			public const int btnEinstellung = 2131099658;
			
			// aapt resource value: 0x7f060014
			public const int btnZurueck = 2131099668;
			
			// aapt resource value: 0x7f06000b
			public const int btnExtra1 = 2131099659;
			
			// aapt resource value: 0x7f06000c
			public const int btnExtra2 = 2131099660;
			
			// aapt resource value: 0x7f06000d
			public const int btnExtra3 = 2131099661;
			
			// aapt resource value: 0x7f06000e
			public const int btnInformation = 2131099662;
			
			// aapt resource value: 0x7f06000f
			public const int btnLogin = 2131099663;
			
			// aapt resource value: 0x7f060010
			public const int btnLogout = 2131099664;
			
			// aapt resource value: 0x7f060011
			public const int btnNein = 2131099665;
			
			// aapt resource value: 0x7f060012
			public const int btnOK = 2131099666;
			
			// aapt resource value: 0x7f060013
			public const int btnWiederholen = 2131099667;
			
			// aapt resource value: 0x7f060015
			public const int cancel_action = 2131099669;
			
			// aapt resource value: 0x7f060016
			public const int chkSavePasswort = 2131099670;
			
			// aapt resource value: 0x7f060017
			public const int chronometer = 2131099671;
			
			// aapt resource value: 0x7f060018
			public const int date = 2131099672;
			
			// aapt resource value: 0x7f060019
			public const int datetime = 2131099673;
			
			// aapt resource value: 0x7f06001a
			public const int ddlPortal = 2131099674;
			
			// aapt resource value: 0x7f06001b
			public const int editBenutzer = 2131099675;
			
			// aapt resource value: 0x7f06001c
			public const int editPasswort = 2131099676;
			
			// aapt resource value: 0x7f06001d
			public const int editSearch = 2131099677;
			
			// aapt resource value: 0x7f06001e
			public const int editText = 2131099678;
			
			// aapt resource value: 0x7f06001f
			public const int end_padder = 2131099679;
			
			// aapt resource value: 0x7f060020
			public const int forever = 2131099680;
			
			// aapt resource value: 0x7f060021
			public const int icon = 2131099681;
			
			// aapt resource value: 0x7f060022
			public const int icon_group = 2131099682;
			
			// aapt resource value: 0x7f060023
			public const int imageView = 2131099683;
			
			// aapt resource value: 0x7f060024
			public const int imgLogo = 2131099684;
			
			// aapt resource value: 0x7f060025
			public const int imgTop = 2131099685;
			
			// aapt resource value: 0x7f060026
			public const int info = 2131099686;
			
			// aapt resource value: 0x7f060027
			public const int italic = 2131099687;
			
			// aapt resource value: 0x7f060028
			public const int layoutMain = 2131099688;
			
			// aapt resource value: 0x7f060029
			public const int layoutTop = 2131099689;
			
			// aapt resource value: 0x7f06002a
			public const int left = 2131099690;
			
			// aapt resource value: 0x7f06002b
			public const int line1 = 2131099691;
			
			// aapt resource value: 0x7f06002c
			public const int line3 = 2131099692;
			
			// aapt resource value: 0x7f06002d
			public const int listView = 2131099693;
			
			// aapt resource value: 0x7f06002e
			public const int media_actions = 2131099694;
			
			// aapt resource value: 0x7f06002f
			public const int none = 2131099695;
			
			// aapt resource value: 0x7f060030
			public const int normal = 2131099696;
			
			// aapt resource value: 0x7f060031
			public const int notification_background = 2131099697;
			
			// aapt resource value: 0x7f060032
			public const int notification_main_column = 2131099698;
			
			// aapt resource value: 0x7f060033
			public const int notification_main_column_container = 2131099699;
			
			// aapt resource value: 0x7f060034
			public const int number = 2131099700;
			
			// aapt resource value: 0x7f060035
			public const int numberDecimal = 2131099701;
			
			// aapt resource value: 0x7f060036
			public const int numberPassword = 2131099702;
			
			// aapt resource value: 0x7f060037
			public const int numberSigned = 2131099703;
			
			// aapt resource value: 0x7f060038
			public const int phone = 2131099704;
			
			// aapt resource value: 0x7f060039
			public const int right = 2131099705;
			
			// aapt resource value: 0x7f06003a
			public const int right_icon = 2131099706;
			
			// aapt resource value: 0x7f06003b
			public const int right_side = 2131099707;
			
			// aapt resource value: 0x7f06003c
			public const int rlButtons = 2131099708;
			
			// aapt resource value: 0x7f06003d
			public const int spinner = 2131099709;
			
			// aapt resource value: 0x7f06003e
			public const int status_bar_latest_event_content = 2131099710;
			
			// aapt resource value: 0x7f06003f
			public const int tag_transition_group = 2131099711;
			
			// aapt resource value: 0x7f060040
			public const int text = 2131099712;
			
			// aapt resource value: 0x7f060041
			public const int text2 = 2131099713;
			
			// aapt resource value: 0x7f060042
			public const int textAutoComplete = 2131099714;
			
			// aapt resource value: 0x7f060043
			public const int textAutoCorrect = 2131099715;
			
			// aapt resource value: 0x7f060044
			public const int textCapCharacters = 2131099716;
			
			// aapt resource value: 0x7f060045
			public const int textCapSentences = 2131099717;
			
			// aapt resource value: 0x7f060046
			public const int textCapWords = 2131099718;
			
			// aapt resource value: 0x7f060047
			public const int textEmailAddress = 2131099719;
			
			// aapt resource value: 0x7f060048
			public const int textEmailSubject = 2131099720;
			
			// aapt resource value: 0x7f060049
			public const int textFilter = 2131099721;
			
			// aapt resource value: 0x7f06004a
			public const int textImeMultiLine = 2131099722;
			
			// aapt resource value: 0x7f06004b
			public const int textLongMessage = 2131099723;
			
			// aapt resource value: 0x7f06004c
			public const int textMultiLine = 2131099724;
			
			// aapt resource value: 0x7f06004d
			public const int textNoSuggestions = 2131099725;
			
			// aapt resource value: 0x7f06004e
			public const int textPassword = 2131099726;
			
			// aapt resource value: 0x7f06004f
			public const int textPersonName = 2131099727;
			
			// aapt resource value: 0x7f060050
			public const int textPhonetic = 2131099728;
			
			// aapt resource value: 0x7f060051
			public const int textPostalAddress = 2131099729;
			
			// aapt resource value: 0x7f060052
			public const int textShortMessage = 2131099730;
			
			// aapt resource value: 0x7f060053
			public const int textUri = 2131099731;
			
			// aapt resource value: 0x7f060054
			public const int textView = 2131099732;
			
			// aapt resource value: 0x7f060055
			public const int textVisiblePassword = 2131099733;
			
			// aapt resource value: 0x7f060056
			public const int textWebEditText = 2131099734;
			
			// aapt resource value: 0x7f060057
			public const int textWebEmailAddress = 2131099735;
			
			// aapt resource value: 0x7f060058
			public const int textWebPassword = 2131099736;
			
			// aapt resource value: 0x7f060059
			public const int time = 2131099737;
			
			// aapt resource value: 0x7f06005a
			public const int title = 2131099738;
			
			// aapt resource value: 0x7f06005b
			public const int topHeader = 2131099739;
			
			// aapt resource value: 0x7f06005c
			public const int txtHeader = 2131099740;
			
			// aapt resource value: 0x7f06005d
			public const int txtMeldung = 2131099741;
			
			// aapt resource value: 0x7f06005e
			public const int txtTitel = 2131099742;
			
			// aapt resource value: 0x7f06005f
			public const int txtTitle = 2131099743;
			
			// aapt resource value: 0x7f060060
			public const int webView = 2131099744;
			
			// aapt resource value: 0x7f060061
			public const int root = 2131099745;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Integer
		{
			
			// aapt resource value: 0x7f070000
			public const int cancel_button_image_alpha = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int status_bar_notification_info_maxnum = 2131165185;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Layout
		{
			
			// aapt resource value: 0x7f080000
			public const int TorvoRioCheckBox = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int TorvoRioEditText = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int TorvoRioListe = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int TorvoRioSpinner = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int TorvoRioSpinnerItem = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int Login = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int Meldung = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int notification_action = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int notification_action_tombstone = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int notification_media_action = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int notification_media_cancel_action = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int notification_template_big_media = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int notification_template_big_media_custom = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int notification_template_big_media_narrow = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int notification_template_big_media_narrow_custom = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int notification_template_custom_big = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int notification_template_icon_group = 2131230736;
			
			// aapt resource value: 0x7f080011
			public const int notification_template_lines_media = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int notification_template_media = 2131230738;
			
			// aapt resource value: 0x7f080013
			public const int notification_template_media_custom = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int notification_template_part_chronometer = 2131230740;
			
			// aapt resource value: 0x7f080015
			public const int notification_template_part_time = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int SpinnerAdapter = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int WebView = 2131230743;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Mipmap
		{
			
			// aapt resource value: 0x7f090000
			public const int ic_launcher_routecontrol = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int ic_launcher_V3 = 2131296257;
			
			static Mipmap()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap()
			{
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class String
		{
			
			// aapt resource value: 0x7f0a0000
			public const int app_name = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int app_name_routecontrol = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int login_go_btn = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int login_nutzername = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int login_passwort = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int login_passwort_merken = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int msg_cancel = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int msg_no = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int msg_ok = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int msg_retry = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int status_bar_notification_info_overflow = 2131361802;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Style
		{
			
			// aapt resource value: 0x7f0b0000
			public const int BottomBar = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int BottomBar_Button = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int Button = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int Button_Gray = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int Button_Green = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int Button_Red = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int Checkbox = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int Checkbox_Image = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int Footer = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int Footer_Button = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int Header = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int Header_Button = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int Header_EditText = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int Header_MitBild = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int Header_Text = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int Layout = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int List = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int List_Item = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int List_MultilineItem = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int Menu = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int Menu_Box = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int Menu_Text = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public const int Menu_Text_Box = 2131427350;
			
			// aapt resource value: 0x7f0b0017
			public const int Menu_Title = 2131427351;
			
			// aapt resource value: 0x7f0b0018
			public const int Menu_Title_Box = 2131427352;
			
			// aapt resource value: 0x7f0b0019
			public const int NeueNachrichtText = 2131427353;
			
			// aapt resource value: 0x7f0b001a
			public const int Spinner = 2131427354;
			
			// aapt resource value: 0x7f0b001b
			public const int Spinner_Image = 2131427355;
			
			// aapt resource value: 0x7f0b001c
			public const int SpinnerText = 2131427356;
			
			// aapt resource value: 0x7f0b001d
			public const int Text = 2131427357;
			
			// aapt resource value: 0x7f0b001e
			public const int Text_Header = 2131427358;
			
			// aapt resource value: 0x7f0b001f
			public const int Text_Header_WithButtons = 2131427359;
			
			// aapt resource value: 0x7f0b0020
			public const int Text_Titel = 2131427360;
			
			// aapt resource value: 0x7f0b0021
			public const int TextAppearance_Compat_Notification = 2131427361;
			
			// aapt resource value: 0x7f0b0022
			public const int TextAppearance_Compat_Notification_Info = 2131427362;
			
			// aapt resource value: 0x7f0b0023
			public const int TextAppearance_Compat_Notification_Info_Media = 2131427363;
			
			// aapt resource value: 0x7f0b0024
			public const int TextAppearance_Compat_Notification_Line2 = 2131427364;
			
			// aapt resource value: 0x7f0b0025
			public const int TextAppearance_Compat_Notification_Line2_Media = 2131427365;
			
			// aapt resource value: 0x7f0b0026
			public const int TextAppearance_Compat_Notification_Media = 2131427366;
			
			// aapt resource value: 0x7f0b0027
			public const int TextAppearance_Compat_Notification_Time = 2131427367;
			
			// aapt resource value: 0x7f0b0028
			public const int TextAppearance_Compat_Notification_Time_Media = 2131427368;
			
			// aapt resource value: 0x7f0b0029
			public const int TextAppearance_Compat_Notification_Title = 2131427369;
			
			// aapt resource value: 0x7f0b002a
			public const int TextAppearance_Compat_Notification_Title_Media = 2131427370;
			
			// aapt resource value: 0x7f0b002b
			public const int Textarea = 2131427371;
			
			// aapt resource value: 0x7f0b002c
			public const int Textbox = 2131427372;
			
			// aapt resource value: 0x7f0b002d
			public const int Textbox_Image = 2131427373;
			
			// aapt resource value: 0x7f0b002e
			public const int Theme_SolmeBex_SolmeTro = 2131427374;
			
			// aapt resource value: 0x7f0b002f
			public const int Theme_SolmeBex_SolmeTro_Controller = 2131427375;
			
			// aapt resource value: 0x7f0b0030
			public const int Theme_SolmeBex_SolmeTro_Controller_Routecontrol = 2131427376;
			
			// aapt resource value: 0x7f0b0031
			public const int Theme_SolmeBex_SolmeTro_Routecontrol = 2131427377;
			
			// aapt resource value: 0x7f0b0032
			public const int TopBild = 2131427378;
			
			// aapt resource value: 0x7f0b0033
			public const int VorgangsListItem = 2131427379;
			
			// aapt resource value: 0x7f0b0034
			public const int Widget = 2131427380;
			
			// aapt resource value: 0x7f0b0035
			public const int Widget_Compat_NotificationActionContainer = 2131427381;
			
			// aapt resource value: 0x7f0b0036
			public const int Widget_Compat_NotificationActionText = 2131427382;
			
			// aapt resource value: 0x7f0b0037
			public const int Widget_ProgressBar = 2131427383;
			
			// aapt resource value: 0x7f0b0038
			public const int Widget_ProgressBar_Horizontal = 2131427384;
			
			// aapt resource value: 0x7f0b0039
			public const int Widget_ProgressBar_Horizontal_Green = 2131427385;
			
			// aapt resource value: 0x7f0b003a
			public const int Widget_ProgressBar_Horizontal_Red = 2131427386;
			
			// aapt resource value: 0x7f0b003b
			public const int Widget_ProgressBar_Horizontal_Yellow = 2131427387;
			
			// aapt resource value: 0x7f0b003c
			public const int Widget_ProgressBar_Vertical = 2131427388;
			
			// aapt resource value: 0x7f0b003d
			public const int Widget_ProgressBar_Vertical_Green = 2131427389;
			
			// aapt resource value: 0x7f0b003e
			public const int Widget_ProgressBar_Vertical_Red = 2131427390;
			
			// aapt resource value: 0x7f0b003f
			public const int Widget_ProgressBar_Vertical_Yellow = 2131427391;
			
			// aapt resource value: 0x7f0b0040
			public const int Widget_Titles = 2131427392;
			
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
			public const int TorvoRioButton_iconSrc = 0;
			
			// aapt resource value: [ 0x7f010002, 0x7f010003, 0x7f010015, 0x7f010016, 0x7f010017 ]
			public static int[] TorvoRioCheckBox = new int[] {
					2130771970,
					2130771971,
					2130771989,
					2130771990,
					2130771991};
			
			// aapt resource value: 0
			public const int TorvoRioCheckBox_checked = 0;
			
			// aapt resource value: 1
			public const int TorvoRioCheckBox_enabled = 1;
			
			// aapt resource value: 2
			public const int TorvoRioCheckBox_singleLine = 2;
			
			// aapt resource value: 3
			public const int TorvoRioCheckBox_text = 3;
			
			// aapt resource value: 4
			public const int TorvoRioCheckBox_useVector = 4;
			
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
			public const int TorvoRioEditText_enabled = 0;
			
			// aapt resource value: 1
			public const int TorvoRioEditText_hint = 1;
			
			// aapt resource value: 2
			public const int TorvoRioEditText_hintIconSrc = 2;
			
			// aapt resource value: 3
			public const int TorvoRioEditText_iconPosition = 3;
			
			// aapt resource value: 4
			public const int TorvoRioEditText_iconSrc = 4;
			
			// aapt resource value: 5
			public const int TorvoRioEditText_inputType = 5;
			
			// aapt resource value: 6
			public const int TorvoRioEditText_readOnly = 6;
			
			// aapt resource value: 7
			public const int TorvoRioEditText_text = 7;
			
			// aapt resource value: [ 0x7f010001 ]
			public static int[] TorvoRioLabium = new int[] {
					2130771969};
			
			// aapt resource value: 0
			public const int TorvoRioLabium_buttonHeight = 0;
			
			// aapt resource value: [ 0x7f010005, 0x7f010006, 0x7f010007, 0x7f010008, 0x7f010009, 0x7f01000a ]
			public static int[] FontFamily = new int[] {
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978};
			
			// aapt resource value: [ 0x01010532, 0x01010533, 0x0101053f, 0x7f010004, 0x7f01000b, 0x7f01000c ]
			public static int[] FontFamilyFont = new int[] {
					16844082,
					16844083,
					16844095,
					2130771972,
					2130771979,
					2130771980};
			
			// aapt resource value: 0
			public const int FontFamilyFont_android_font = 0;
			
			// aapt resource value: 2
			public const int FontFamilyFont_android_fontStyle = 2;
			
			// aapt resource value: 1
			public const int FontFamilyFont_android_fontWeight = 1;
			
			// aapt resource value: 3
			public const int FontFamilyFont_font = 3;
			
			// aapt resource value: 4
			public const int FontFamilyFont_fontStyle = 4;
			
			// aapt resource value: 5
			public const int FontFamilyFont_fontWeight = 5;
			
			// aapt resource value: 0
			public const int FontFamily_fontProviderAuthority = 0;
			
			// aapt resource value: 1
			public const int FontFamily_fontProviderCerts = 1;
			
			// aapt resource value: 2
			public const int FontFamily_fontProviderFetchStrategy = 2;
			
			// aapt resource value: 3
			public const int FontFamily_fontProviderFetchTimeout = 3;
			
			// aapt resource value: 4
			public const int FontFamily_fontProviderPackage = 4;
			
			// aapt resource value: 5
			public const int FontFamily_fontProviderQuery = 5;
			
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
