namespace Obtato.Kaikei.Shotoku {
    using System;
    
    /// <summary>
    /// エラーページ
    /// </summary>
    [Flags]
    public enum ERR_PAGE : uint {
        /// <summary>
        /// 無
        /// </summary>
        NONE = 0x00000000,
        /// <summary>
        /// ページ1
        /// </summary>
        PAGE_1 = 0x00000001,
        /// <summary>
        /// ページ2
        /// </summary>
        PAGE_2 = 0x00000002,
        /// <summary>
        /// ページ3
        /// </summary>
        PAGE_3 = 0x00000004,
        /// <summary>
        /// ページ4
        /// </summary>
        PAGE_4 = 0x00000008,
        /// <summary>
        /// ページ4_1
        /// </summary>
        PAGE_4_1 = 0x00000010,
        /// <summary>
        /// ページ4_2
        /// </summary>
        PAGE_4_2 = 0x00000020,
        /// <summary>
        /// ページ5_1
        /// </summary>
        PAGE_5_1 = 0x00000040,
        /// <summary>
        /// ページ5_2
        /// </summary>
        PAGE_5_2 = 0x00000080,
    }
}
