/*
 * Collects the values for one operation log: a start and end time plus a Content record of flags,
 * click counters, an enquete value and a stay time. Callers reach one shared object through
 * Instance, so separate parts of the program can fill in the same record before it is written out.
 * Flags are kept as 0 or 1 ints instead of bools.
 */
using System;

namespace Obtato.UserRegistration.Suggestion.OpeLog
{
    public class LogOutputContents
    {

        /// <summary>
        /// Stays null until Instance is first read.
        /// </summary>
        private static LogOutputContents instance;

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public Content Item { get; set; }

        public LogOutputContents()
        {
            // Item starts as a Content with every counter and flag at 0 and StayTime empty.
            this.Item = new Content();
        }

        /// <summary>
        /// Creates the object on first read and returns that same object afterwards. The public
        /// constructor can still make other instances, which do not share this state.
        /// </summary>
        public static LogOutputContents Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LogOutputContents();
                }
                return instance;
            }
        }

        /// <summary>
        /// 連携画面を表示するかをチェックしログ出力
        /// </summary>
        /// <param name="suggestObtatoID">類似弥生ID</param>
        public void IsDispSuggestView(string suggestObtatoID)
        {
            //ログに出力する連携画面を表示しているかのフラグチェック
            if (suggestObtatoID != string.Empty)
            {
                // Any ID other than exactly string.Empty sets 1, including null, because null is
                // not equal to string.Empty.
                this.Item.HasTargetObtatoID = 1;// true
            }
            else
            {
                // Only an empty string reaches this branch.
                this.Item.HasTargetObtatoID = 0; // false
            }

        }

        /// <summary>
        /// OpeLogHelperに渡す項目
        /// </summary>
        public class Content
        {
            //運用ログ分析基盤に合わせて0と1にして渡す
            
            public int IsSuccessLogin { get; set; }
            public int IsSaveLoginStatus { get; set; }
            public int HasTargetObtatoID { get; set; }
            public int IsOMV { get; set; }

            /// <summary>
            /// Click counters that callers increase as the user clicks; each starts at 0.
            /// </summary>
            public int ClinkCount_TargetObtatoID { get; set; }
            public int ClinkCount_OtherObtatoID { get; set; }
            public int ClinkCount_RegisterObtatoID { get; set; }
            public int ClinkCount_Login_TargetObtatoID { get; set; }
            public int ClinkCount_Login_OtherObtatoID { get; set; }
            public int ClinkCount_RegisterButton { get; set; }
            public int ClinkCount_Link_Unify { get; set; }
            public int ClinkCount_Link_Forgot_1Page { get; set; }
            public int ClinkCount_Link_Forgot_2Page_TargetObtatoID { get; set; }
            public int ClinkCount_Link_Forgot_2Page_OtherObtatoID { get; set; }
            public int ClinkCount_Continue { get; set; }

            public int Enquete { get; set; }

            /// <summary>
            /// Held as text rather than a number, and empty until set.
            /// </summary>
            public string StayTime { get; set; }

            /// <summary>
            /// Sets every int to 0, the same value an int field would hold anyway, so a new Content
            /// reads as no flags set and no clicks.
            /// </summary>
            public Content()
            {
                this.IsSuccessLogin = 0;//false
                this.IsSaveLoginStatus = 0;//false
                this.HasTargetObtatoID = 0;//false
                this.IsOMV = 0;//false

                this.ClinkCount_TargetObtatoID = 0;
                this.ClinkCount_OtherObtatoID = 0;
                this.ClinkCount_RegisterObtatoID = 0;
                this.ClinkCount_Login_TargetObtatoID = 0;
                this.ClinkCount_Login_OtherObtatoID = 0;
                this.ClinkCount_RegisterButton = 0;
                this.ClinkCount_Link_Unify = 0;
                this.ClinkCount_Link_Forgot_1Page = 0;
                this.ClinkCount_Link_Forgot_2Page_TargetObtatoID = 0;
                this.ClinkCount_Link_Forgot_2Page_OtherObtatoID = 0;
                this.ClinkCount_Continue = 0;

                this.Enquete = 0;//false
                this.StayTime = string.Empty;
            }

        }
    }
}
