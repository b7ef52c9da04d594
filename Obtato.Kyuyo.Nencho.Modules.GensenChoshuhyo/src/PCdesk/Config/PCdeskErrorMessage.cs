/*
 * Describes one validation finding for one employee and builds its message text in steps. The
 * constructor fixes severity, error code and employee. SetMessageHeader then starts Message with
 * the input-field number and, optionally, its name, and one of the Set_ methods appends the text
 * for a code. Each setter returns the same object so calls chain; for example, SetMessageHeader(3,
 * "氏名").Set_E002_Message("X") leaves "No.3、「氏名」が未入力です。「X」を確認してください。". ToString joins employee
 * code, name, hyphenated code and Message into one line.
 */
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config
{
    public class PCdeskErrorMessage
    {
        /// <summary>
        /// PCdeskのエラータイプ
        /// </summary>
        private readonly PCdeskValidationErrorCode _errorCode;

        /// <summary>
        /// PCdeskのエラーメッセージの重要度
        /// </summary>
        public PCdeskErrorType PCdeskErrorType { get; private set; }

        /// <summary>
        /// PCdeskのエラーメッセージコードstring
        /// </summary>
        /// <returns>PCdeskのエラーメッセージコードstring</returns>
        public string GetPCdeskValidationErrorCodeStr()
        {
            //  enum では「-」を定義できないため
            return _errorCode.ToString().Replace("_", "-");
        }

        /// <summary>
        /// PCdeskのエラーメッセージコード
        /// </summary>
        public PCdeskErrorMessage.PCdeskValidationErrorCode ErrorCode { get; private set; }

        /// <summary>
        /// 従業員コード（ハイフンなし）
        /// </summary>
        public string EmployeeCode { get; private set; }

        /// <summary>
        /// 氏名
        /// </summary>
        public string EmployeeName { get; private set; }

        /// <summary>
        /// エラーメッセージの本体
        /// </summary>
        public string Message { get; private set; }



        /// <summary>
        /// PCdeskのエラーメッセージ
        /// </summary>
        /// <param name="pcdeskErrorType">PCdeskのエラーメッセージの重要度</param>
        /// <param name="errorCode">PCdeskエラーメッセージコード</param>
        /// <param name="employeeId">従業員コード（ハイフンなし）</param>
        /// <param name="employeeName">従業員名</param>
        public PCdeskErrorMessage(PCdeskErrorType pcdeskErrorType, PCdeskErrorMessage.PCdeskValidationErrorCode errorCode, string employeeId, string employeeName)
        {
            this.PCdeskErrorType = pcdeskErrorType;
            // The code is stored twice, in _errorCode for the hyphenated string and in ErrorCode
            // for callers; both always hold the same value.
            this._errorCode = errorCode;
            this.ErrorCode = errorCode;
            this.EmployeeCode = employeeId;
            this.EmployeeName = employeeName;
        }

        /// <summary>
        /// エラーメッセージのヘッダをセットする
        /// </summary>
        /// <param name="contentNo">入力欄ナンバー</param>
        /// <param name="contentName">入力欄名称</param>
        public PCdeskErrorMessage SetMessageHeader(int contentNo, string contentName)
        {
            // A null or empty name becomes empty, so SetMessageHeader(5, null) yields "No.5、「」".
            if(string.IsNullOrEmpty(contentName))
            {
                contentName = string.Empty;
            }
            Message = string.Empty;
            // This is an assignment, not an append: the header replaces anything already in
            // Message, so it must come before the Set_ call or the appended text is lost.
            Message = string.Format("No.{0}、「{1}」", contentNo.ToString(), contentName);

            return this;
        }

        /// <summary>
        /// エラーメッセージのヘッダをセットする
        /// </summary>
        /// <param name="contentNo">入力欄ナンバー</param>
        public PCdeskErrorMessage SetMessageHeader(int contentNo)
        {
            Message = string.Empty;
            // Replaces Message just as the named overload does, for fields with no name to quote;
            // 7 gives "No.7、".
            Message = string.Format("No.{0}、", contentNo.ToString());

            return this;
        }

        /// <summary>
        /// PCdeskエラーメッセージエラーコードE002をセットする
        /// </summary>
        /// <param name="inputPlace">入力箇所</param>
        public PCdeskErrorMessage Set_E002_Message(string inputPlace)
        {
            // Every Set_ method appends with +=; if no header was set, Message is still null and
            // C# concatenation treats it as empty, so the text then starts without a field number.
            Message += string.Format("が未入力です。「{0}」を確認してください。", inputPlace); ;

            return this;
        }

        /// <summary>
        /// PCdeskエラーメッセージエラーコードC003-02をセットする
        /// </summary>
        public PCdeskErrorMessage Set_C003_02_Message()
        {
            Message += "の文字数が出力可能な上限を超えているため、添付ファイルに出力しました。";

            return this;
        }

        /// <summary>
        /// PCdeskエラーメッセージエラーコードE003-03をセットする
        /// </summary>
        /// <param name="charType">文字タイプ</param>
        public PCdeskErrorMessage Set_E003_03_Messsage(CharType charType)
        {
            // The wording for charType comes from PCdeskCheckManager.GetCharTypeNameAssumption,
            // while the C003-03-01 setter below uses GetCharTypeNameAfterParse instead.
            Message += string.Format("は「{0}」で入力してください。", PCdeskCheckManager.GetCharTypeNameAssumption(charType));

            return this;
        }

        /// <summary>
        /// PCdeskエラーメッセージエラーコードE003-01をセットする
        /// </summary>
        /// <param name="invalidStrs">文字列</param>
        public PCdeskErrorMessage Set_E003_01_Message(List<string> invalidStrs)
        {
            // A null or empty list leaves Message untouched, so no half-sentence about unusable
            // characters is added.
            if (invalidStrs == null || invalidStrs.Count == 0)
            {
                return this;
            }

            Message += "で使用不可能な文字「";
            for (int i = 0; i < invalidStrs.Count; i++)
            {
                // Items are joined with "、" and no separator follows the last, so ["★", "@"] gives
                // "で使用不可能な文字「★、@」が使用されています。".
                Message += invalidStrs[i] + (i < invalidStrs.Count - 1 ? "、" : string.Empty);
            }
            Message += "」が使用されています。";

            return this;
        }

        /// <summary>
        /// PCdeskエラーメッセージエラーコードE004をセットする
        /// </summary>
        /// <param name="checkPoint">チェック対象</param>
        /// <param name="dependantName">チェック基準</param>
        public PCdeskErrorMessage Set_E004_Message(string checkPoint, string dependantName)
        {
            // The format arguments are swapped against parameter order: dependantName fills {1} in
            // square brackets and checkPoint fills both {0} slots; E005 to E007 follow the same
            // pattern.
            Message += string.Format("[{1}]の「{0}」が未設定です。「{0}」を選択してください。", checkPoint, dependantName);

            return this;
        }

        /// <summary>
        /// PCdeskエラーメッセージエラーコードE005をセットする
        /// </summary>
        /// <param name="checkPoint">チェック対象</param>
        /// <param name="dependantName">チェック基準</param>
        public PCdeskErrorMessage Set_E005_Message(string checkPoint, string dependantName)
        {
            Message += string.Format("[{1}]の生年月日と「{0}」に矛盾があります。生年月日と「{0}」を確認してください。", checkPoint, dependantName);

            return this;
        }

        /// <summary>
        /// PCdeskエラーメッセージエラーコードE006をセットする
        /// </summary>
        /// <param name="checkPoint">チェック対象</param>
        /// <param name="dependantName">チェック基準</param>
        public PCdeskErrorMessage Set_E006_Message(string checkPoint, string dependantName)
        {
            Message += string.Format("[{1}]の生年月日と「{0}」を確認してください。年齢が30歳未満又は70歳以上である場合は「{0}」に［30歳未満又は70歳以上］を選択してください。", checkPoint, dependantName);

            return this;
        }

        /// <summary>
        /// PCdeskエラーメッセージエラーコードE007をセットする
        /// </summary>
        /// <param name="checkPoint">チェック対象</param>
        /// <param name="dependantName">チェック基準</param>
        public PCdeskErrorMessage Set_E007_Message(string checkPoint, string dependantName)
        {
            Message += string.Format("[{1}]の障害者設定と「{0}」に矛盾があります。障害者設定と「{0}」を確認してください。", checkPoint, dependantName);

            return this;
        }

        /// <summary>
        /// PCdeskエラーメッセージエラーコードC003-03-01をセットする
        /// </summary>
        /// <param name="charType">文字タイプ</param>
        public PCdeskErrorMessage Set_C003_03_01_Messsage(CharType charType)
        {
            // Unlike E003-03, which asks for input in a given type, this setter and C003-03-02
            // report a change already made, using the type name from GetCharTypeNameAfterParse.
            Message += string.Format("は「{0}」に自動で変換されました。", PCdeskCheckManager.GetCharTypeNameAfterParse(charType));

            return this;
        }

        /// <summary>
        /// PCdeskエラーメッセージエラーコードC003-03-02をセットする
        /// </summary>
        public PCdeskErrorMessage Set_C003_03_02_Messsage()
        {
            Message += "の制御文字が自動で削除されました。";

            return this;
        }

        /// <summary>
        /// エラーメッセージの文字列表現を返す
        /// </summary>
        /// <returns>従業員コード、氏名、エラーコード、メッセージ</returns>
        public override string ToString()
        {
            // Example output: "従業員コード：0012,氏名：A,C003-02,No.4、…", with the hyphenated code from
            // GetPCdeskValidationErrorCodeStr.
            return string.Format("従業員コード：{0},氏名：{1},{2},{3}", EmployeeCode, EmployeeName, GetPCdeskValidationErrorCodeStr(), Message);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// PCdeskのエラーコード（メッセージ受け側に対する）
        /// </summary>
        public enum PCdeskValidationErrorCode
        {
            /// <summary>
            /// Each member has a like-named Set_ method above, but nothing links the two: the
            /// caller must keep the code passed to the constructor matching the Set_ method it
            /// calls.
            /// </summary>
            E002,

            /// <summary>
            /// 文字数制約X回XX月
            /// </summary>
            C003_02,

            /// <summary>
            /// 文字タイプが全角であること
            /// </summary>
            E003_03,

            /// <summary>
            /// 使用不可能な文字チェック
            /// </summary>
            E003_01,

            /// <summary>
            /// マスタに存在必須の値必須チェックを行う項目
            /// </summary>
            E004,

            /// <summary>
            /// 生年月日と特定記録事項に矛盾がある場合、エラー
            /// </summary>
            E005,

            /// <summary>
            /// 生年月日と年齢条件に矛盾がある場合、エラー
            /// </summary>
            E006,

            /// <summary>
            /// 障害者設定と特定記録に矛盾がある場合、エラー
            /// </summary>
            E007,

            /// <summary>
            /// 自動変換：文字タイプ
            /// </summary>
            C003_03_01,

            /// <summary>
            /// 自動変換：文字タイプを数字と想定している箇所にスペースが含まれている場合該当するスペースを削除
            /// </summary>
            C003_03_02,
        }
    }
}
