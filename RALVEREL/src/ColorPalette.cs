#pragma warning disable 0649

/// <summary>
/// 定数クラス
/// </summary>
public static class ColorPalette
{
    #region Const
    /// <summary>
    /// 各スートの数.
    /// </summary>
    public const ushort SuitCount = 4;
    /// <summary>
    /// 各スートのナンバーの数.
    /// </summary>
    public const ushort NumberCount = 13;
    /// <summary>
    /// コミュニティカードの数.
    /// </summary>
    public const ushort CommunityCount = 5;
    /// <summary>
    /// カード裏を意味する文字.
    /// </summary>
    public const string Back = "B";

    /// <summary>
    /// カラー.
    /// </summary>
    public static class Colors
    {
        /// <summary>
        /// This is a static field, not a const. It is computed on first use of Colors, and any
        /// assignment to it changes the colour for every reader.
        /// </summary>
        public static UnityEngine.Color Grey = NumberFormatting.ParseHexColor("#646464", "#000000FF");
    }

    /// <summary>
    /// スートを示す定数.
    /// </summary>
    public static class Suits
    {
        /// <summary>スペード（S）.</summary>
        public const string Spade = "S";
        /// <summary>ダイア（D）.</summary>
        public const string Diamond = "D";
        /// <summary>ハート（H）.</summary>
        public const string Heart = "H";
        /// <summary>クローバー（C).</summary>
        public const string Clover = "C";
        /// <summary>なし （N）.</summary>
        public const string None = "N";
    }

    /// <summary>
    /// These are format strings for string.Format. For example, Format(FormatNormal, 1, 2, "H",
    /// "K") gives "T1_C2_HK" and Format(FormatSqueeze, "S", "T") gives "board_card_S_T". Ranks.Ten
    /// is "T", so every rank code is one character. Suits.None and Ranks.None are both "N", so a
    /// lone "N" cannot be told apart by value.
    /// </summary>
    public static class CardNames
    {
        /// <summary>
        /// カードのファイル名を作るためのフォーマット
        /// T{テーマ番号}_C{ナンバー}_{スート}{枚数}
        /// </summary>
        public const string FormatNormal = "T{0}_C{1}_{2}{3}";
        /// <summary>
        /// ハンド・ヒストリーのカードファイル名を作るためのフォーマット
        /// </summary>
        public const string FormatHandHistory = "T{0}_HH_{1}{2}";
        /// <summary>
        /// スクイーズで使用するカードリソース名フォーマット
        /// </summary>
        public const string FormatSqueeze = "board_card_{0}_{1}";
        /// <summary>
        /// テーマ1、裏面が1種類の場合はこれを返却
        /// </summary>
        public const string Back = "back";
        /// <summary>
        /// ハンドヒストリーで渡す裏面の種類
        /// </summary>
        public const string BackHandHistory = "HH_Back";
    }

    /// <summary>
    /// ナンバーを示す定数.
    /// </summary>
    public static class Ranks
    {
        /// <summary>A.</summary>
        public const string Ace = "A";
        /// <summary>2.</summary>
        public const string Two = "2";
        /// <summary>3.</summary>
        public const string Three = "3";
        /// <summary>4.</summary>
        public const string Four = "4";
        /// <summary>5.</summary>
        public const string Five = "5";
        /// <summary>6.</summary>
        public const string Six = "6";
        /// <summary>7.</summary>
        public const string Seven = "7";
        /// <summary>8.</summary>
        public const string Eight = "8";
        /// <summary>9.</summary>
        public const string Nine = "9";
        /// <summary>10.</summary>
        public const string Ten = "T";
        /// <summary>J.</summary>
        public const string Jack = "J";
        /// <summary>Q.</summary>
        public const string Queen = "Q";
        /// <summary>K.</summary>
        public const string King = "K";
        /// <summary>なし （N）.</summary>
        public const string None = "N";
    }
    #endregion
}
