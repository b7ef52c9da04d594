namespace Obtato.Drive.Client.Model.Presentation
{
    /// <summary>
    /// アイコンキー
    /// </summary>
    public enum Iconkey
    {
        /// <summary>
        /// Only ObtatoDrive is fixed at 0; the later values follow in order, so inserting a member
        /// shifts them.
        /// </summary>
        ObtatoDrive = 0,
        Root,
        RootError,
        RootWarning,
        Folder,
        CommonRoot,
        CommonFolder,
        Recycle,
        Unknown
    }
}
