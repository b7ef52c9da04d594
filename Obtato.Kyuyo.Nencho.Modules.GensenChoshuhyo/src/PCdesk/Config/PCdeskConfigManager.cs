namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config
{
    /// <summary>
    /// 年調PCdesk設定管理クラス
    /// </summary>
    public class PCdeskConfigManager
    {

        /// <summary>
        /// PCdeskのダイアログについての設定
        /// </summary>
        public PCdeskDialogConfig PCdeskDialogConfig;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PCdeskConfigManager()
        {
            // Creating the dialog config here means PCdeskDialogConfig is never null right after
            // construction.
            PCdeskDialogConfig = new PCdeskDialogConfig();
        }
    }
}
