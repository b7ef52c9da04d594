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

        // Names used by the income-tax models (part 068) for the page of a form that a notice links to.
        無し = NONE,
        第一表 = PAGE_1,
        第二表 = PAGE_2,
        第三表 = PAGE_3,
        第四表 = PAGE_4,
        第四表_1 = PAGE_4_1,
        第四表_2 = PAGE_4_2,
        第四表_2_3枚目 = PAGE_4_2,
        第五表_1 = PAGE_5_1,
        第五表_2 = PAGE_5_2,
        PAGE1 = PAGE_1,
        PAGE2 = PAGE_2,
        一頁目 = PAGE_1,
        二頁目 = PAGE_2,
        決算書1ページ = PAGE_1,
        決算書2ページ = PAGE_2,
        決算書3ページ = PAGE_3,
        決算書4ページ = PAGE_4,
        青色決算書_損益 = PAGE_1,
        青色決算書_内訳1 = PAGE_2,
        青色決算書_内訳2 = PAGE_3,
        青色決算書_資産負債及び専従者給与 = PAGE_4,
        収支内訳書_損益 = PAGE_1,
        収支内訳書_内訳1 = PAGE_1,
        収支内訳書_内訳2 = PAGE_2,
        marume = PAGE_3,
        flowhyou = PAGE_2,
        付表1 = PAGE_1,
        付表2 = PAGE_2,
        付表3 = PAGE_3,
        付表4 = PAGE_4,
        付表5 = PAGE_5_1,
        株式等1 = PAGE_1,
        SHOTOKU231 = PAGE_1,
        SHOTOKU232 = PAGE_2,
    }
}
