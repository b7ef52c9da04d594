namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// 【システム属性】の各フラグ値。他プログラムでも参照しているので変更不可。
    /// </summary>
    public struct システム属性フラグ
    {
        /// <summary>
        /// Bit flags meant to be OR-ed into one short. Other programs read these values, so never
        /// renumber them. For example, NotDelete|MustUse is 0x0005.
        /// </summary>
        public const short ITEM_ATTR_NotDelete = 0x0001;
        public const short ITEM_ATTR_Inside = 0x0002;
        public const short ITEM_ATTR_MustUse = 0x0004;
        public const short ITEM_ATTR_FixedExp = 0x0008;
        public const short ITEM_ATTR_FixdUserAttr = 0x0010;
        public const short ITEM_ATTR_ForExtra = 0x0020;
        public const short ITEM_ATTR_ForCutDate = 0x0040;
        public const short ITEM_ATTR_ForCutTime = 0x0080;
        /// <summary>
        /// 0x0100 is 256, the highest bit used here. A short still has room up to 0x4000 for new
        /// flags.
        /// </summary>
        public const short ITEM_ATTR_SyahoJikanKoumoku = 0x0100;
    }

    /// <summary>
    /// 【ユーザー属性】の各フラグ値。
    /// </summary>
    public struct ユーザー属性フラグ
    {
        /// <summary>
        /// 月締め
        /// </summary>
        public const short ITEM_USER_UseMonthly = 0x0001;
        /// <summary>
        /// 日締、月締
        /// </summary>
        public const short ITEM_USER_UseDailyAndMonthly = 0x0002;
        /// <summary>
        /// 日締
        /// </summary>
        public const short ITEM_USER_UseDaily = 0x0004;
        /// <summary>
        /// 自動入力を使用（時間）
        /// </summary>
        public const short ITEM_USER_UseHour = 0x0008;
        /// <summary>
        /// 日別控除に使用
        /// </summary>
        public const short ITEM_USER_ForByTheDay = 0x0010;
        /// <summary>
        /// 不就労控除に使用
        /// </summary>
        public const short ITEM_USER_ForSuspend = 0x0020;
        /// <summary>
        /// 総支給集計にマイナスで反映
        /// </summary>
        public const short ITEM_USER_MinusSumup = 0x0040;
        /// <summary>
        /// 自動入力を使用（固定金額）
        /// </summary>
        public const short ITEM_USER_UseCustom = 0x0080;
        /// <summary>
        /// 端数処理：切り上げ
        /// </summary>
        public const short ITEM_USER_RoundUp = 0x0100;
        /// <summary>
        /// 端数処理：切り捨て
        /// </summary>
        public const short ITEM_USER_RoundDown = 0x0200;
        /// <summary>
        /// 端数処理：四捨五入
        /// </summary>
        public const short ITEM_USER_RoundOff = 0x0400;
    }
}
