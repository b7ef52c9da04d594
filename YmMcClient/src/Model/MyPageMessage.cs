/*
 * Holds one My Page message in a form views can bind to. The id, text and link are copied once
 * from the communication-layer record and can't change afterward, because their setters are
 * private. The read flag raises PropertyChanged, so a bound child view refreshes when it changes.
 * CreateDummyData builds two fixed sample messages for testing and ignores its argument.
 */
namespace Obtato.MessageCenter.Client.Model
{
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// マイページメッセージモデル
    /// </summary>
    public class MyPageMessage : INotifyPropertyChanged
    {
        /// <summary>
        /// メッセージが既読か
        /// </summary>
        /// <remarks>
        /// 子画面に通常のBooleanをバインドした場合更遊新できないため<see cref="INotifyPropertyChanged"/>を実装した
        /// </remarks>
        private bool isMessageRead;
        
        /// <summary>
        /// 初期化を行います。
        /// </summary>
        public MyPageMessage()
        {
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="m">元データ</param>
        public MyPageMessage(Obtato.CommonApp.CCProxy.Communication.DataDef.MyPageMessage m)
        {
            // Only the id, the text and the URL are copied, so IsMessageRead starts as false and
            // must be set separately after construction.
            this.MessageId = m.MessageId;
            this.Message = m.Message;
            this.CompleteUrl = m.CompleteUrl;
        }

        /// <summary>
        /// PropertyChanged イベントです。
        /// </summary>
        /// <remarks>
        /// 子画面に通常のBooleanをバインドした場合更遊新できないため<see cref="INotifyPropertyChanged"/>を実装した
        /// </remarks>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// メッセージが既読か
        /// </summary>
        /// <remarks>
        /// <para>子画面に通常のBooleanをバインドした場合更遊新できないため<see cref="INotifyPropertyChanged"/>を実装した</para>
        /// </remarks>
        public bool IsMessageRead
        {
            set
            {
                // The notification fires on every set, even when the new value equals the old one,
                // so bound views refresh each time.
                this.isMessageRead = value;
                // The name string must match the property name exactly, or bindings on
                // IsMessageRead will not refresh.
                this.OnPropertyChanged("IsMessageRead");
            }

            get
            {
                return this.isMessageRead;
            }
        }

        /// <summary>
        /// メッセージID
        /// </summary>
        public string MessageId { get; private set; }

        /// <summary>
        /// メッセージ
        /// </summary>
        public string Message { get; private set; }
        
        /// <summary>
        /// 遷移先URL
        /// </summary>
        public string CompleteUrl { get; private set; }

        /// <summary>
        /// テストデータを作成します。
        /// </summary>
        /// <param name="svcIds">未使用</param>
        /// <returns>メッセージ一覧</returns>
        internal static IEnumerable<MyPageMessage> CreateDummyData(IEnumerable<string> svcIds)
        {
            // The collection is built and returned as an ObservableCollection behind the
            // IEnumerable type. The object initializers below can use the private setters because
            // they run inside the class.
            System.Collections.ObjectModel.ObservableCollection<MyPageMessage> objectCollection;
            objectCollection = new System.Collections.ObjectModel.ObservableCollection<MyPageMessage>();
            //*** テストデータ start ***

            MyPageMessage ic101 = new MyPageMessage()
            {
                MessageId = "10000",
                Message = "口座情報のご登録が完了していません。ご登録をお願いいたします",
                CompleteUrl = "http://www.sample-vendor.example"
            };
            objectCollection.Add(ic101);

            // The second sample has the same shape as the first and shares its link, so any
            // grouping or lookup by URL would treat them alike.
            MyPageMessage ic102 = new MyPageMessage()
            {
                MessageId = "10001",
                Message = "事業グループ名（会社・個人事業者名、ご住所、電話番号、FAX）が確認できておりません",
                CompleteUrl = "http://www.sample-vendor.example"
            };
            objectCollection.Add(ic102);

            //*** テストデータ end ***
            return objectCollection;
        }
        
        /// <summary>
        /// PropertyChanged イベントを実行します。
        /// </summary>
        /// <param name="propName">プロパティ名</param>
        private void OnPropertyChanged(string propName)
        {
            // With no subscriber attached, for example before any view has bound to this object,
            // the notification is skipped.
            if (this.PropertyChanged == null)
            {
                return;
            }

            this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propName));
        }
    }
}
