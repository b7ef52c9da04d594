/*
 * Defines the base type for message-center notices and one notice that carries text plus a link.
 * ImportantlyMessage exposes Message and CompleteUrl with protected setters, so only subclasses
 * can fill them. Tls12NavigationMessage fills both from resource strings in its constructor.
 */
namespace Obtato.MessageCenter.Client.Model
{
    using Obtato.MessageCenter.Client.Properties;
    using Obtato.CommonApp.CCProxy.Communication.Communicate;
    using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;

    /// <summary>
    /// メッセージ内容基底クラス
    /// </summary>
    public class ObtatoInformationModel
    {
        public ObtatoInformationModel()
        {
        }
    }

    /// <summary>
    /// 重要なメッセージ
    /// </summary>
    public class ImportantlyMessage : ObtatoInformationModel
    {
        public ImportantlyMessage() 
        {
        }

        public string Message { get; protected set; }
        public string CompleteUrl { get; protected set; }
    }

    /// <summary>
    /// TLS1.2対応お願いメッセージ
    /// </summary>
    public class Tls12NavigationMessage : ImportantlyMessage
    {
        public Tls12NavigationMessage()
        {
            // Both values come from the resource file, so the wording and the target URL follow
            // the resources, not the code.
            this.Message = Properties.Resources.G201_TLS12NavigationMessage;
            this.CompleteUrl = Properties.Resources.URL0024;
        }
    }
}
