/*
 * Declares only compile-time string constants, grouped in nested static classes. Each value has
 * the form of an optional slash-separated prefix followed by popup_instantiate_ and the rest of
 * the name. The nesting follows the prefixes: a class nested inside another carries its parent's
 * prefix plus its own segment, as "System/club_leaderboard/" inside SystemPopups shows. No method
 * runs and no field can change, so nothing here depends on the order of calls or on shared state.
 * Callers reach a value by its full path, such as
 * PopupNames.InGamePopups.SmartHudPopups.popup_instantiate_center_SmartHUD_Profile.
 */
using UnityEngine;


/// <summary>
/// Because every field is const, the C# compiler copies each value into the code that uses it. If a
/// value changes, any assembly that reads it sees the new text only after that assembly is rebuilt.
/// Const strings can also serve as switch case labels and attribute arguments.
/// </summary>
public static class PopupNames
{

   #region System
   /// <summary>
   /// These top-level constants carry no folder prefix: each value is exactly the identifier's
   /// text, so popup_instantiate_layer_BuyIn holds "popup_instantiate_layer_BuyIn". In every
   /// constant in this file, the text after the last slash repeats the identifier, so only the
   /// prefix says where a key sits.
   /// </summary>
   public const string popup_instantiate_layer_BuyIn = "popup_instantiate_layer_BuyIn";
   
   /// <summary>
   /// This key writes "Buyin" with a lowercase i, while the key above uses "BuyIn". The two strings
   /// differ in casing, so they cannot be swapped for each other. The _PC twin differs only by its
   /// suffix, and nothing in this class picks between the two; the caller chooses.
   /// </summary>
   public const string popup_instantiate_Buyin_Authorization = "popup_instantiate_Buyin_Authorization";
   public const string popup_instantiate_Buyin_Authorization_PC = "popup_instantiate_Buyin_Authorization_PC";
   public const string popup_instantiate_layer_OptionNotice = "popup_instantiate_layer_OptionNotice";
   public const string popup_instantiate_layer_InGameMessageBoxPopup = "popup_instantiate_layer_InGameMessageBoxPopup";
   public const string popup_instantiate_layer_InGameTournamentStoped = "popup_instantiate_layer_InGameTournamentStoped";

   /// <summary>
   /// The value itself ends in the word "Popup". The key is a separate string from the
   /// Buyin_Authorization pair above, even though the names overlap.
   /// </summary>
   public const string popup_instantiate_layer_BuyInAuthorizationAcceptPopup = "popup_instantiate_layer_BuyInAuthorizationAcceptPopup";
   /// <summary>
   /// TopUp and AutoTopUp sit at the top level with no prefix. The similar key
   /// popup_instantiate_fullscreen_W_Auto_Top_Up further down lives under "System/", uses
   /// underscores between the words, and has a different kind token, so it is a distinct string.
   /// </summary>
   public const string popup_instantiate_layer_TopUp = "popup_instantiate_layer_TopUp";
   public const string popup_instantiate_layer_AutoTopUp = "popup_instantiate_layer_AutoTopUp";

   /// <summary>
   /// The _W form appends the suffix to the plain stem, giving
   /// "popup_instantiate_layer_Top_Message_Box_W".
   /// </summary>
   public const string popup_instantiate_layer_Top_Message_Box = "popup_instantiate_layer_Top_Message_Box";
   public const string popup_instantiate_layer_Top_Message_Box_W = "popup_instantiate_layer_Top_Message_Box_W";

   /// <summary>
   /// This is the only value in the file whose token after popup_instantiate_ is "topmost" rather
   /// than layer, fullscreen, bottom, center or layout.
   /// </summary>
   public const string popup_instantiate_topmost_MessageBoxPopup = "popup_instantiate_topmost_MessageBoxPopup";

   public const string popup_instantiate_layer_InsufficientBalance = "popup_instantiate_layer_InsufficientBalance";

   public const string popup_instantiate_layer_Swipe_Guide = "popup_instantiate_layer_Swipe_Guide";
   /// <summary>
   /// Four keys share the AllinInsurance stem. The order of the suffixes is fixed: _opponent comes
   /// before _PC, giving "popup_instantiate_layer_AllinInsurance_opponent_PC". The form
   /// "..._PC_opponent" does not exist here.
   /// </summary>
   public const string popup_instantiate_layer_AllinInsurance = "popup_instantiate_layer_AllinInsurance";
   public const string popup_instantiate_layer_AllinInsurance_PC = "popup_instantiate_layer_AllinInsurance_PC";
   public const string popup_instantiate_layer_AllinInsurance_opponent = "popup_instantiate_layer_AllinInsurance_opponent";
   public const string popup_instantiate_layer_AllinInsurance_opponent_PC = "popup_instantiate_layer_AllinInsurance_opponent_PC";
   /// <summary>
   /// A plain and a _PC key make the same kind of pair as the insurance keys above.
   /// </summary>
   public const string popup_instantiate_layer_RunItMultiTime = "popup_instantiate_layer_RunItMultiTime";
   public const string popup_instantiate_layer_RunItMultiTime_PC = "popup_instantiate_layer_RunItMultiTime_PC";
   /// <summary>
   /// This Tournament_TimeSetting key has no prefix. ClubLeaderboardPopups holds a separate
   /// Leaderboard_TimeSetting key under "System/club_leaderboard/"; the two values share nothing
   /// past the kind token.
   /// </summary>
   public const string popup_instantiate_layer_Tournament_TimeSetting = "popup_instantiate_layer_Tournament_TimeSetting";
   /// <summary>
   /// TableHostSetting and TableSetting are separate strings. Neither one has a _PC or _W twin in
   /// this file.
   /// </summary>
   public const string popup_instantiate_layer_TableHostSetting = "popup_instantiate_layer_TableHostSetting";
   public const string popup_instantiate_layer_TableSetting = "popup_instantiate_layer_TableSetting";
   /// <summary>
   /// DateTimeSelect is one of several date-related keys. The others are DatePicker and the two
   /// Keypad_Date keys in SystemPopups, and each of them has the "System/" prefix that this one
   /// lacks.
   /// </summary>
   public const string popup_instantiate_layer_DateTimeSelect = "popup_instantiate_layer_DateTimeSelect";

   /// <summary>
   /// Adding "_W" to this value gives "popup_instantiate_fullscreen_InBox_W". That text differs
   /// from SystemPopups.popup_instantiate_fullscreen_InBox_W, which is
   /// "System/popup_instantiate_fullscreen_InBox_W". So a _W variant cannot be built from its plain
   /// key by string concatenation; each one must be taken from its own constant.
   /// </summary>
   public const string popup_instantiate_fullscreen_InBox = "popup_instantiate_fullscreen_InBox";
   /// <summary>
   /// Here W sits between the kind token and the rest of the name ("fullscreen_W_Contact_US")
   /// instead of being a trailing suffix. Both placements occur throughout the file.
   /// </summary>
   public const string popup_instantiate_fullscreen_W_Contact_US = "popup_instantiate_fullscreen_W_Contact_US";

