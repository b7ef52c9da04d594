/*
 * Maps a settlement type to its display text. The three settlement kinds keep their own names, なし
 * shows as "未精算", and any other value throws an Exception, so callers must pass only these four
 * values.
 */
using System;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;


namespace Obtato.Kyuyo.Nencho.BizService.Util
{
    /// <summary>
    /// 精算区分(DataContract.AdjustmentType)を文言(string)に変換するコンバータ
    /// </summary>
    public class SeisanStatusConverter
    {
        /// <summary>
        /// コンバート
        /// </summary>
        /// <param name="type">精算区分(DataContract.AdjustmentType)</param>
        /// <returns>文言(string)</returns>
        public static string Convert(AdjustmentType type)
        {
            switch (type)
            {
                case AdjustmentType.給与精算:
                    return "給与精算";

                case AdjustmentType.現金精算:
                    return "現金精算";

                case AdjustmentType.賞与精算:
                    return "賞与精算";

                case AdjustmentType.なし:
                    return "未精算";

                default:
                    throw new Exception("定義されていない精算方法");
            }
        }
    }
}
