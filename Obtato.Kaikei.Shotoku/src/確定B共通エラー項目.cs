namespace Obtato.Kaikei.Shotoku {
    using System;
    
    /// <summary>
    /// 確定B共通エラー項目
    /// </summary>
    [Flags]
    public enum 確定B共通エラー項目 : uint {
        /// <summary>
        /// エラーなし
        /// </summary>
        エラーなし = 0x0000,
        /// <summary>
        /// 前期以前の仕分
        /// </summary>
        前期以前の仕分 = 0x0001,
        /// <summary>
        /// 今期の仕分承認
        /// </summary>
        今期の仕分承認 = 0x0002,
        /// <summary>
        /// 複合科目
        /// </summary>
        複合科目 = 0x0004,
        /// <summary>
        /// 未確定勘定
        /// </summary>
        未確定勘定 = 0x0008,
        /// <summary>
        /// 科目残高バランス
        /// </summary>
        科目残高バランス = 0x0010,
        /// <summary>
        /// 貸借バランス
        /// </summary>
        貸借バランス = 0x0020,
        /// <summary>
        /// 科目区分
        /// </summary>
        科目区分 = 0x0040,
        /// <summary>
        /// 普通償却費
        /// </summary>
        普通償却費 = 0x0080,
        /// <summary>
        /// 利用制限仕訳
        /// </summary>
        利用制限仕訳 = 0x0100,
    }
}
