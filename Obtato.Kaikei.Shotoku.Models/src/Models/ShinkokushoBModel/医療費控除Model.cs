/*
 * Copies the medical-expense dialog's G_医療費控除額 into 医療費控除_11 unless that field's edit flag is set,
 * and always returns NoError.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 医療費控除のモデルクラス
    /// </summary>
    public class 医療費控除Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(Obtato.Kaikei.Shotoku.Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            Data.申告書BIryouhi dialog = data.Iryouhi;
            if (data.Page1.差引金額.医療費控除_11_編集 == false)
            {
                data.Page1.差引金額.医療費控除_11 = dialog.G_医療費控除額;
            }
            return SumupResult.NoError;
        }

    }
}
