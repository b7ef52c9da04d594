using Obtato.Kyuyo.DataContract;
using Nencho.Ver2017.Obtato.Kyuyo.ServiceContract;

namespace Nencho.Ver2017.Obtato.Kyuyo.BizService
{
    /// <summary>
    /// NullNenchoService
    /// 年調はこんなアーキテクチャではないので、INenchoServiceを実装しておく
    /// </summary>
    public class NullNenchoService : INenchoService
    {
        /// <summary>
        /// 給与データと一緒にに年調の管理を更新開始した事を通知
        /// </summary>
        /// <param name="updateKind">更新種類</param>
        /// <returns>外部年調への連絡は無し</returns>
        public void NotifyOfPayrollDataChanging(UpdateKind updateKind)
        {
        }
	
        /// <summary>
        /// 給与データと一緒にに年調の管理を終了した事を通知
        /// </summary>
        /// <returns>外部年調への連絡は無し</returns>
        public void NotifyOfPayrollDataClosing()
        {
        }
	
        /// <summary>
        /// 給与から画面遷移する
        /// </summary>
        /// <param name="empID">キーになる社員ID（データアクセス用）</param>
        /// <param name="viewKind">指定したい画面種類を指示する　　0:所得税法等１～５以外の給与画面  1:所得税法マスター画面</param>
        /// <returns>年調への連絡は無し</returns>
        public void OpenSpecificView(
            long empID
            , NenchoViewKind viewKind
        )
        {
        }
        /// <summary>
        /// 年調の起動とシステム付箋強制表示を行うように設定する
        /// </summary>
        /// <param name="isShowSystemFusenWarning">True:この後の起動からは 
        /// 年調の起動とシステム付箋強制表示を行う</param>
        /// <returns>年調への設定</returns>
        public void SetShowSystemFusenWarning(bool isShowSystemFusenWarning)
        {
        }

        /// <summary>
        /// 年末調整のナビゲーション画面が起動しているか確認する
        /// </summary>
        /// <returns>年末調整が起動していればtrue</returns>
        public bool IsNaviFrameLoaded()
        {
            // This always returns false, so callers see the navigation screen as not open. That
            // stays consistent with OpenSpecificView and the notify methods, which have empty
            // bodies and so never open a screen or record any state. Any caller logic that depends
            // on the screen being loaded always takes the not-loaded branch here, and the result
            // is the same on every call.
            return false;
        }
    }
}
