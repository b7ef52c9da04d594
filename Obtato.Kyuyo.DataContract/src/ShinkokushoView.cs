using System.Runtime.Serialization;
using System.ServiceModel;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// 開くビューの種類
    /// </summary>
    [DataContract]
    public enum NenchoViewKind
    {
        /// <summary>
        /// 年調ナビ
        /// </summary>
        [EnumMember]
        NenchoNavi,
        /// <summary>
        /// 年調ナビ_年度更新ナビ
        /// </summary>
        [EnumMember]
        NenchoNavi_NendoKoshin,
        /// <summary>
        /// 年調ナビ_一覧表示ビューのふせん確認一括タブ表示
        /// </summary>
        [EnumMember]
        NenchoNavi_ConfirmFusen,
        /// <summary>
        /// 退職ナビ
        /// </summary>
        [EnumMember]
        TaishokuNavi,
        /// <summary>
        /// 年調ナビ_年調準備ビュー
        /// </summary>
        [EnumMember]
        NenchoNavi_NenchoJunbi,
    }

    /// <summary>
    /// 開くビューの情報を表すクラス
    /// </summary>
    [DataContract]
    public class ShinkokushoView
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShinkokushoView()
        {
            // The defaults match a new view request: no particular employee (0), opening the
            // year-end navigator.
            EmployeeID = 0;
            ViewKind = NenchoViewKind.NenchoNavi;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="employeeId">従業員ID</param>
        /// <param name="viewKind">画面種別</param>
        public ShinkokushoView(long employeeId, NenchoViewKind viewKind)
        {
            // The viewKind value is stored without any check, so any enum value, even an undefined
            // one, passes through.
            EmployeeID = employeeId;
            ViewKind = viewKind;
        }

        /// <summary>
        /// 従業員ID
        /// </summary>
        [DataMember]
        public long EmployeeID { get; set; }

        /// <summary>
        /// 開画面画面種別
        /// <value>
        /// NenchoNavi:        年調ナビ
        /// NenchoNavi_NendoKoshin:    年調ナビ_年度更新ナビ
        /// NenchoNavi_ConfirmFusen:   年調ナビ_一覧表示ビューのふせん確認一括タブ表示
        /// TaishokuNavi:      退職ナビ
        /// NenchoNavi_NenchoJunbi:    年調ナビ_年調準備ビュー
        /// </value>
        /// </summary>
        [DataMember]
        public NenchoViewKind ViewKind { get; set; }

        /// <summary>
        /// 内容を文字列に変換する
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // NenchoNavi_NenchoJunbi has no branch of its own. It, and any undefined value, falls
            // through to "メイン画面".
            if (ViewKind == NenchoViewKind.NenchoNavi)
            {
                return "年調ナビ";
            }
            else if (ViewKind == NenchoViewKind.NenchoNavi_ConfirmFusen)
            {
                // For the sticky-note tab the text is a prompt to the user, not a screen name.
                return "ふせんを確認してください";
            }
            else if (ViewKind == NenchoViewKind.NenchoNavi_NendoKoshin)
            {
                return "年度更新ナビ";
            }
            else if (ViewKind == NenchoViewKind.TaishokuNavi)
            {
                return "退職ナビ";
            }
            return "メイン画面";
        }
    }
}
