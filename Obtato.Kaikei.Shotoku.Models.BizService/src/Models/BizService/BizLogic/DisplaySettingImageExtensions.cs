using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using 表示設定_DBImage = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel.申告書Bデータベース_Model.表示設定_DBImage;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// 表示設定のDBイメージを会計データに合わせる
    /// </summary>
    internal static class DisplaySettingImageExtensions
    {
        /// <summary>
        /// 保存されていない表示設定: the accounting period comes from the accounting data, for the
        /// current year.
        /// </summary>
        public static void SetDefault(this 表示設定_DBImage display, IKsbShinkokushoAdapter ksbAdapter, IJigyoshoSetteiAdapter jigyoshoAdapter)
        {
            display.会計期間_自 = jigyoshoAdapter.BOP;
            display.会計期間_至 = jigyoshoAdapter.EOP;
            display.保存年度ID = ksbAdapter.GetCurrentNendoId();
        }

        /// <summary>
        /// Settings saved for another year take this year's accounting period; the submission date
        /// is not carried over.
        /// </summary>
        public static void Convert(this 表示設定_DBImage display, IKsbShinkokushoAdapter ksbAdapter, IJigyoshoSetteiAdapter jigyoshoAdapter)
        {
            if (display.保存年度ID != ksbAdapter.GetCurrentNendoId())
            {
                display.SetDefault(ksbAdapter, jigyoshoAdapter);
                display.提出年月日 = null;
            }
        }
    }
}
