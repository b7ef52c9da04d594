/*
 * Translates spouse-deduction declaration data between the managed container and the unmanaged
 * KihaishoKojoBizData struct, and wraps the get, save and calculate entry points. FillBizData
 * copies the year, the employee ID and the input fields into the struct, turning decimal amounts
 * into double. FillContainerData reads the struct back, rebuilding both the input and calc
 * sections and turning doubles into decimal. The two KUBUN converters map the native category
 * enums onto the container's set values, and any unlisted value becomes なし. Every public method
 * rethrows any exception as a SystemException that keeps the original as its inner exception.
 */
using System;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.MainUnit.BizAdapter
{
    /// <summary>
    /// 配偶者控除申告書データコンテナ変換
    /// </summary>
    public static partial class HaigushaKojoShinkokushoContainerAdapter
    {
        /// <summary>
        /// Ｉ98800 区分１変換
        /// </summary>
        /// <param name="kubun">変換元</param>
        /// <returns>変換後</returns>
        private static KihaishoKojoShinkokushoContainerData.KUBUN1 ConvertKubun1(KUBUN1 kubun)
        {
            // The six native values k20 to k70 map in order to set1 to set6, so k50 becomes set4;
            // any other value becomes なし.
            switch (kubun)
            {
                case KUBUN1.k20:
                    return KihaishoKojoShinkokushoContainerData.KUBUN1.set1;

                case KUBUN1.k30:
                    return KihaishoKojoShinkokushoContainerData.KUBUN1.set2;

                case KUBUN1.k40:
                    return KihaishoKojoShinkokushoContainerData.KUBUN1.set3;

                case KUBUN1.k50:
                    return KihaishoKojoShinkokushoContainerData.KUBUN1.set4;

                case KUBUN1.k60:
                    return KihaishoKojoShinkokushoContainerData.KUBUN1.set5;

                case KUBUN1.k70:
                    return KihaishoKojoShinkokushoContainerData.KUBUN1.set6;

                default:
                    return KihaishoKojoShinkokushoContainerData.KUBUN1.なし;
            }
        }

        /// <summary>
        /// Ｉ98800 区分２変換
        /// </summary>
        /// <param name="kubun">変換元</param>
        /// <returns>変換後</returns>
        private static KihaishoKojoShinkokushoContainerData.KUBUN2 ConvertKubun2(KUBUN2 kubun)
        {
            // The native values _0, _33, _38 and _48 map in order to set1 to set4, so _38 becomes
            // set3; anything else becomes なし.
            switch (kubun)
            {
                case KUBUN2._0:
                    return KihaishoKojoShinkokushoContainerData.KUBUN2.set1;

                case KUBUN2._33:
                    return KihaishoKojoShinkokushoContainerData.KUBUN2.set2;

                case KUBUN2._38:
                    return KihaishoKojoShinkokushoContainerData.KUBUN2.set3;

                case KUBUN2._48:
                    return KihaishoKojoShinkokushoContainerData.KUBUN2.set4;

                default:
                    return KihaishoKojoShinkokushoContainerData.KUBUN2.なし;
            }
        }

        /// <summary>
        /// ビジネスロジック変換用配偶者控除申告書データに変換
        /// </summary>
        /// <param name="container">変換元</param>
        /// <param name="bizData">変換後</param>
        private static unsafe void FillBizData(ref KihaishoKojoShinkokushoContainerData container, KihaishoKojoBizData* bizData)
        {
            // Only identifiers and input fields are written. The struct's output members (the _出力
            // incomes, totals, categories, flags and deduction amounts) are not touched here, and
            // FillContainerData is where they are read back.
            bizData->年 = (int)container.Year;
            bizData->各人情報_管理本体ID = (int)container.EmployeeID;

            bizData->Has配偶者 = container.input.Has配偶者;
            bizData->Is配偶者老人 = container.input.Is配偶者老人;
            bizData->配偶者控除を受けない = container.input.配偶者控除を受けない;

            // Amounts go from decimal to double, so values with more significant digits than a
            // double holds are rounded. The manual-entry flag is copied unchanged.
            bizData->あなたの所得_給与所得_収入 = (double)container.input.あなた_所得入力.給与所得_収入;
            bizData->あなたの所得_給与所得 = (double)container.input.あなた_所得入力.給与所得;
            bizData->あなたの所得_給与所得手入力区分 = container.input.あなた_所得入力.給与所得手入力区分;
            bizData->あなたの所得_その他所得 = (double)container.input.あなた_所得入力.その他所得;

            bizData->配偶者の所得_給与所得_収入 = (double)container.input.配偶者_所得入力.給与所得_収入;
            bizData->配偶者の所得_給与所得 = (double)container.input.配偶者_所得入力.給与所得;
            bizData->配偶者の所得_給与所得手入力区分 = container.input.配偶者_所得入力.給与所得手入力区分;
            bizData->配偶者の所得_その他所得 = (double)container.input.配偶者_所得入力.その他所得;
        }

        /// <summary>
        /// 配偶者控除申告書データコンテナに変換
        /// </summary>
        /// <param name="bizData">変換元</param>
        /// <param name="container">変換後</param>
        private static unsafe void FillContainerData(KihaishoKojoBizData* bizData, ref KihaishoKojoShinkokushoContainerData container)
        {
            container.Year = bizData->年;
            container.EmployeeID = bizData->各人情報_管理本体ID;

            // Fresh InputData and 所得入力 objects replace whatever the container held, so any input
            // field not copied from the struct ends up with its default value rather than its
            // previous one.
            container.input = new KihaishoKojoShinkokushoContainerData.InputData();
            container.input.あなた_所得入力 = new KihaishoKojoShinkokushoContainerData.InputData.所得入力();
            // The double-to-decimal casts throw OverflowException if the struct holds NaN,
            // infinity or a magnitude beyond the range of decimal.
            container.input.あなた_所得入力.給与所得_収入 = (decimal)bizData->あなたの所得_給与所得_収入;
            container.input.あなた_所得入力.給与所得 = (decimal)bizData->あなたの所得_給与所得;
            container.input.あなた_所得入力.給与所得手入力区分 = bizData->あなたの所得_給与所得手入力区分;
            container.input.あなた_所得入力.その他所得 = (decimal)bizData->あなたの所得_その他所得;

            container.input.配偶者_所得入力 = new KihaishoKojoShinkokushoContainerData.InputData.所得入力();
            container.input.配偶者_所得入力.給与所得_収入 = (decimal)bizData->配偶者の所得_給与所得_収入;
            container.input.配偶者_所得入力.給与所得 = (decimal)bizData->配偶者の所得_給与所得;
            container.input.配偶者_所得入力.給与所得手入力区分 = bizData->配偶者の所得_給与所得手入力区分;
            container.input.配偶者_所得入力.その他所得 = (decimal)bizData->配偶者の所得_その他所得;

            container.input.Has配偶者 = bizData->Has配偶者;
            container.input.Is配偶者老人 = bizData->Is配偶者老人;
            container.input.配偶者控除を受けない = bizData->配偶者控除を受けない;

            // calc is built entirely from the struct's output members: per-person salary and other
            // income from the _出力 fields, the two totals, both categories, the four eligibility
            // flags and the two deduction amounts.
            container.calc = new KihaishoKojoShinkokushoContainerData.CalcData();
            container.calc.あなたの所得 = new KihaishoKojoShinkokushoContainerData.CalcData.所得();
            container.calc.あなたの所得.給与所得 = (decimal)bizData->あなたの所得_給与所得_出力;
            container.calc.あなたの所得.その他所得 = (decimal)bizData->あなたの所得_その他所得_出力;

            container.calc.配偶者の所得 = new KihaishoKojoShinkokushoContainerData.CalcData.所得();
            container.calc.配偶者の所得.給与所得 = (decimal)bizData->配偶者の所得_給与所得_出力;
            container.calc.配偶者の所得.その他所得 = (decimal)bizData->配偶者の所得_その他所得_出力;

            container.calc.あなたの合計所得 = (decimal)bizData->あなたの合計所得;
            container.calc.配偶者の合計所得 = (decimal)bizData->配偶者の合計所得;

            // Native category values pass through ConvertKubun1 and ConvertKubun2, so an
            // unrecognised native value is stored as なし rather than causing an error.
            container.calc.区分1 = ConvertKubun1(bizData->区分1);
            container.calc.区分2 = ConvertKubun2(bizData->区分2);

            container.calc.Is同一生計配偶者 = bizData->Is同一生計配偶者;
            container.calc.Is配偶者控除 = bizData->Is配偶者控除;
            container.calc.Is配偶者特別控除 = bizData->Is配偶者特別控除;
            container.calc.Is源泉控除対象配偶者 = bizData->Is源泉控除対象配偶者;

            container.calc.配偶者控除額 = (decimal)bizData->配偶者控除額;
            container.calc.配偶者特別控除額 = (decimal)bizData->配偶者特別控除額;
        }

        /// <summary>
        /// 配偶者控除申告書データを取得
        /// </summary>
        public static KihaishoKojoShinkokushoContainerData GetContainerData(int year, int empId)
        {
            // Any exception from the read becomes a SystemException with the read message and the
            // original as its inner exception.
            try
            {
                return GetContainerDataInternal(year, empId);
            }
            catch (Exception e)
            {
                throw new SystemException("DBの読み込みに失敗", e);
            }
        }

        /// <summary>
        /// 配偶者控除申告書データを保存
        /// </summary>
        public static void SetContainerData(int year, ref KihaishoKojoShinkokushoContainerData container)
        {
            // container is passed by ref along with the year, so any assignment the save makes to
            // it reaches the caller; failures carry the write message.
            try
            {
                SetContainerDataInternal(year, ref container);
            }
            catch (Exception e)
            {
                throw new SystemException("DBの書き込みに失敗", e);
            }
        }

        /// <summary>
        /// 配偶者控除申告書データを計算
        /// </summary>
        public static KihaishoKojoShinkokushoContainerData CalcContainerData(ref KihaishoKojoShinkokushoContainerData container)
        {
            // Returns the inner result and also passes container by ref, so any assignment the
            // inner call makes to the argument reaches the caller as well. Failures carry a
            // calculation-specific message.
            try
            {
                return CalcContainerDataInternal(ref container);
            }
            catch (Exception e)
            {
                throw new SystemException("配偶者控除申告書の計算に失敗", e);
            }
        }
    }
}
