/*
 * Declares one small wrapper class per enum (同居区分, 扶養親族該当内容区分, 配偶者扶養親族調整区分, 障害者区分, 住宅特個区分), each
 * deriving from a generic Tuple over that enum. It also holds a class of static display strings,
 * grouped by the section comments. ChoseiKubunConverter reads 調整あり from here both to produce the
 * marker and to recognise it when converting back. Changing that text therefore changes what the
 * converter accepts.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonninGaitouJikou
{
    /// <summary>
    /// 同居区分
    /// </summary>
    public class 同居区分Item : Tuple<同居区分>
    {

    }

    /// <summary>
    /// 扶養親族該当内容区分
    /// </summary>
    public class 扶養親族該当内容区分Item : Tuple<扶養親族該当内容区分>
    {

    }

    /// <summary>
    /// 配偶者扶養親族調整区分
    /// </summary>
    public class 調整区分Item : Tuple<配偶者扶養親族調整区分>
    {

    }

    /// <summary>
    /// 障害者区分
    /// </summary>
    public class 障害者区分Item : Tuple<障害者区分>
    {

    }

    /// <summary>
    /// 住宅特個区分
    /// </summary>
    public class 住宅特個Item : Tuple<住宅特個区分>
    {

    }

    /// <summary>
    /// リソースファイルが用意できないため、暫定でここで定義
    /// </summary>
    public class HonninGaitouJikouResource
    {
        //独身控除
        public static readonly string 死別 = "死別";
        public static readonly string 離婚 = "離婚";
        public static readonly string 生死不明 = "生死不明";
        public static readonly string 未帰還 = "未帰還";

        //障害者
        public static readonly string 一般 = "一般";
        public static readonly string 特別 = "特別";
        public static readonly string 指定なし = "指定なし";

        //同居区分
        public static readonly string 同居 = "同居";
        public static readonly string 別居 = "別居";

        //扶養内容
        public static readonly string 国外居住 = "国外居住";
        /// <summary>
        /// The displayed text is longer than the member name, so look items up by the member, not
        /// by the string.
        /// </summary>
        public static readonly string 国外居住年調 = "国外居住(年末調整済み)";
        public static readonly string 留学生 = "留学生";
        public static readonly string _38万円以上送金 = "38万円以上送金";

        //限定寡婦
        public static readonly string 寡婦控除 = "寡婦控除";

        //ひとり親
        public static readonly string ひとり親控除 = "ひとり親控除";

        //配偶者扶養親族調整
        public static readonly string 調整あり = "○";

        /// <summary>
        /// Holds the same marker text as 調整あり, so a plain string comparison cannot tell the two
        /// apart.
        /// </summary>
        public static readonly string 住宅特個あり = "○";
    }
}
