/*
 * Declares notice types that carry no data. Each class only derives from ObtatoInformationModel
 * and adds no members, so an instance says what it means through its runtime type alone. The types
 * cover a login check, unread messages, no installed product and a missing message, plus four
 * failure kinds: offline, timeout, network and unknown. Code that reacts to them can only tell
 * them apart by type, for example with an is check or a type switch.
 */
namespace Obtato.MessageCenter.Client.Model
{
    using Obtato.MessageCenter.Client.Properties;
    using Obtato.CommonApp.CCProxy.Communication.Communicate;
    using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;

    /// <summary>
    /// ログイン確認モデル
    /// </summary>
    public class LoginInformationModel : ObtatoInformationModel
    {
        public LoginInformationModel()
        {
        }
    }

    /// <summary>
    /// 未読メッセージモデル
    /// </summary>
    public class UnreadDataInformationModel : ObtatoInformationModel
    {
        public UnreadDataInformationModel()
        {
        }
    }

    /// <summary>
    /// 商品未インストールモデル
    /// </summary>
    public class NoProductInstalledInformationModel : ObtatoInformationModel
    {
        public NoProductInstalledInformationModel()
        {
        }
    }

    /// <summary>
    /// オフラインエラー通知情報
    /// </summary>
    public class OfflineErrorInformationModel : ObtatoInformationModel
    {
        /// <summary>
        /// The error notices from here on are just as empty as the ones above, so their
        /// constructors set no state and any error detail must travel some other way.
        /// </summary>
        public OfflineErrorInformationModel()
        {
        }
    }
    
    /// <summary>
    /// タイムアウトエラー通知情報
    /// </summary>
    public class TimeoutErrorInformationModel : ObtatoInformationModel
    {
        public TimeoutErrorInformationModel()
        {
        }
    }

    /// <summary>
    /// 通信失敗エラー通知情報
    /// </summary>
    public class NetworkErrorInformationModel : ObtatoInformationModel
    {
        public NetworkErrorInformationModel()
        {
        }
    }

    /// <summary>
    /// 原因不明エラー通知情報
    /// </summary>
    public class UnknownErrorInformationModel : ObtatoInformationModel
    {
        public UnknownErrorInformationModel()
        {
        }
    }

    /// <summary>
    /// メッセージ存在なし通知情報
    /// </summary>
    public class MessageNotExistInformationModel : ObtatoInformationModel
    {
        public MessageNotExistInformationModel()
        {
        }
    }

}