   /// <summary>
   /// Every value in this class starts with "System/". The surrounding System region also encloses
   /// the prefix-free top-level constants above, so a #region name says nothing about a value's
   /// prefix.
   /// </summary>
   public static class SystemPopups
   {
      /// <summary>
      /// The Toast_message pair follows the plain/_W suffix pattern, and both strings keep the
      /// lowercase "message".
      /// </summary>
      public const string popup_instantiate_layer_Toast_message = "System/popup_instantiate_layer_Toast_message";
      public const string popup_instantiate_layer_Toast_message_W = "System/popup_instantiate_layer_Toast_message_W";
      /// <summary>
      /// These two keys place W right after the kind token ("layer_W_Message_Box"). The top-level
      /// Top_Message_Box_W puts it at the end, so the two naming forms are not interchangeable.
      /// </summary>
      public const string popup_instantiate_layer_W_Message_Box = "System/popup_instantiate_layer_W_Message_Box";
      public const string popup_instantiate_layer_W_Notice_Message = "System/popup_instantiate_layer_W_Notice_Message";

      /// <summary>
      /// These four layer keys each carry the W infix, and none of them has a plain twin in this
      /// class.
      /// </summary>
      public const string popup_instantiate_layer_W_Recovery_Multi_Table_List = "System/popup_instantiate_layer_W_Recovery_Multi_Table_List";
      public const string popup_instantiate_layer_W_Maintenance = "System/popup_instantiate_layer_W_Maintenance";
      public const string popup_instantiate_layer_W_Iap_InitFailed_Message_Box = "System/popup_instantiate_layer_W_Iap_InitFailed_Message_Box";
      public const string popup_instantiate_layer_W_Membership_Not_Available_Purchase_Message_Box = "System/popup_instantiate_layer_W_Membership_Not_Available_Purchase_Message_Box";

      /// <summary>
      /// Three keys share the Connected_Failed stem: a plain one, a _W one and a _PC one. The
      /// caller must choose among them, because nothing here maps a plain key to its variants.
      /// </summary>
      public const string popup_instantiate_layer_Connected_Failed = "System/popup_instantiate_layer_Connected_Failed";
      public const string popup_instantiate_layer_Connected_Failed_W = "System/popup_instantiate_layer_Connected_Failed_W";
      public const string popup_instantiate_layer_Connected_Failed_PC = "System/popup_instantiate_layer_Connected_Failed_PC";

      /// <summary>
      /// The coupon input key uses the fullscreen token and has no W. The reward key uses the layer
      /// token with a trailing _W, so the coupon keys have no shared pattern to derive one from the
      /// other.
      /// </summary>
      public const string popup_instantiate_fullscreen_coupon_input = "System/popup_instantiate_fullscreen_coupon_input";
      public const string popup_instantiate_layer_coupon_reward_W = "System/popup_instantiate_layer_coupon_reward_W";

      public const string popup_instantiate_fullscreen_InBox_W = "System/popup_instantiate_fullscreen_InBox_W";
      /// <summary>
      /// Three Filter keys share the stem "System/popup_instantiate_layer_Filter". They are told
      /// apart only by what follows: "_W", nothing, or "_TradeCredit".
      /// </summary>
      public const string popup_instantiate_layer_Filter_W = "System/popup_instantiate_layer_Filter_W";
      public const string popup_instantiate_layer_Filter = "System/popup_instantiate_layer_Filter";
      public const string popup_instantiate_layer_Filter_TradeCredit = "System/popup_instantiate_layer_Filter_TradeCredit";
      public const string popup_instantiate_layer_nProtect_Attention = "System/popup_instantiate_layer_nProtect_Attention";

      /// <summary>
      /// The fullscreen key spells "Membership", while the two layer keys after it spell
      /// "MemberShip". A case-sensitive search for one spelling will not find the other.
      /// </summary>
      public const string popup_instantiate_fullscreen_Membership = "System/popup_instantiate_fullscreen_Membership";
      public const string popup_instantiate_layer_MemberShip_Purchase_Confirm = "System/popup_instantiate_layer_MemberShip_Purchase_Confirm";
      public const string popup_instantiate_layer_MemberShip_Purchase_Complete = "System/popup_instantiate_layer_MemberShip_Purchase_Complete";


      /// <summary>
      /// All five keys begin with "System/popup_instantiate_fullscreen_W_KYC". Only
      /// ReasonForRejection and ReviewingDocuments put an underscore straight after KYC, so a
      /// prefix match on "W_KYC_" finds two of them, not five.
      /// </summary>
      public const string popup_instantiate_fullscreen_W_KYC_ReasonForRejection = "System/popup_instantiate_fullscreen_W_KYC_ReasonForRejection";
      public const string popup_instantiate_fullscreen_W_KYCCheckInformation = "System/popup_instantiate_fullscreen_W_KYCCheckInformation";
      public const string popup_instantiate_fullscreen_W_KYCProofOfIdentity = "System/popup_instantiate_fullscreen_W_KYCProofOfIdentity";
      public const string popup_instantiate_fullscreen_W_KYCVerifyYourIdentity = "System/popup_instantiate_fullscreen_W_KYCVerifyYourIdentity";
      public const string popup_instantiate_fullscreen_W_KYC_ReviewingDocuments = "System/popup_instantiate_fullscreen_W_KYC_ReviewingDocuments";

      /// <summary>
      /// Both Keypad_Date and Keypad_Number come as a _W key and a plain key, with the _W key
      /// listed first in each pair.
      /// </summary>
      public const string popup_instantiate_layer_Keypad_Date_W = "System/popup_instantiate_layer_Keypad_Date_W";
      public const string popup_instantiate_layer_Keypad_Date = "System/popup_instantiate_layer_Keypad_Date";

      public const string popup_instantiate_layer_Keypad_Number_W = "System/popup_instantiate_layer_Keypad_Number_W";
      public const string popup_instantiate_layer_Keypad_Number = "System/popup_instantiate_layer_Keypad_Number";
      public const string popup_instantiate_fullscreen_W_WebApkDownload = "System/popup_instantiate_fullscreen_W_WebApkDownload";
      /// <summary>
      /// The "MemberShip" casing matches the purchase keys above rather than the fullscreen
      /// Membership key.
      /// </summary>
      public const string popup_instantiate_layer_MemberShip_Expire_Alert = "System/popup_instantiate_layer_MemberShip_Expire_Alert";

