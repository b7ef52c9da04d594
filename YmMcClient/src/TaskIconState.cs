/*
 * Declares enumerations shared by the client: reasons for starting, the selected data tab, the
 * tray icon's base and notification states, and the kinds of data kept per client.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

namespace Obtato.MessageCenter.Client
{
    internal enum StartupReason
    {
        None,
        Service,
        Logon,
        Product,
        DataOpen,
        SupportService,
        Hidden,
        DataOpen_OLRenkei,
        DataOpen_Local,
        Popup,
        HelpMenu,
        InformationList,
        PopupDoNotShow,
        InformationListDoNotShow
    }

    public enum DataTabState
    {
        None,
        Message,
        Detail,
        Config,
    }

    /// <summary>
    /// タスクトレイのアイコン状態（通常）
    /// </summary>
    internal enum BaseTaskIconState
    {
        Normal,
        Offline,
    }

    /// <summary>
    /// タスクトレイのアイコン状態（通知有）
    /// </summary>
    internal enum NotifyTaskIconState
    {
        None,
        AllNewer,
        ImportantNewer,
    }

    /// <summary>
    /// 顧問先ごとのデータ種類
    /// </summary>
    public enum DataKind
    {
        /// <summary>
        /// Explicit values fix the numbers, so members can be reordered without changing them.
        /// </summary>
        KaikeiOL = 0,
        ObtatoDriveOwn = 10,
        ObtatoDriveCommon = 20,
    }
}
