/*
 * Fixed launcher entry with no local product. It passes a ProductInfoItem with id 0, the Online
 * generation and empty strings, and both paths read as empty.
 */
namespace Obtato.MessageCenter.Client.Model.Launcher
{
    internal class LauncherInfoShikinNavi : LauncherInfo
    {

        public LauncherInfoShikinNavi()
            : base(new ProductInfoItem(0,
                                        ObtatoGeneration.Online,
                                        string.Empty,
                                        string.Empty,
                                        string.Empty,
                                        null))
        {
        }



        public override string ProductPath
        {
            get { return string.Empty; }
            // The setter discards its value, so the path always reads as an empty string.
            protected set { }
        }

        public override string ManualPath
        {
            get { return string.Empty; }
            protected set { }
        }
    }
}