      /// <summary>
      /// This key extends the Keypad_Number stem with "_Voucher" and has no _W form.
      /// </summary>
      public const string popup_instantiate_layer_Keypad_Number_Voucher = "System/popup_instantiate_layer_Keypad_Number_Voucher";

      /// <summary>
      /// Compare the top-level AutoTopUp key: this one has the "System/" prefix, the fullscreen
      /// token, a W infix and underscores between the words. The two strings have no part in common
      /// beyond the kind-token slot.
      /// </summary>
      public const string popup_instantiate_fullscreen_W_Auto_Top_Up = "System/popup_instantiate_fullscreen_W_Auto_Top_Up";
      public const string popup_instantiate_layer_DatePicker = "System/popup_instantiate_layer_DatePicker";

      #region LeaderBoard
      /// <summary>
      /// Nested two levels deep, so the access path is
      /// PopupNames.SystemPopups.ClubLeaderboardPopups.&lt;name&gt;. Its prefix is
      /// "System/club_leaderboard/": the parent's segment followed by a lowercase, underscored
      /// segment that differs from the class name's spelling.
      /// </summary>
      public static class ClubLeaderboardPopups
      {
         /// <summary>
         /// The Admin_Leaderboard stem has four keys: the bare one, _Create_New, _Template and
         /// _detail. The last uses a lowercase d, just as Leaderboard_Main_detail does further
         /// down.
         /// </summary>
         public const string popup_instantiate_fullscreen_Admin_Leaderboard = "System/club_leaderboard/popup_instantiate_fullscreen_Admin_Leaderboard";
         public const string popup_instantiate_fullscreen_Admin_Leaderboard_Create_New = "System/club_leaderboard/popup_instantiate_fullscreen_Admin_Leaderboard_Create_New";
         public const string popup_instantiate_fullscreen_Admin_Leaderboard_Template = "System/club_leaderboard/popup_instantiate_fullscreen_Admin_Leaderboard_Template";
         /// <summary>
         /// TimeSetting and Result are the only layer keys in this class; the other seven keys use
         /// fullscreen.
         /// </summary>
         public const string popup_instantiate_layer_Leaderboard_TimeSetting = "System/club_leaderboard/popup_instantiate_layer_Leaderboard_TimeSetting";
         public const string popup_instantiate_layer_Leaderboard_Result = "System/club_leaderboard/popup_instantiate_layer_Leaderboard_Result";
         public const string popup_instantiate_fullscreen_Admin_Leaderboard_detail = "System/club_leaderboard/popup_instantiate_fullscreen_Admin_Leaderboard_detail";
         public const string popup_instantiate_fullscreen_Leaderboard_Main = "System/club_leaderboard/popup_instantiate_fullscreen_Leaderboard_Main";
         public const string popup_instantiate_fullscreen_ChooseTheClubs = "System/club_leaderboard/popup_instantiate_fullscreen_ChooseTheClubs";
         public const string popup_instantiate_fullscreen_Leaderboard_Main_detail = "System/club_leaderboard/popup_instantiate_fullscreen_Leaderboard_Main_detail";
      }
      #endregion
   }

   #endregion



   #region Password
   /// <summary>
   /// The prefix is "RALVEREL/", not the class name, so the class name cannot be used to derive the
   /// path.
   /// </summary>
   public static class GgPassPopups
   {
      /// <summary>
      /// The identifiers write "GgPass", but every value writes "GGPass". Each value has the form
      /// "RALVEREL/popup_instantiate_&lt;token&gt;_GGPass_&lt;rest&gt;", where the token is
      /// fullscreen for the first twelve keys and bottom or center after that.
      /// </summary>
      public const string popup_instantiate_fullscreen_GGPass_SignUpProfile = "RALVEREL/popup_instantiate_fullscreen_GGPass_SignUpProfile";
      public const string popup_instantiate_fullscreen_GGPass_ChangePassword = "RALVEREL/popup_instantiate_fullscreen_GGPass_ChangePassword";
      public const string popup_instantiate_fullscreen_GGPass_SetPassword = "RALVEREL/popup_instantiate_fullscreen_GGPass_SetPassword";
      public const string popup_instantiate_fullscreen_GGPass_ForgotPassword = "RALVEREL/popup_instantiate_fullscreen_GGPass_ForgotPassword";
      /// <summary>
      /// NickName here and ChangeNickname on the next line use different casing for the same word.
      /// Each must be copied exactly as written.
      /// </summary>
      public const string popup_instantiate_fullscreen_GGPass_NickName = "RALVEREL/popup_instantiate_fullscreen_GGPass_NickName";
      public const string popup_instantiate_fullscreen_GGPass_ChangeNickname = "RALVEREL/popup_instantiate_fullscreen_GGPass_ChangeNickname";
      public const string popup_instantiate_fullscreen_GGPass_SignUp = "RALVEREL/popup_instantiate_fullscreen_GGPass_SignUp";
      public const string popup_instantiate_fullscreen_GGPass_ResetPassword = "RALVEREL/popup_instantiate_fullscreen_GGPass_ResetPassword";
      public const string popup_instantiate_fullscreen_GGPass_Integration = "RALVEREL/popup_instantiate_fullscreen_GGPass_Integration";
      public const string popup_instantiate_fullscreen_GGPass_AccountDelete = "RALVEREL/popup_instantiate_fullscreen_GGPass_AccountDelete";
      public const string popup_instantiate_fullscreen_GGPass_CoinBase = "RALVEREL/popup_instantiate_fullscreen_GGPass_CoinBase";
      public const string popup_instantiate_fullscreen_GGPass_SnsAuth = "RALVEREL/popup_instantiate_fullscreen_GGPass_SnsAuth";
      /// <summary>
      /// The token switches from fullscreen to bottom here, and to center on the next line, so the
      /// GGPass keys do not share a single kind token.
      /// </summary>
      public const string popup_instantiate_bottom_GGPass_MFA = "RALVEREL/popup_instantiate_bottom_GGPass_MFA";
      public const string popup_instantiate_center_GGPass_AccountDeleteCancel = "RALVEREL/popup_instantiate_center_GGPass_AccountDeleteCancel";
      public const string popup_instantiate_bottom_GGPass_ChooseAvatar = "RALVEREL/popup_instantiate_bottom_GGPass_ChooseAvatar";
      public const string popup_instantiate_bottom_GGPass_Citizenship = "RALVEREL/popup_instantiate_bottom_GGPass_Citizenship";
      public const string popup_instantiate_bottom_GGPass_Linkage = "RALVEREL/popup_instantiate_bottom_GGPass_Linkage";
   }
   #endregion

