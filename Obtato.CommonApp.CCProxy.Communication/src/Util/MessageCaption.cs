namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// メッセージボックスのタイトルです。各機能の開始時に、その機能の名前に変えます。
    /// </summary>
    public class MessageCaption
    {
        private static readonly MessageCaption singleton = new MessageCaption();

        public static MessageCaption Singleton
        {
            get { return singleton; }
        }

        private MessageCaption()
        {
            Caption = "コミュニケーションセンター";
        }

        public string Caption { get; set; }
    }
}
