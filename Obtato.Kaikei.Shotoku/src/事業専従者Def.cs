namespace Obtato.Kaikei.Shotoku
{
    using System.Collections.Generic;

    /// <summary>
    /// 事業専従者欄の定義（決算書・収支内訳書の専従者の続柄の選択肢）
    /// </summary>
    public static class 事業専従者Def
    {
        /// <summary>
        /// 続柄コンボボックスの選択肢。欄ごとに別のリストを返す（入力は自由記入もできる）。
        /// </summary>
        public static List<string> Get続柄ComboBoxItemSource()
        {
            return new List<string> { "妻", "夫", "長男", "長女", "次男", "次女", "子", "父", "母", "兄", "姉", "弟", "妹" };
        }
    }
}