   #region CreateGame
   /// <summary>
   /// Every value begins with "CreateGame/". Two keys use fullscreen and one uses layer.
   /// </summary>
   public static class CreateGamePopups
   {
      public const string popup_instantiate_fullscreen_CreateGame = "CreateGame/popup_instantiate_fullscreen_CreateGame";
      public const string popup_instantiate_fullscreen_CreateGame_NewTable = "CreateGame/popup_instantiate_fullscreen_CreateGame_NewTable";
      public const string popup_instantiate_layer_Create_Templete_Lock = "CreateGame/popup_instantiate_layer_Create_Templete_Lock";
   }
   #endregion

   #region Membership
   /// <summary>
   /// Every value begins with "Membership/". All keys but W_MyTicket end in a trailing _W, and
   /// W_MyTicket puts W as an infix instead.
   /// </summary>
   public static class MembershipPopups
   {
      public const string popup_instantiate_bottom_GetMemberShipCompletePopup_W = "Membership/popup_instantiate_bottom_GetMemberShipCompletePopup_W";
      public const string popup_instantiate_bottom_W_MyTicket = "Membership/popup_instantiate_bottom_W_MyTicket";
      public const string popup_instantiate_fullscreen_GetMemberShipBenefitInfo_W = "Membership/popup_instantiate_fullscreen_GetMemberShipBenefitInfo_W";
      public const string popup_instantiate_fullscreen_GetMemberShipBuy_W = "Membership/popup_instantiate_fullscreen_GetMemberShipBuy_W";
      public const string popup_instantiate_fullscreen_GetMemberShipCheck_W = "Membership/popup_instantiate_fullscreen_GetMemberShipCheck_W";
      public const string popup_instantiate_fullscreen_GetMemberShipWebView_W = "Membership/popup_instantiate_fullscreen_GetMemberShipWebView_W";
   }
   #endregion

   #region ClubData
   /// <summary>
   /// The three fullscreen keys share the stem "ClubData/popup_instantiate_fullscreen_ClubData".
   /// The Detail and Export keys add a suffix to that stem.
   /// </summary>
   public static class ClubDataPopups
   {
      public const string popup_instantiate_fullscreen_ClubData = "ClubData/popup_instantiate_fullscreen_ClubData";
      public const string popup_instantiate_fullscreen_ClubData_Detail = "ClubData/popup_instantiate_fullscreen_ClubData_Detail";
      public const string popup_instantiate_fullscreen_ClubData_Export = "ClubData/popup_instantiate_fullscreen_ClubData_Export";
   }
   #endregion

   #region OnlineSatellite
   /// <summary>
   /// Every value begins with "OnlineSatellite/". The first key carries both a W infix and a _W
   /// suffix: "bottom_W_Satellite_UnRegistration_W".
   /// </summary>
   public static class OnlineSatellitePopups
   {
      public const string popup_instantiate_bottom_W_Satellite_UnRegistration_W = "OnlineSatellite/popup_instantiate_bottom_W_Satellite_UnRegistration_W";
      /// <summary>
      /// TournamentPopups holds a ReEntry key and a ReEntry_PC key under "Tournament/", while this
      /// ReEntry_W key sits under "OnlineSatellite/". Its Tournament_Registration_W key likewise
      /// uses an underscore that TournamentPopups.popup_instantiate_layer_TournamentRegistration
      /// does not. Same stem, different folder and spelling.
      /// </summary>
      public const string popup_instantiate_layer_Tournament_Registration_W = "OnlineSatellite/popup_instantiate_layer_Tournament_Registration_W";
      public const string popup_instantiate_layer_ReEntry_W = "OnlineSatellite/popup_instantiate_layer_ReEntry_W";
   }
   #endregion

   #region BBJ
   /// <summary>
   /// The class name writes "Bbj", while the prefix and every identifier use "BBJ/" and "BBJ". The
   /// class name therefore does not give the prefix's casing.
   /// </summary>
   public static class BbjPopups
   {
      public const string popup_instantiate_fullscreen_BBJ = "BBJ/popup_instantiate_fullscreen_BBJ";
      /// <summary>
      /// The casing of "TopUp" varies inside this class: TopUp and TopUp_History use a capital U,
      /// while Topup_Confirm does not.
      /// </summary>
      public const string popup_instantiate_fullscreen_BBJ_TopUp = "BBJ/popup_instantiate_fullscreen_BBJ_TopUp";
      public const string popup_instantiate_fullscreen_BBJ_Topup_Confirm = "BBJ/popup_instantiate_fullscreen_BBJ_Topup_Confirm";
      public const string popup_instantiate_fullscreen_BBJ_TopUp_History = "BBJ/popup_instantiate_fullscreen_BBJ_TopUp_History";
      public const string popup_instantiate_fullscreen_BBJ_Customization = "BBJ/popup_instantiate_fullscreen_BBJ_Customization";
      /// <summary>
      /// The two Customization_Filter keys use the bottom token and extend the stem with "_Blind"
      /// or "_Trigger".
      /// </summary>
      public const string popup_instantiate_bottom_BBJ_Customization_Filter_Blind = "BBJ/popup_instantiate_bottom_BBJ_Customization_Filter_Blind";
      public const string popup_instantiate_bottom_BBJ_Customization_Filter_Trigger = "BBJ/popup_instantiate_bottom_BBJ_Customization_Filter_Trigger";
      public const string popup_instantiate_bottom_BBJ_Information = "BBJ/popup_instantiate_bottom_BBJ_Information";
      /// <summary>
      /// The Result pair is the only BBJ key with a _PC twin, and both keys use the center token.
      /// </summary>
      public const string popup_instantiate_center_BBJ_Result = "BBJ/popup_instantiate_center_BBJ_Result";
      public const string popup_instantiate_center_BBJ_Result_PC = "BBJ/popup_instantiate_center_BBJ_Result_PC";
   }
   #endregion

   #region InGame
   /// <summary>
   /// Every value begins with "InGame/". Many keys here come in plain/_PC pairs that differ only by
   /// that suffix.
   /// </summary>
   public static class InGamePopups
   {
      /// <summary>
      /// These keys extend the Buyin_Authorization stem with "_Request" and live under "InGame/".
      /// The top-level Buyin_Authorization pair has no prefix at all.
      /// </summary>
      public const string popup_instantiate_Buyin_Authorization_Request = "InGame/popup_instantiate_Buyin_Authorization_Request";
      public const string popup_instantiate_Buyin_Authorization_Request_PC = "InGame/popup_instantiate_Buyin_Authorization_Request_PC";

      /// <summary>
      /// Raise_PC is the only Raise key in this class. No plain key shares its stem.
      /// </summary>
      public const string popup_instantiate_layer_Raise_PC = "InGame/popup_instantiate_layer_Raise_PC";
      public const string popup_instantiate_layer_NFT_Detail = "InGame/popup_instantiate_layer_NFT_Detail";   // NFT

