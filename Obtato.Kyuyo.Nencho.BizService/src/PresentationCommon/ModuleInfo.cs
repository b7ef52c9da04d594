namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    /// <summary>
    /// USER弥生給与共通に関する情報を提供する定数クラスです
    /// </summary>
    public static class ModuleInfo
    {
        #region 定数
        /// <summary>
        /// 対応年調年度
        /// </summary>
        public static long 対応年調年度 { get { return (2023); } }

        #endregion
    }
}
