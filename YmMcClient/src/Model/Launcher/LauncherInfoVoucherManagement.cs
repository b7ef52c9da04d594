namespace Obtato.MessageCenter.Client.Model.Launcher
{
    /// <summary>
    /// 証憑管理向け起動情報
    /// </summary>
    internal class LauncherInfoVoucherManagement : LauncherInfo
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public LauncherInfoVoucherManagement() 
            :base(new ProductInfoItem(0, ObtatoGeneration.Online, string.Empty, string.Empty, string.Empty, null))
        {}

        /// <summary>
        /// 製品パス
        /// </summary>
        public override string ProductPath
        {
            // There is no local program or manual. Both paths are always empty and any assignment
            // is ignored. The base item uses product id 0 and empty names.
            get { return string.Empty; }
            protected set { /* DO NOTHING */ }
        }

        /// <summary>
        /// マニュアルパス
        /// </summary>
        public override string ManualPath
        {
            get { return string.Empty; }
            protected set { /* DO NOTHING */ }
        }

        /// <summary>
        /// ライセンスコード
        /// </summary>
        public static string LicenceCode
        {
            // A fixed value shared by all instances. The setter ignores any assignment.
            get { return "1000000092"; }
            protected set { /* DO NOTHING */ }
        }
    }
}