      public const string popup_instantiate_layer_KickOut = "InGame/popup_instantiate_layer_KickOut";
      public const string popup_instantiate_layer_PublicBounty_Phase = "InGame/popup_instantiate_layer_PublicBounty_Phase";
      public const string popup_instantiate_layer_Splash_information = "InGame/popup_instantiate_layer_Splash_information";
      public const string popup_instantiate_layer_top_notice = "InGame/popup_instantiate_layer_top_notice";
      /// <summary>
      /// Game_Result, Guide_InGame, HandHistory, FinalTable, Chat_Emoji and Real_Time_Result each
      /// appear as a plain key with a _PC key right after it.
      /// </summary>
      public const string popup_instantiate_layer_Game_Result = "InGame/popup_instantiate_layer_Game_Result";
      public const string popup_instantiate_layer_Game_Result_PC = "InGame/popup_instantiate_layer_Game_Result_PC";
      public const string popup_instantiate_layer_Guide_InGame = "InGame/popup_instantiate_layer_Guide_InGame";
      public const string popup_instantiate_layer_Guide_InGame_PC = "InGame/popup_instantiate_layer_Guide_InGame_PC";
      public const string popup_instantiate_layer_Customize_Setting = "InGame/popup_instantiate_layer_Customize_Setting";
      /// <summary>
      /// The ProfilePopup stem has a "_Me" variant. ProfileEditLabelPopup is a separate stem and is
      /// not a suffix of ProfilePopup.
      /// </summary>
      public const string popup_instantiate_layer_ProfilePopup = "InGame/popup_instantiate_layer_ProfilePopup";
      public const string popup_instantiate_layer_ProfilePopup_Me = "InGame/popup_instantiate_layer_ProfilePopup_Me";
      public const string popup_instantiate_layer_ProfileEditLabelPopup = "InGame/popup_instantiate_layer_ProfileEditLabelPopup";
      public const string popup_instantiate_fullscreen_HandHistory = "InGame/popup_instantiate_fullscreen_HandHistory";
      public const string popup_instantiate_fullscreen_HandHistory_PC = "InGame/popup_instantiate_fullscreen_HandHistory_PC";
      public const string popup_instantiate_fullscreen_FinalTable = "InGame/popup_instantiate_fullscreen_FinalTable";
      public const string popup_instantiate_fullscreen_FinalTable_PC = "InGame/popup_instantiate_fullscreen_FinalTable_PC";
      /// <summary>
      /// Chat_Emoji and Real_Time_Result have no kind token at all. The value runs straight from
      /// "popup_instantiate_" into the name, as in "InGame/popup_instantiate_Chat_Emoji".
      /// </summary>
      public const string popup_instantiate_Chat_Emoji = "InGame/popup_instantiate_Chat_Emoji";
      public const string popup_instantiate_Chat_Emoji_PC = "InGame/popup_instantiate_Chat_Emoji_PC";
      public const string popup_instantiate_Real_Time_Result = "InGame/popup_instantiate_Real_Time_Result";
      public const string popup_instantiate_Real_Time_Result_PC = "InGame/popup_instantiate_Real_Time_Result_PC";

      /// <summary>
      /// WB_MultiTable is the only key in this class with the "WB" segment, and it has no _PC twin.
      /// </summary>
      public const string popup_instantiate_fullscreen_WB_MultiTable = "InGame/popup_instantiate_fullscreen_WB_MultiTable";

      /// <summary>
      /// Nested inside InGamePopups, so each value starts with "InGame/SmartHUD/". The segment is
      /// written "SmartHUD", while the class name is "SmartHud". All three keys use the center
      /// token.
      /// </summary>
      public static class SmartHudPopups
      {
         public const string popup_instantiate_center_SmartHUD_MyProfile = "InGame/SmartHUD/popup_instantiate_center_SmartHUD_MyProfile";
         public const string popup_instantiate_center_SmartHUD_Note_Edit = "InGame/SmartHUD/popup_instantiate_center_SmartHUD_Note_Edit";
         public const string popup_instantiate_center_SmartHUD_Profile = "InGame/SmartHUD/popup_instantiate_center_SmartHUD_Profile";
      }
   }

   #endregion

   #region Passport
   /// <summary>
   /// Every value begins with "Passport/". The two LiveEvent keys end in _W, and the WebView key
   /// does not.
   /// </summary>
   public static class PassportPopups
   {
      public const string popup_instantiate_fullscreen_LiveEvent_W = "Passport/popup_instantiate_fullscreen_LiveEvent_W";
      public const string popup_instantiate_fullscreen_LiveEvent_Redeem_W = "Passport/popup_instantiate_fullscreen_LiveEvent_Redeem_W";
      public const string popup_instantiate_fullscreen_Luxon_WebView = "Passport/popup_instantiate_fullscreen_Luxon_WebView";
   }
   #endregion

   #region Event
   /// <summary>
   /// Holds a single key, with the "Event/" prefix and the layer token.
   /// </summary>
   public static class EventPopups
   {
      public const string popup_instantiate_layer_Event_Lucky_Draw = "Event/popup_instantiate_layer_Event_Lucky_Draw";
   }

   #endregion

   #region Admin
   /// <summary>
   /// All eleven keys here use the "Admin/" prefix and the fullscreen token. Admin_Hand_History is
   /// a separate string from InGame's HandHistory, and Admin_Leave and Admin_Disband differ from
   /// the Union_Leave and Union_Disband keys in UnionPopups.
   /// </summary>
   public static class AdminPopups
   {
      public const string popup_instantiate_fullscreen_Admin_ClubAdmin = "Admin/popup_instantiate_fullscreen_Admin_ClubAdmin";
      public const string popup_instantiate_fullscreen_Admin_Career = "Admin/popup_instantiate_fullscreen_Admin_Career";
      public const string popup_instantiate_fullscreen_Admin_Membership_send_history = "Admin/popup_instantiate_fullscreen_Admin_Membership_send_history";
      public const string popup_instantiate_fullscreen_Admin_GameData = "Admin/popup_instantiate_fullscreen_Admin_GameData";
      public const string popup_instantiate_fullscreen_Admin_TimeZone = "Admin/popup_instantiate_fullscreen_Admin_TimeZone";
      public const string popup_instantiate_fullscreen_Admin_TimeZone_Info = "Admin/popup_instantiate_fullscreen_Admin_TimeZone_Info";
      public const string popup_instantiate_fullscreen_Admin_Hand_History = "Admin/popup_instantiate_fullscreen_Admin_Hand_History";
      public const string popup_instantiate_fullscreen_Admin_Leave = "Admin/popup_instantiate_fullscreen_Admin_Leave";
      public const string popup_instantiate_fullscreen_Admin_Disband = "Admin/popup_instantiate_fullscreen_Admin_Disband";
      public const string popup_instantiate_fullscreen_Admin_Edit_PopupNotice = "Admin/popup_instantiate_fullscreen_Admin_Edit_PopupNotice";
      public const string popup_instantiate_fullscreen_Admin_Join_Union = "Admin/popup_instantiate_fullscreen_Admin_Join_Union";
   }
   #endregion

