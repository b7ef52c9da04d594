namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile
{
    /// <summary>
    /// 源泉徴収票種類
    /// </summary>
    public enum GensenChoshuhyoType
    {
        /// <summary>
        /// 光ディスク・磁気テープ
        /// </summary>
        HilariDisk,
        /// <summary>
        /// e-Tax
        /// </summary>
        ETax,
    }

    /// <summary>
    /// 給与支払報告書種類
    /// </summary>
    public enum KyuyoShiharaiHokokushoType
    {
        /// <summary>
        /// 光ディスク・磁気テープ
        /// </summary>
        HikariDisk,
        /// <summary>
        /// eLTAX
        /// </summary>
        ELTAX,
    }

    /// <summary>
    /// 文字種
    /// </summary>
    public enum CharType
    {
        /// <summary>
        /// 半角
        /// </summary>
        Hankaku,
        /// <summary>
        /// 全角
        /// </summary>
        Zenkaku,
        /// <summary>
        /// 数字
        /// </summary>
        Number,
        /// <summary>
        /// 半角カタカナ
        /// </summary>
        HankakuKana,
    }

    /// <summary>
    /// レングス
    /// </summary>
    public enum LengthType
    {
        /// <summary>
        /// 固定長
        /// </summary>
        FixedLength,
        /// <summary>
        /// 可変長
        /// </summary>
        VariableLength,
    }

    /// <summary>
    /// データ種別
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// テキスト
        /// </summary>
        Text,
        /// <summary>
        /// 住所
        /// </summary>
        Address,
        /// <summary>
        /// 数値
        /// </summary>
        Number,
        /// <summary>
        /// 左詰め又は右詰め
        /// </summary>
        Code,
    }
}
