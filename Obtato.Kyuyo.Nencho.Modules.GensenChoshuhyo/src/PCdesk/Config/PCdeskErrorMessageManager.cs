/*
 * Collects error messages in insertion order and hands out severity-filtered views of them.
 * FatalItems and CautionItems run QueryMessage on every access, so they reflect messages added
 * since the last read and return a new list each time.
 */
using System.Collections.Generic;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config
{
    public class PCdeskErrorMessageManager
    {
        /// <summary>
        /// PCdeskエラーメッセージのリスト
        /// </summary>
        public List<PCdeskErrorMessage> PcdeskErrorMessageList { get; private set; }

        /// <summary>
        /// PCdeskエラーメッセージ管理クラスのコンストラクタ
        /// </summary>
        public PCdeskErrorMessageManager()
        {
            PcdeskErrorMessageList = new List<PCdeskErrorMessage>();
        }

        /// <summary>
        /// PCdeskエラーメッセージを追加する
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        public void AddErrorMessage(PCdeskErrorMessage message)
        {
            PcdeskErrorMessageList.Add(message);
        }

        /// <summary>
        /// エラーメッセージをすべて削除する
        /// </summary>
        public void DeleteAllErrorMessage()
        {
            PcdeskErrorMessageList.Clear();
        }

        /// <summary>
        /// エラータイプによって、エラーメッセージを返す。
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private List<PCdeskErrorMessage> QueryMessage(PCdeskErrorType type)
        {
            // List.FindAll copies the matches into a new list in stored order, so changing the
            // returned list does not touch PcdeskErrorMessageList; a message with any other
            // severity value appears in neither property.
            List<PCdeskErrorMessage> messages = PcdeskErrorMessageList.FindAll((i) => i.PCdeskErrorType == type);
            if (messages == null)
            {
                return new List<PCdeskErrorMessage>();
            }

            return messages;
        }

        /// <summary>
        /// 致命的なエラー
        /// </summary>
        public List<PCdeskErrorMessage> FatalItems { get { return QueryMessage(PCdeskErrorType.Fatal); } }

        /// <summary>
        /// 軽度な警告
        /// </summary>
        public List<PCdeskErrorMessage> CautionItems { get { return QueryMessage(PCdeskErrorType.Caution); } }
    }
}