   #region Tournament
   /// <summary>
   /// Every value begins with "Tournament/". TourInfo has a plain key and a _W twin.
   /// </summary>
   public static class TournamentPopups
   {
      public const string popup_instantiate_fullscreen_TourInfo = "Tournament/popup_instantiate_fullscreen_TourInfo";
      public const string popup_instantiate_fullscreen_TourInfo_W = "Tournament/popup_instantiate_fullscreen_TourInfo_W";

      /// <summary>
      /// MTT_HostSetting and SNG_HostSetting each have a _GC twin that differs only by that suffix,
      /// giving four keys in all.
      /// </summary>
      public const string popup_instantiate_layer_MTT_HostSetting = "Tournament/popup_instantiate_layer_MTT_HostSetting";
      public const string popup_instantiate_layer_MTT_HostSetting_GC = "Tournament/popup_instantiate_layer_MTT_HostSetting_GC";
      public const string popup_instantiate_layer_SNG_HostSetting = "Tournament/popup_instantiate_layer_SNG_HostSetting";
      public const string popup_instantiate_layer_SNG_HostSetting_GC = "Tournament/popup_instantiate_layer_SNG_HostSetting_GC";
      /// <summary>
      /// This class holds every key in the file that uses the "layout" token: the Blinds and the
      /// three PayOuts keys. Code that matches on "layer" will not find them.
      /// </summary>
      public const string popup_instantiate_layout_MTT_Blinds = "Tournament/popup_instantiate_layout_MTT_Blinds";
      public const string popup_instantiate_layout_MTT_PayOuts = "Tournament/popup_instantiate_layout_MTT_PayOuts";
      public const string popup_instantiate_layer_TournamentPrize = "Tournament/popup_instantiate_layer_TournamentPrize";
      public const string popup_instantiate_layout_SNG_PayOuts = "Tournament/popup_instantiate_layout_SNG_PayOuts";
      /// <summary>
      /// SNG_PayOuts_Art extends the SNG_PayOuts stem with "_Art". MTT_PayOuts has no such variant.
      /// </summary>
      public const string popup_instantiate_layout_SNG_PayOuts_Art = "Tournament/popup_instantiate_layout_SNG_PayOuts_Art";
      public const string popup_instantiate_layer_TournamentRegistration = "Tournament/popup_instantiate_layer_TournamentRegistration";
      /// <summary>
      /// This ReEntry pair sits under "Tournament/" and pairs a plain key with a _PC key, whereas
      /// the OnlineSatellite ReEntry key ends in _W.
      /// </summary>
      public const string popup_instantiate_layer_ReEntry = "Tournament/popup_instantiate_layer_ReEntry";
      public const string popup_instantiate_layer_ReEntry_PC = "Tournament/popup_instantiate_layer_ReEntry_PC";
      public const string popup_instantiate_layer_MessageNotice_PreStart = "Tournament/popup_instantiate_layer_MessageNotice_PreStart";
   }

   #endregion

   #region Counter
   /// <summary>
   /// Every value begins with "Counter/". The three Counter_ keys share the stem
   /// "fullscreen_Counter_" and differ in the last word: Trade, SendOut or ClaimBack.
   /// </summary>
   public static class CounterPopups
   {
      public const string popup_instantiate_fullscreen_Counter_Trade = "Counter/popup_instantiate_fullscreen_Counter_Trade";
      public const string popup_instantiate_fullscreen_Counter_SendOut = "Counter/popup_instantiate_fullscreen_Counter_SendOut";
      public const string popup_instantiate_fullscreen_Counter_ClaimBack = "Counter/popup_instantiate_fullscreen_Counter_ClaimBack";

      public const string popup_instantiate_fullscreen_SendTicket = "Counter/popup_instantiate_fullscreen_SendTicket";

      /// <summary>
      /// Chip_Application follows the same plain/_GC pairing as the tournament host-setting keys.
      /// </summary>
      public const string popup_instantiate_layer_Chip_Application = "Counter/popup_instantiate_layer_Chip_Application";
      public const string popup_instantiate_layer_Chip_Application_GC = "Counter/popup_instantiate_layer_Chip_Application_GC";
   }
   #endregion

   #region Lobby
   /// <summary>
   /// Every value begins with "Lobby/". This class mixes trailing _W suffixes with W infixes, and
   /// one key carries both a W infix and a _PC suffix.
   /// </summary>
   public static class LobbyPopups
   {
      public const string popup_instantiate_fullscreen_W_QRCode = "Lobby/popup_instantiate_fullscreen_W_QRCode";
      public const string popup_instantiate_fullscreen_W_QRCode_SendMail = "Lobby/popup_instantiate_fullscreen_W_QRCode_SendMail";
      public const string popup_instantiate_fullscreen_InviteNEarn = "Lobby/popup_instantiate_fullscreen_InviteNEarn";
      public const string popup_instantiate_fullscreen_Game_Setting_W = "Lobby/popup_instantiate_fullscreen_Game_Setting_W";
      public const string popup_instantiate_fullscreen_W_My_Tournament = "Lobby/popup_instantiate_fullscreen_W_My_Tournament";
      /// <summary>
      /// W_LoginBrowser_PC and Purchase_progress_PC both end in _PC, and neither has a plain twin
      /// in this class.
      /// </summary>
      public const string popup_instantiate_fullscreen_W_LoginBrowser_PC = "Lobby/popup_instantiate_fullscreen_W_LoginBrowser_PC";
      public const string popup_instantiate_fullscreen_Purchase_progress_PC = "Lobby/popup_instantiate_fullscreen_Purchase_progress_PC";

      public const string popup_instantiate_fullscreen_W_Profile_Setting = "Lobby/popup_instantiate_fullscreen_W_Profile_Setting";
      public const string popup_instantiate_fullscreen_W_Customize_Setting = "Lobby/popup_instantiate_fullscreen_W_Customize_Setting";

