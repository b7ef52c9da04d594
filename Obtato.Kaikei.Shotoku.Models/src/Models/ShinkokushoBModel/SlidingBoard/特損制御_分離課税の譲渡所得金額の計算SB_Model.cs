/*
 * Decides how the long-term specific-loss fields on the separate transfer-income block are
 * handled. The input check is set when any of the three long-term rows has a negative pre-offset
 * difference. Otherwise the loss is cleared and the post-offset value is refilled from the
 * loss-offset statement. The second class fills every detail row and the block-level loss fields
 * through the dummy helpers and clears the flags.
 */
using System;

using System.ServiceModel;
using System.Collections.Concurrent;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.SlidingBoard
{
    /// <summary>
    /// 特損制御
    /// </summary>
    public class 特損制御_分離課税の譲渡所得金額の計算SB_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            分離課税の譲渡所得金額の計算 dst = ((申告書B)data).申告書B_スライディングボード.分離課税の譲渡所得金額の計算;

            分離課税の譲渡所得金額の計算_明細 長期所有0131 = dst.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.長期_一般分)];
            分離課税の譲渡所得金額の計算_明細 長期所有0132 = dst.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.長期_特定分)];
            分離課税の譲渡所得金額の計算_明細 長期所有0322 = dst.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.長期_軽課分)];

            //入力チェックを行う
            dst.長期譲渡所得の特定損失額_入力チェック = (長期所有0131.差引金額_区分通算前 < 0) || (長期所有0132.差引金額_区分通算前 < 0) || (長期所有0322.差引金額_区分通算前 < 0);
            // A null 差引金額_区分通算前 is not less than 0, so an empty row never sets the flag. For
            // example, rows of 100, null and -50 set it, and this block is skipped.
            if (!dst.長期譲渡所得の特定損失額_入力チェック)
            {
                dst.長期譲渡所得の特定損失額 = null;
                var tsusan = ((申告書B)data).損益の通算の計算書;
                // The edit check is reset together with the copy below. While the flag is off, the
                // post-offset value therefore follows 譲渡等通算後.長期_分離 on every run.
                dst.長期譲渡所得の特定損失額_グループ内通算後_編集チェック = false;
                //特損の制御について、差額チェックが外れたりすると消えてしまうため、この形になりました
                dst.長期譲渡所得の特定損失額_グループ内通算後 = tsusan.譲渡等.譲渡等通算後.長期_分離;
            }
            return SumupResult.NoError;
        }
    }

    [Serializable]
    public class 分離課税の譲渡所得金額の計算_DummyDBImage : DummyDataGenerator
    {
        public void Get申告書B(申告書B data)
        {
            分離課税の譲渡所得金額の計算 item = data.申告書B_スライディングボード.分離課税の譲渡所得金額の計算;
            for (int i = 0; i < item.明細_totalDigits; ++i)
            {
                分離課税の譲渡所得金額の計算_明細 p = item.明細[i];
                p.差引金額_区分通算後 = DummyMaxDecimal(9);
                p.差引金額_区分通算前 = DummyMaxDecimal(9);
                p.収入金額 = DummyMaxDecimal(9);
                p.所得の生ずるところ = DummyMaxFullString(40);
                p.所得金額_グループ内通算後 = DummyMaxDecimal(9);
                p.所得金額_グループ内通算前 = DummyMaxDecimal(9);
                p.特別控除額 = DummyMaxDecimal(9);
                p.必要経費 = DummyMaxDecimal(9);
                p.差引金額_区分通算後_編集チェック = false;
                p.所得金額_グループ内通算後_編集チェック = false;
            }
            item.長期譲渡所得の特定損失額 = DummyMaxDecimal(9);
            item.長期譲渡所得の特定損失額_グループ内通算後 = DummyMaxDecimal(9);
            item.長期譲渡所得の特定損失額_区分通算後 = DummyMaxDecimal(9);
            item.長期譲渡所得の特定損失額_入力チェック = false;
            item.内訳書から転記 = false;
        }
    }
}
