/*
 * Fills the three temporary amounts (19, 33, 37) on the first page of sheet four. They come from
 * that page's own lower-row difference amounts when 帳票選択.第四表 is set, and otherwise from the
 * sliding board's pre-offset transfer amounts and its one-time income.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public static class ShinkokuDataExtention
    {
        public static void SetupTemporary(this 申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            申告書BShinkoku4Page1 page1 = data.Shinkoku4Page1;

            // The temporaries are reset before either branch runs, so nothing from an earlier call
            // survives.
            page1.ResetTemporary();

            if (kessanData.帳票選択.第四表)
            {
                page1.Temporary_19 = page1.B_譲渡_短期_総合_C差引金額下段;

                page1.Temporary_33 = page1.B_譲渡_長期_総合_C差引金額下段;

                page1.Temporary_37 = page1.B_一時_C差引金額;
                return;
            }

            // Only reached when 第四表 is not selected. The short- and long-term values are read from
            // the amounts before offsetting (通算前).
            申告書B_スライディングボード sliding = data.申告書B_スライディングボード;

            page1.Temporary_19 = sliding.譲渡所得.短期.差引金額_通算前;

            page1.Temporary_33 = sliding.譲渡所得.長期.差引金額_通算前;

            page1.Temporary_37 = sliding.一時所得.差引金額;
        }
    }
}