      public const string popup_instantiate_fullscreen_W_Help = "Lobby/popup_instantiate_fullscreen_W_Help";
      /// <summary>
      /// Guide_Lobby pairs a plain key with a _W key. Guide_InGame in InGamePopups pairs a plain
      /// key with a _PC key.
      /// </summary>
      public const string popup_instantiate_layer_Guide_Lobby = "Lobby/popup_instantiate_layer_Guide_Lobby";
      public const string popup_instantiate_layer_Guide_Lobby_W = "Lobby/popup_instantiate_layer_Guide_Lobby_W";
      public const string popup_instantiate_fullscreen_W_Change_Language = "Lobby/popup_instantiate_fullscreen_W_Change_Language";
      public const string popup_instantiate_layer_Choose_Avatar_W = "Lobby/popup_instantiate_layer_Choose_Avatar_W";
      public const string popup_instantiate_layer_SelectCountry_W = "Lobby/popup_instantiate_layer_SelectCountry_W";
      public const string popup_instantiate_layer_Braintree_Notice_W = "Lobby/popup_instantiate_layer_Braintree_Notice_W";
      public const string popup_instantiate_fullscreen_W_Nft_Coinbase_WebView = "Lobby/popup_instantiate_fullscreen_W_Nft_Coinbase_WebView";
      /// <summary>
      /// This key joins two tokens, "layer_bottom", before the name. It also writes "ralverel" in
      /// lowercase, unlike the "RALVEREL/" prefix of GgPassPopups.
      /// </summary>
      public const string popup_instantiate_layer_bottom_ralverel_redeem_keypad = "Lobby/popup_instantiate_layer_bottom_ralverel_redeem_keypad";
      public const string popup_instantiate_layer_PrivateGame_Password = "Lobby/popup_instantiate_layer_PrivateGame_Password";

      public const string popup_instantiate_fullscreen_Me_LiveTicket_detail_W = "Lobby/popup_instantiate_fullscreen_Me_LiveTicket_detail_W";
      public const string popup_instantiate_layer_W_Membership_LoyaltyBonus = "Lobby/popup_instantiate_layer_W_Membership_LoyaltyBonus";

      /// <summary>
      /// Three layer keys share the stem "W_Refer_A_Friend". The Reward key has a "_Ticket"
      /// extension, and a fullscreen Event key completes the group.
      /// </summary>
      public const string popup_instantiate_layer_W_Refer_A_Friend_Opening = "Lobby/popup_instantiate_layer_W_Refer_A_Friend_Opening";
      public const string popup_instantiate_layer_W_Refer_A_Friend_Reward = "Lobby/popup_instantiate_layer_W_Refer_A_Friend_Reward";
      public const string popup_instantiate_layer_W_Refer_A_Friend_Reward_Ticket = "Lobby/popup_instantiate_layer_W_Refer_A_Friend_Reward_Ticket";
      public const string popup_instantiate_fullscreen_W_Refer_A_Friend_Event = "Lobby/popup_instantiate_fullscreen_W_Refer_A_Friend_Event";
      public const string popup_instantiate_layer_W_Membership_Trial = "Lobby/popup_instantiate_layer_W_Membership_Trial";
   }

   #endregion

   #region GVC Shop
   /// <summary>
   /// The region is named "GVC Shop", but every value uses the prefix "Shop/". The Purchase_Success
   /// key has a plain and a _W form.
   /// </summary>
   public static class ShopPopups
   {
      public const string popup_instantiate_fullscreen_Shop = "Shop/popup_instantiate_fullscreen_Shop";
      public const string popup_instantiate_fullscreen_Shop_W = "Shop/popup_instantiate_fullscreen_Shop_W";
      public const string popup_instantiate_fullscreen_braintree_Shop = "Shop/popup_instantiate_fullscreen_braintree_Shop";
      public const string popup_instantiate_layer_Purchase_Success = "Shop/popup_instantiate_layer_Purchase_Success";
      public const string popup_instantiate_layer_Purchase_Success_W = "Shop/popup_instantiate_layer_Purchase_Success_W";
   }
   #endregion


   #region TDollar
   /// <summary>
   /// The prefix is written "TDollar/", while the identifiers write "Tdollar". All three keys are
   /// fullscreen with a W infix and a trailing _W.
   /// </summary>
   public static class TDollarPopups
   {
      public const string popup_instantiate_fullscreen_Me_Ticket_detail_W = "TDollar/popup_instantiate_fullscreen_Me_Ticket_detail_W";
      public const string popup_instantiate_fullscreen_Me_Tdollar_detail_W = "TDollar/popup_instantiate_fullscreen_Me_Tdollar_detail_W";
      public const string popup_instantiate_fullscreen_Me_Tdollar_Redeem_W = "TDollar/popup_instantiate_fullscreen_Me_Tdollar_Redeem_W";
   }
   #endregion



   #region Test
   /// <summary>
   /// Every value begins with "Test/". Localization_Checker and HandDrawTester have no kind token,
   /// and CardChecker uses fullscreen.
   /// </summary>
   public static class TestPopups
   {
      public const string popup_instantiate_Localization_Checker = "Test/popup_instantiate_Localization_Checker";
      public const string popup_instantiate_fullscreen_CardChecker = "Test/popup_instantiate_fullscreen_CardChecker";

      public const string popup_instantiate_HandDrawTester = "Test/popup_instantiate_HandDrawTester";
   }
   #endregion


   #region Union
   /// <summary>
   /// Every value begins with "Union/". The Grant_Credit, Grant_SendOut and Grant_ClaimBack keys
   /// mirror the Club_Grant trio in ClubPopups but live under a different prefix. The Union_ name
   /// appears at the start for fullscreen keys and at the end for layer keys.
   /// </summary>
   public static class UnionPopups
   {
      public const string popup_instantiate_fullscreen_Union_Main = "Union/popup_instantiate_fullscreen_Union_Main";

      public const string popup_instantiate_fullscreen_Union_Data = "Union/popup_instantiate_fullscreen_Union_Data";
      public const string popup_instantiate_fullscreen_Union_Description = "Union/popup_instantiate_fullscreen_Union_Description";
      public const string popup_instantiate_fullscreen_Union_Member_Search = "Union/popup_instantiate_fullscreen_Union_Member_Search";
      public const string popup_instantiate_fullscreen_Union_Grant_Credit = "Union/popup_instantiate_fullscreen_Union_Grant_Credit";
      public const string popup_instantiate_fullscreen_Union_Grant_SendOut = "Union/popup_instantiate_fullscreen_Union_Grant_SendOut";
      public const string popup_instantiate_fullscreen_Union_Grant_ClaimBack = "Union/popup_instantiate_fullscreen_Union_Grant_ClaimBack";
      public const string popup_instantiate_fullscreen_Union_Leave = "Union/popup_instantiate_fullscreen_Union_Leave";
      public const string popup_instantiate_fullscreen_Union_Disband = "Union/popup_instantiate_fullscreen_Union_Disband";
      public const string popup_instantiate_fullscreen_Union_Club_Removal = "Union/popup_instantiate_fullscreen_Union_Club_Removal";
      public const string popup_instantiate_layer_Club_List_Union = "Union/popup_instantiate_layer_Club_List_Union";
      public const string popup_instantiate_layer_Club_List_Detail_Union = "Union/popup_instantiate_layer_Club_List_Detail_Union";
      public const string popup_instantiate_layer_Create_Union = "Union/popup_instantiate_layer_Create_Union";
      public const string popup_instantiate_layer_Applicants_Union = "Union/popup_instantiate_layer_Applicants_Union";
      public const string popup_instantiate_layer_Create_Pending_Union = "Union/popup_instantiate_layer_Create_Pending_Union";
      public const string popup_instantiate_layer_Create_Complete_Union = "Union/popup_instantiate_layer_Create_Complete_Union";
      public const string popup_instantiate_layer_Join_Pending_Union = "Union/popup_instantiate_layer_Join_Pending_Union";
      /// <summary>
      /// Join2_Union and Join_Pending_Union are separate strings, and no plain Join_Union key
      /// exists in this class.
      /// </summary>
      public const string popup_instantiate_layer_Join2_Union = "Union/popup_instantiate_layer_Join2_Union";
   }

