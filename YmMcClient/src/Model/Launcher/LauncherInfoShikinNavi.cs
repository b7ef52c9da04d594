namespace Obtato.MessageCenter.Client.Model.Launcher
{
    /// <summary>
    /// 資金ナビ向け起動情報
    /// </summary>
    internal class LauncherInfoShikinNavi : LauncherInfo
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public LauncherInfoShikinNavi() 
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
    }
}
