using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.MessageCenter.Client.Model;

namespace Obtato.MessageCenter.Client
{
  /// <summary>
  /// Counts unread messages that were not unread at the previous Update and picks one for the tray
  /// balloon.
  /// </summary>
  internal class NewArrival
  {
    /// <summary>バルーン表示対象</summary>
    private class BalloonInfo
    {
      public BalloonInfo(IEnumerable<DeliveryMessage> messages, IEnumerable<MyPageMessage> mypageMessages)
      {
        // A new my-page message takes precedence over all other messages.
        if (mypageMessages.Count() > 0)
        {
          var message = mypageMessages.FirstOrDefault();
          // マイページはProductIdが必ず0で案内表示、その他のProductIdはありえない
          Code = 0;
          Message = message.Message;
          Icon = System.Windows.Forms.ToolTipIcon.Warning;
        }
        else
        {
          // Important first, then lowest priority value, newest start date, message type order,
          // highest id, highest perid.
          var target = messages
          // 重要フラグ
            .OrderByDescending(s => s.importance ? 1 : 0)
          // 優先度
            .ThenBy(s => s.priority)
          // 配信開始年月日
            .ThenByDescending(s => s.delivery_start_date)
          // メッセージ種別順
            .ThenBy(s => s.obtato_message_type)
            .ThenByDescending(s => s.id)
            .ThenByDescending(s => s.perid)
            .FirstOrDefault();
          if (target == null)
          {
            Code = 0;
            Message = null;
            Icon = System.Windows.Forms.ToolTipIcon.None;
          }
          else
          {
            Code = target.product_id == null || target.product_id.Count() == 0 ? 0 : target.product_id.FirstOrDefault().Value;
            Icon = System.Windows.Forms.ToolTipIcon.Info;
            Message = target.heading;
          }
        }

      }
      public int Code { get; private set; }
      public string Message { get; private set; }
      public System.Windows.Forms.ToolTipIcon Icon { get; private set; }

    }

    /// <summary>
    /// 前回情報の入ったメンバ変数
    /// </summary>
    Nullable<int>[] previousIds = new Nullable<int>[0];
    string[] previousPersonalIds = new string[0];
    string[] mypagePreviousId = new string[0];

    public NewArrival()
    {
    }

    public void Update(IEnumerable<DeliveryMessage> messages, IEnumerable<MyPageMessage> mypageMessages)
    {
      // Delivery messages are tracked by id, Personal ones by perid, my-page messages by MessageId
      // without a read filter.
      var currentIds = messages
        .Where(r => r.read_flag == 0 && r.obtato_message_type == ObtatoMessageType.Delivery)
        .Select(m => m.id);

      var currentPersonalIds = messages
        .Where(r => r.read_flag == 0 && r.obtato_message_type == ObtatoMessageType.Personal)
        .Select(m => m.perid);

      var currendMyPageIds = mypageMessages.Select(m => m.MessageId);

      // The queries are deferred, so both inputs are enumerated several times and must yield the
      // same items each time.
      try
      {
        // 変更があったレコード
        var changes = new HashSet<Nullable<int>>(currentIds.Except(previousIds));
        var changedMessages = messages.Where(m => changes.Contains(m.id));
        var changedImportantMessages = changedMessages.Where(m => m.importance);
        var personalchanges = new HashSet<string>(currentPersonalIds.Except(previousPersonalIds));
        var personalchangedMessages = messages.Where(m => personalchanges.Contains(m.perid));
        var personalchangedImportantMessages = personalchangedMessages.Where(m => m.importance);
        var mypageChanges = new HashSet<string>(currendMyPageIds.Except(mypagePreviousId));
        var mypagechangedMessages = mypageMessages.Where(m => mypageChanges.Contains(m.MessageId));
        TotalInfoCount = changedMessages.Count() + personalchangedMessages.Count() + mypagechangedMessages.Count();
        // New my-page messages count toward both totals.
        ImportantInfoCount = changedImportantMessages.Count() + personalchangedImportantMessages.Count() + mypagechangedMessages.Count();

        // ここからバルーン表示情報計算---------------------------------
        var balloon = new BalloonInfo(changedMessages.Concat(personalchangedMessages), mypagechangedMessages);
        BalloonMessage = balloon.Message;
        BalloonProductCode = balloon.Code;
        Icon = balloon.Icon;
        // バルーン表示情報計算ここまで---------------------------------
      }
      finally
      {
        // IDリストを保存する
        previousIds = currentIds.ToArray();
        previousPersonalIds = currentPersonalIds.ToArray();
        mypagePreviousId = currendMyPageIds.ToArray();
      }

    }

    /// <summary>入力と重要の合計</summary>
    public int TotalInfoCount { get; private set; }

    /// <summary>重要だけの件数</summary>
    public int ImportantInfoCount { get; private set; }

    /// <summary>バルーン表示対象の連携サーバ製品コード</summary>
    public int BalloonProductCode { get; private set; }

    /// <summary>ランチャー起動時のバルーン表示文言</summary>
    public string BalloonMessage { get; private set; }

    public void Clear() {
      TotalInfoCount  = 0;
      ImportantInfoCount  = 0;
      BalloonProductCode = 0;
      BalloonMessage = null;
    }

    public global::System.Windows.Forms.ToolTipIcon Icon { get; private set; }
  }
}
