using System;

namespace Obtato.MessageCenter.Client
{
    /// <summary>
    /// 連携データの状態 (一覧の表示とボタンの出し分けに使います)
    /// </summary>
    public enum ObtatoDriveDataState
    {
        None,
        /// <summary>未連携</summary>
        NotRelated,
        /// <summary>連携済みで誰も使っていない</summary>
        Related,
        /// <summary>この PC で監査中</summary>
        Audit,
        /// <summary>他の利用者が監査中</summary>
        AuditByOther,
        /// <summary>自分が別の PC で監査中</summary>
        AuditByOtherClient,
        /// <summary>この PC で編集中</summary>
        Edited,
        /// <summary>他の利用者が編集中</summary>
        EditedByOther,
        /// <summary>自分が別の PC で編集中</summary>
        EditedByOtherClient,
        /// <summary>アップロード待ち</summary>
        Upload,
        /// <summary>使用中</summary>
        Used,
    }
}

namespace Obtato.MessageCenter.Client.Model
{
    /// <summary>
    /// 連携データ一覧の並び順
    /// </summary>
    public enum SortType
    {
        New = 1,
        Old = 2,
        FileName = 3,
        FileType = 4,
        FolderName = 5,
    }

    /// <summary>
    /// 投稿するコメント。前後の空白を除き、改行を揃えた本文を持ちます。
    /// 空のコメントと MaxLength を超えるコメントは投稿できません。
    /// </summary>
    public class FormedMessage
    {
        /// <summary>コメントの最大文字数</summary>
        public const int MaxLength = 1000;

        private readonly string text;

        public FormedMessage(string input)
        {
            this.text = input == null
                ? string.Empty
                : input.Replace("\r\n", "\n").Replace("\r", "\n").Trim().Replace("\n", Environment.NewLine);
        }

        /// <summary>投稿できるか</summary>
        public bool CanPostMessage()
        {
            return this.text.Length > 0 && this.text.Length <= MaxLength;
        }

        public static explicit operator string(FormedMessage message)
        {
            return message == null ? null : message.text;
        }

        public override string ToString()
        {
            return this.text;
        }
    }
}
