namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.NenchoMeisaiKojinView
{
    /// <summary>
    /// 年調明細 (個人) ビュー インターフェース
    /// </summary>
    public interface INenchoMeisaiKojinView
    {
        /// <summary>
        /// Implementations bind the statement data for display; no arguments are passed.
        /// </summary>
        void BindData();
    }
}