   #endregion

   #region Club
   /// <summary>
   /// Every value begins with "Club/". The Create, Join and Search keys carry a W infix, while most
   /// of the other keys do not.
   /// </summary>
   public static class ClubPopups
   {
      public const string popup_instantiate_fullscreen_W_Create_Club = "Club/popup_instantiate_fullscreen_W_Create_Club";
      public const string popup_instantiate_fullscreen_W_Join_Club = "Club/popup_instantiate_fullscreen_W_Join_Club";
      public const string popup_instantiate_fullscreen_W_Search_Club = "Club/popup_instantiate_fullscreen_W_Search_Club";
      public const string popup_instantiate_fullscreen_Club_Member = "Club/popup_instantiate_fullscreen_Club_Member";
      public const string popup_instantiate_fullscreen_Club_Member_Detail = "Club/popup_instantiate_fullscreen_Club_Member_Detail";
      public const string popup_instantiate_fullscreen_W_Complete_Create_Club = "Club/popup_instantiate_fullscreen_W_Complete_Create_Club";
      public const string popup_instantiate_layer_Member_Removal = "Club/popup_instantiate_layer_Member_Removal";
      public const string popup_instantiate_layer_Member_Role_Change = "Club/popup_instantiate_layer_Member_Role_Change";
      public const string popup_instantiate_layer_Change_Name_Logo_Cover = "Club/popup_instantiate_layer_Change_Name_Logo_Cover";
      public const string popup_instantiate_fullscreen_RestrictAccess = "Club/popup_instantiate_fullscreen_RestrictAccess";
      public const string popup_instantiate_fullscreen_BanChat = "Club/popup_instantiate_fullscreen_BanChat";
      public const string popup_instantiate_layer_UnblockChat = "Club/popup_instantiate_layer_UnblockChat";
      public const string popup_instantiate_fullscreen_Send_Membership = "Club/popup_instantiate_fullscreen_Send_Membership";
      public const string popup_instantiate_fullscreen_Send_Membership_Complete = "Club/popup_instantiate_fullscreen_Send_Membership_Complete";
      public const string popup_instantiate_fullscreen_Permission = "Club/popup_instantiate_fullscreen_Permission";
      public const string popup_instantiate_layer_PopupNotice = "Club/popup_instantiate_layer_PopupNotice";
      /// <summary>
      /// These three keys share the stem "fullscreen_Club_Grant_" with the same endings as the
      /// Union_Grant trio, so only the prefix and the Club or Union segment separate the two sets.
      /// </summary>
      public const string popup_instantiate_fullscreen_Club_Grant_Credit = "Club/popup_instantiate_fullscreen_Club_Grant_Credit";
      public const string popup_instantiate_fullscreen_Club_Grant_SendOut = "Club/popup_instantiate_fullscreen_Club_Grant_SendOut";
      public const string popup_instantiate_fullscreen_Club_Grant_ClaimBack = "Club/popup_instantiate_fullscreen_Club_Grant_ClaimBack";

      public const string popup_instantiate_fullscreen_Club_Agent_Statistics = "Club/popup_instantiate_fullscreen_Club_Agent_Statistics";
      public const string popup_instantiate_fullscreen_Club_Downline_Player = "Club/popup_instantiate_fullscreen_Club_Downline_Player";

      /// <summary>
      /// Agent_Link and Agent_UnLink differ by the capitalised "UnLink". A lowercase "Unlink" would
      /// be a different string.
      /// </summary>
      public const string popup_instantiate_layer_Agent_Link = "Club/popup_instantiate_layer_Agent_Link";
      public const string popup_instantiate_layer_Agent_UnLink = "Club/popup_instantiate_layer_Agent_UnLink";
      public const string popup_instantiate_layer_Trace_Player = "Club/popup_instantiate_layer_Trace_Player";
      public const string popup_instantiate_layer_CandidateGame = "Club/popup_instantiate_layer_CandidateGame";
      public const string popup_instantiate_layer_SatelliteTarget = "Club/popup_instantiate_layer_SatelliteTarget";
   }


   #endregion

   #region SlotCasino
   /// <summary>
   /// Every value begins with "SlotCasino/". The two bottom keys write "Slotcasino" with a
   /// lowercase c, so a case-sensitive match on "SlotCasino" after the prefix misses them.
   /// </summary>
   public static class SlotCasinoPopups
   {
      public const string popup_instantiate_fullscreen_SlotCasino_Info_W = "SlotCasino/popup_instantiate_fullscreen_SlotCasino_Info_W";
      public const string popup_instantiate_fullscreen_SlotCasino_Redeem = "SlotCasino/popup_instantiate_fullscreen_SlotCasino_Redeem";
      public const string popup_instantiate_fullscreen_SlotCasino_RedeemConfirm = "SlotCasino/popup_instantiate_fullscreen_SlotCasino_RedeemConfirm";
      /// <summary>
      /// The Redeem stem has three keys: the bare one, RedeemConfirm with no underscore, and
      /// Redeem_complete with a lowercase c.
      /// </summary>
      public const string popup_instantiate_fullscreen_SlotCasino_Redeem_complete = "SlotCasino/popup_instantiate_fullscreen_SlotCasino_Redeem_complete";
      public const string popup_instantiate_fullscreen_SlotCasino_shop = "SlotCasino/popup_instantiate_fullscreen_SlotCasino_shop";
      public const string popup_instantiate_layer_SlotCasino_Offer = "SlotCasino/popup_instantiate_layer_SlotCasino_Offer";
      public const string popup_instantiate_layer_SlotCasino_Offer_completed = "SlotCasino/popup_instantiate_layer_SlotCasino_Offer_completed";
      public const string popup_instantiate_bottom_Slotcasino_completed = "SlotCasino/popup_instantiate_bottom_Slotcasino_completed";
      public const string popup_instantiate_bottom_Slotcasino_membership = "SlotCasino/popup_instantiate_bottom_Slotcasino_membership";
   }
   #endregion
}
