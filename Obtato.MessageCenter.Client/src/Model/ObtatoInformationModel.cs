/*
 * Notification types for the message center: a base class with no members and one subclass per
 * situation (login, unread data, no product, offline, timeout, network error, unknown error,
 * missing message). None of these types carries any data, so an instance conveys its situation
 * only through its runtime type.
 */
namespace Obtato.MessageCenter.Client.Model
{
    /// <summary>
    /// Base type with no members. Code receiving one of these can tell the kinds apart only by
    /// testing which subclass it is.
    /// </summary>
    public class ObtatoInformationModel
    {
        public ObtatoInformationModel()
        {

        }

    }


    /// <summary>
    /// ログインに関する通知情報
    /// </summary>
    public class LoginInformationModel : ObtatoInformationModel
    {
        public LoginInformationModel() 
        {

        }

    }

    /// <summary>
    /// 未読のデータメッセージがあることを示す通知情報
    /// </summary>
    public class UnreadDataInformationModel : ObtatoInformationModel
    {
        public UnreadDataInformationModel()
        {

        }

    }

    /// <summary>
    /// 弥生製品のライセンスを持っていない情報
    /// </summary>
    public class NoProductInstalledInformationModel : ObtatoInformationModel
    {
        public NoProductInstalledInformationModel()
        {

        }

    }

    /// <summary>
    /// オフラインになったことを示す情報
    /// </summary>
    public class OfflineErrorInformationModel : ObtatoInformationModel
    {
        public OfflineErrorInformationModel()
        {

        }

    }

    /// <summary>
    /// タイムアウトエラーの情報
    /// </summary>
    public class TimeoutErrorInformationModel : ObtatoInformationModel
    {
        public TimeoutErrorInformationModel()
        {

        }

    }

    /// <summary>
    /// ネットワークエラーの情報
    /// </summary>
    public class NetworkErrorInformationModel : ObtatoInformationModel
    {
        public NetworkErrorInformationModel()
        {

        }

    }

    /// <summary>
    /// 原因不明エラーの情報
    /// </summary>
    public class UnknownErrorInformationModel : ObtatoInformationModel
    {
        public UnknownErrorInformationModel()
        {

        }

    }


    /// <summary>
    /// メッセージ消失の情報
    /// </summary>
    public class MessageNotExistInformationModel : ObtatoInformationModel
    {
        public MessageNotExistInformationModel()
        {

        }

    }

}
