/*
 * Defines the data-contract types exchanged for year-end tax settlement, wage ledgers and shared
 * company master data. 年調精算情報Type, wrapped by AdjustTaxInfoContainerData, describes a settlement
 * run. AdjustTaxParamContainerData carries one 精算Param per employee plus a cash payment date, and
 * AdjustTaxResultContainerData reports a single outcome code. ChinginDaichoContainerData holds one
 * 従業員賃金台帳 per employee, each with salary and bonus entries and their detail rows, and the ToString
 * overrides chain down this nesting into a plain-text dump. CommonMasterContainerData gathers
 * company, account, department, pay-rule and closing-group data in nested contract classes.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Text;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// Plain settings bag with no constructor: strings start null, dates start at DateTime.MinValue
    /// and flags start false until a caller or the serializer fills them.
    /// </summary>
    [DataContract]
    public class 年調精算情報Type
    {
        [DataMember]
        public string 年調名称 { get; set; }

        [DataMember]
        public string 給与名称 { get; set; }
        
        [DataMember]
        public string 賞与名称 { get; set; }

        [DataMember]
        public Int64 年調処理年度 { get; set; }

        [DataMember]
        public AdjustmentType 処理方法 { get; set; }

        [DataMember]
        public DateTime 支払日 { get; set; }

        /// <summary>
        /// A bool member absent from an incoming message stays false, because the serializer leaves
        /// unsent members at their default.
        /// </summary>
        [DataMember]
        public bool 不足額の精算を年調明細書に出力 { get; set; }

        [DataMember]
        public DateTime 本年の最終の給与支給日 { get; set; }

        [DataMember]
        public DateTime 本年の最終の賞与支給日 { get; set; }

        [DataMember]
        public bool 本年に給与データがあるか { get; set; }

        [DataMember]
        public bool 本年に賞与データがあるか { get; set; }

        [DataMember]
        public bool 翌年度の給与があるか { get; set; }

        [DataMember]
        public bool 翌年度の賞与があるか { get; set; }

    }

    /// <summary>
    /// Has no constructor, so 年調精算情報 is null until it is assigned or deserialized.
    /// </summary>
    [DataContract]
    public class AdjustTaxInfoContainerData
    {
        [DataMember]
        public 年調精算情報Type 年調精算情報 { get; set; }
    }

    /// <summary>
    /// One employee's settlement request, keyed by 従業員ID.
    /// </summary>
    [DataContract]
    public class 精算Param
    {
        [DataMember]
        public Int64 従業員ID { get; set; }

        /// <summary>
        /// An instance whose 精算方法 is never set holds 給与精算, because that member is the enum's zero
        /// value.
        /// </summary>
        [DataMember]
        public 精算方法Type 精算方法 { get; set; }

        [DataMember]
        public bool 不足額を明細に転記しない { get; set; }

        /// <summary>
        /// Each member is marked EnumMember and travels by name, so renaming one changes what the
        /// other side must recognise.
        /// </summary>
        [DataContract]
        public enum 精算方法Type
        {
            [EnumMember]
            給与精算,
            [EnumMember]
            賞与精算,
            [EnumMember]
            現金精算,
        }
    }
    
    [DataContract]
    public class AdjustTaxParamContainerData
    {
        [DataMember]
        public List<精算Param> 精算対象従業員リスト { get; set; }

        /// <summary>
        /// Left unset, this stays DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime 現金精算支給日 { get; set; }

        /// <summary>
        /// Starting with an empty list lets callers Add employees at once; DataContractSerializer
        /// does not run this constructor when deserializing, so a message without the list member
        /// leaves it null.
        /// </summary>
        public AdjustTaxParamContainerData()
        {
            this.精算対象従業員リスト = new List<精算Param>();
        }
    }

    [DataContract]
    public class AdjustTaxResultContainerData
    {
        /// <summary>
        /// The container carries exactly one of these codes per result.
        /// </summary>
        [DataContract]
        public enum AdjustTaxResultType
        {
            [EnumMember]
            YEND_TRANSFER_SUCCEEDED,
            [EnumMember]
            YEND_TRANSFER_FAILED,
            [EnumMember]
            YEND_TRANSFER_NO_TARGET,
            [EnumMember]
            YEND_WINDOW_DISABLED,
        }

        /// <summary>
        /// A freshly created container reports YEND_TRANSFER_SUCCEEDED until this is set, since
        /// that member is the enum's zero value.
        /// </summary>
        [DataMember]
        public AdjustTaxResultType AdjustTaxResult { get; set; }

    }

    /// <summary>
    /// One salary payment row in an employee's wage ledger.
    /// </summary>
    [DataContract]
    public class 給与手当等支給
    {
        [DataMember]
        public bool Is支給対象 { get; set; }

        [DataMember]
        public DateTime 支給月日 { get; set; }

        [DataMember]
        public decimal 総支給金額 { get; set; }

        [DataMember]
        public decimal 社会保険料等の控除額 { get; set; }

        [DataMember]
        public decimal 社会保険料等控除後の給与等の金額 { get; set; }

        [DataMember]
        public decimal 扶養親族等の数 { get; set; }

        [DataMember]
        public decimal 算出税額 { get; set; }

        [DataMember]
        public decimal 差引徴収税額 { get; set; }

        [DataMember]
        public decimal 確定拠出年金の金額 { get; set; }

        [DataMember]
        public decimal R6減税前税額 { get; set; }

        [DataMember]
        public decimal R6定額減税額 { get; set; }

        [DataMember]
        public string 給与名 { get; set; }

        /// <summary>
        /// Emits one "name:value" line per property in declaration order, each ended by
        /// Environment.NewLine. Decimals and dates format under the current culture, so 総支給金額 =
        /// 250000m gives "総支給金額:250000". A null 給与名 gives "給与名:", because concatenating null yields
        /// an empty string.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendLine("Is支給対象:" + this.Is支給対象.ToString());
            sb.AppendLine("支給月日:" + this.支給月日.ToString());
            sb.AppendLine("総支給金額:" + this.総支給金額.ToString());
            sb.AppendLine("社会保険料等の控除額:" + this.社会保険料等の控除額.ToString());
            sb.AppendLine("社会保険料等控除後の給与等の金額:" + this.社会保険料等控除後の給与等の金額.ToString());
            sb.AppendLine("扶養親族等の数:" + this.扶養親族等の数.ToString());
            sb.AppendLine("算出税額:" + this.算出税額.ToString());
            sb.AppendLine("差引徴収税額:" + this.差引徴収税額.ToString());
            sb.AppendLine("確定拠出年金の金額:" + this.確定拠出年金の金額.ToString());
            sb.AppendLine("R6減税前税額:" + this.R6減税前税額.ToString());
            sb.AppendLine("R6定額減税額:" + this.R6定額減税額.ToString());
            sb.AppendLine("給与名:" + this.給与名);

            return sb.ToString();
         }
    }

    /// <summary>
    /// Bonus counterpart of 給与手当等支給: it adds 前月の社会保険料等控除後の給与等の金額 and 税率 and has no 確定拠出年金の金額.
    /// </summary>
    [DataContract]
    public class 賞与等
    {
        [DataMember]
        public bool Is支給対象 { get; set; }

        [DataMember]
        public DateTime 支給月日 { get; set; }

        [DataMember]
        public decimal 総支給金額 { get; set; }

        [DataMember]
        public decimal 社会保険料等の控除額 { get; set; }

        [DataMember]
        public decimal 社会保険料等控除後の給与等の金額 { get; set; }

        [DataMember]
        public decimal 前月の社会保険料等控除後の給与等の金額 { get; set; }

        [DataMember]
        public decimal 扶養親族等の数 { get; set; }

        [DataMember]
        public decimal 算出税額 { get; set; }

        [DataMember]
        public decimal 差引徴収税額 { get; set; }

        [DataMember]
        public decimal 税率 { get; set; }

        [DataMember]
        public decimal R6減税前税額 { get; set; }

        [DataMember]
        public decimal R6定額減税額 { get; set; }

        [DataMember]
        public string 賞与名 { get; set; }

        /// <summary>
        /// Same "name:value" layout as the salary row, including the 前月 and 税率 lines. Decimals keep
        /// their scale, so a 税率 of 4.084m prints as "税率:4.084".
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendLine("Is支給対象:" + this.Is支給対象.ToString());
            sb.AppendLine("支給月日:" + this.支給月日.ToString());
            sb.AppendLine("総支給金額:" + this.総支給金額.ToString());
            sb.AppendLine("社会保険料等の控除額:" + this.社会保険料等の控除額.ToString());
            sb.AppendLine("社会保険料等控除後の給与等の金額:" + this.社会保険料等控除後の給与等の金額.ToString());
            sb.AppendLine("前月の社会保険料等控除後の給与等の金額:" + this.前月の社会保険料等控除後の給与等の金額.ToString());
            sb.AppendLine("扶養親族等の数:" + this.扶養親族等の数.ToString());
            sb.AppendLine("算出税額:" + this.算出税額.ToString());
            sb.AppendLine("差引徴収税額:" + this.差引徴収税額.ToString());
            sb.AppendLine("税率:" + this.税率.ToString());
            sb.AppendLine("R6減税前税額:" + this.R6減税前税額.ToString());
            sb.AppendLine("R6定額減税額:" + this.R6定額減税額.ToString());
            sb.AppendLine("賞与名:" + this.賞与名);

            return sb.ToString();
        }
    }

    /// <summary>
    /// Itemised detail row shared by the salary and bonus detail lists; it has no ToString
    /// override, so ledger dumps never include it.
    /// </summary>
    [DataContract]
    public class 給与賞与等明細
    {
        [DataMember]
        public bool Is支給対象 { get; set; }

        [DataMember]
        public DateTime 支給月日 { get; set; }

        [DataMember]
        public decimal 基本給 { get; set; }

        [DataMember]
        public decimal 支給1 { get; set; }

        [DataMember]
        public decimal 支給2 { get; set; }

        [DataMember]
        public decimal 支給3 { get; set; }

        [DataMember]
        public decimal 支給4 { get; set; }

        [DataMember]
        public decimal 支給5 { get; set; }

        [DataMember]
        public decimal 課税対象額 { get; set; }

        [DataMember]
        public decimal 支給額計 { get; set; }

        [DataMember]
        public decimal 健康保険料 { get; set; }

        [DataMember]
        public decimal 社保料調整 { get; set; }

        [DataMember]
        public decimal 介護保険料 { get; set; }

        [DataMember]
        public decimal 厚生年金保険料 { get; set; }

        [DataMember]
        public decimal 厚生年金基金掛金 { get; set; }

        [DataMember]
        public decimal 雇用保険料 { get; set; }

        [DataMember]
        public decimal 社会保険料合計 { get; set; }

        [DataMember]
        public decimal 所得税 { get; set; }

        [DataMember]
        public decimal 住民税 { get; set; }

        [DataMember]
        public decimal 控除額計 { get; set; }

        [DataMember]
        public decimal 差引支給額 { get; set; }
    }

        [DataContract]
    public class 従業員賃金台帳
    {
        /// <summary>
        /// Writes the 従業員ID line, then every salary entry, then every bonus entry. Each entry's
        /// text already ends in a newline, so AppendLine leaves a blank line after each block. For
        /// example, two salary entries and one bonus give the ID line followed by three blocks,
        /// each trailed by an empty line. Both iterated lists must be non-null, and the two 明細
        /// lists are not printed.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendLine("従業員ID:" + this.従業員ID.ToString());
            foreach (var 給与手当等支給 in this.給与手当等支給リスト)
            {
                sb.AppendLine(給与手当等支給.ToString());
            }

            foreach (var 賞与 in this.賞与等リスト)
            {
                sb.AppendLine(賞与.ToString());
            }

            return sb.ToString();
        }
        
        [DataMember]
        public Int64 従業員ID { get; set; }

        [DataMember]
        public List<給与手当等支給> 給与手当等支給リスト { get; set; }

        [DataMember]
        public List<賞与等> 賞与等リスト { get; set; }

        [DataMember]
        public List<給与賞与等明細> 給与手当等支給明細リスト { get; set; }

        [DataMember]
        public List<給与賞与等明細> 賞与等明細リスト { get; set; }

        /// <summary>
        /// All four lists start empty for callers building a ledger. The serializer skips this
        /// constructor, so a list member missing from a message is left null.
        /// </summary>
        public 従業員賃金台帳()
        {
            this.給与手当等支給リスト = new List<給与手当等支給>();
            this.給与手当等支給明細リスト = new List<給与賞与等明細>();
            this.賞与等リスト = new List<賞与等>();
            this.賞与等明細リスト = new List<給与賞与等明細>();
        }
    }
    
    [DataContract]
    public class ChinginDaichoContainerData
    {
        /// <summary>
        /// Concatenates each employee's ledger text, adding one more blank line after each because
        /// every ledger's text already ends in a newline; an empty list yields an empty string.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            foreach (var 従業員賃金台帳 in 従業員賃金台帳リスト)
            {
                sb.AppendLine(従業員賃金台帳.ToString());
            }

            return sb.ToString();
        }

        [DataMember]
        public List<従業員賃金台帳> 従業員賃金台帳リスト { get; set; }

        /// <summary>
        /// Starts with an empty ledger list; deserialization does not run this, so an absent member
        /// leaves the list null.
        /// </summary>
        public ChinginDaichoContainerData()
        {
            this.従業員賃金台帳リスト = new List<従業員賃金台帳>();
        }
    }

    [DataContract]
    public class CommonMasterContainerData
    {
        /// <summary>
        /// Company profile: all strings except the two submission flags, which default to false
        /// when unset.
        /// </summary>
        [DataContract]
        public class CompanyInfoData
        {
            /// <summary>
            ///  社名
            /// </summary>
            [DataMember]
            public String 社名 { get; set; }

            /// <summary>
            ///  社名フリガナ
            /// </summary>
            [DataMember]
            public String 社名_フリガナ { get; set; }

            /// <summary>
            /// 郵便番号
            /// </summary>
            [DataMember]
            public String 郵便番号 { get; set; }

            /// <summary>
            /// 所在地
            /// </summary>
            [DataMember]
            public String 所在地 { get; set; }

            /// <summary>
            /// 電話番号
            /// </summary>
            [DataMember]
            public String 電話番号 { get; set; }	

            /// <summary>
            /// 税務署、区
            /// </summary>
            [DataMember]
            public String 税務署名 { get; set; }

            /// <summary>
            /// 税務署、区コード
            /// </summary>
            [DataMember]
            public String 税務署番号 { get; set; }

            /// <summary>
            /// 整理番号
            /// </summary>
            [DataMember]
            public String 整理番号 { get; set; }

            /// <summary>
            /// 事業種目
            /// </summary>
            [DataMember]
            public String 事業種目 { get; set; }

            /// <summary>
            /// 代表者氏名 フリガナ
            /// </summary>
            [DataMember]
            public String 代表者氏名_フリガナ { get; set; }

            /// <summary>
            /// 代表者氏名
            /// </summary>
            [DataMember]
            public String 代表者氏名 { get; set; }

            /// <summary>
            /// 代表者役職
            /// </summary>
            [DataMember]
            public String 代表者役職 { get; set; }

            /// <summary>
            /// 連絡者課
            /// </summary>
            [DataMember]
            public String 連絡者_課 { get; set; }

            /// <summary>
            /// 連絡者係
            /// </summary>
            [DataMember]
            public String 連絡者_係 { get; set; }

            /// <summary>
            /// 連絡者氏名
            /// </summary>
            [DataMember]
            public String 連絡者_氏名 { get; set; }

            /// <summary>
            /// 連絡者氏名 フリガナ
            /// </summary>
            [DataMember]
            public String 連絡者_フリガナ { get; set; }

            /// <summary>
            /// 税理士番号
            /// </summary>
            [DataMember]
            public String 税理士_税理士番号 { get; set; }

            /// <summary>
            /// 税理士氏名
            /// </summary>
            [DataMember]
            public String 税理士_氏名 { get; set; }

            /// <summary>
            /// 税理士電話番号
            /// </summary>
            [DataMember]
            public String 税理士_電話番号 { get; set; }

            /// <summary>
            /// 処理方法,本店等一括提出の有無
            /// </summary>
            [DataMember]
            public bool 本店等一括提出有無 { get; set; }

            /// <summary>
            /// 処理方法,翌年以降送付の要否
            /// </summary>
            [DataMember]
            public bool 翌年以降送付要否 { get; set; }
        }

        [DataContract]
        public class ResidentTaxBudgetAccount
        {
            /// <summary>
            /// 特別徴収納入金用預金口座
            /// </summary>
            [DataMember]
            public Int64 口座ID { get; set; }

            /// <summary>
            /// BudgetAccountInfoから検索した金融機関名所在地
            /// </summary>
            [DataMember]
            public string 金融機関所在地 { get; set; }
        }

        /// <summary>
        /// キー travels as a raw byte array, which DataContractSerializer writes as base64 text.
        /// </summary>
        [DataContract]
        public class CompanyMyNumberInfoType
        {
            [DataMember]
            public string 法人番号 { get; set; }

            [DataMember]
            public byte[] キー { get; set; }
        }

        /// <summary>
        /// Tree node: every child is itself a DepartmentInfoData with its own 子部門. The whole
        /// hierarchy is therefore reached from the single 部門 property by walking 子部門 recursively.
        /// 子部門 has no initializer and may be null on a leaf.
        /// </summary>
        [DataContract]
        public class DepartmentInfoData
        {
            /// <summary>
            /// 部門情報のキー
            /// </summary>
            [DataMember]
            public Int64 ID { get; set; }

            /// <summary>
            /// 階層
            /// </summary>
            [DataMember]
            public Int32 階層 { get; set; }

            /// <summary>
            ///  部門名称
            /// </summary>
            [DataMember]
            public String 部門名称 { get; set; }

            /// <summary>
            /// 子部門の部門情報のリスト
            /// </summary>
            [DataMember]
            public List<DepartmentInfoData> 子部門 { get; set; }
        }

        [DataContract]
        public class SalaryPaymentRule
        {
            /// <summary>
            /// Left unset, 集計範囲 holds 十二月から十一月, the enum's zero value.
            /// </summary>
            [DataContract]
            public enum 集計範囲区分
            {
                [EnumMember]
                十二月から十一月,
                [EnumMember]
                一月から十二月,
                [EnumMember]
                二月から一月,
            }

            [DataMember]
            public 集計範囲区分 集計範囲 { get; set; }

            [DataContract]
            public enum 日付の表示形式区分
            {
                [EnumMember]
                和暦,
                [EnumMember]
                西暦,
                // Values of the payroll main unit (part 062) that have no counterpart above.
                [EnumMember]
                標準型,
                [EnumMember]
                圧縮型,
            }
            [DataMember]
            public 日付の表示形式区分 日付の表示形式 { get; set; }

            /// <summary>
            /// The leading underscores are needed because a C# identifier cannot start with a
            /// digit; with EnumMember these underscored names are also the serialized values.
            /// </summary>
            [DataContract]
            public enum 時間の表示形式区分
            {
                [EnumMember]
                _10進法,
                [EnumMember]
                _60進法,
            }

            [DataMember]
            public 時間の表示形式区分 時間の表示形式 { get; set; }
        }

        /// <summary>
        /// One account entry; BudgetAccountInfoData.BudgetAccountList holds a list of these.
        /// </summary>
        [DataContract]
        public class BudgetAccount
        {
            /// <summary>
            ///  口座情報のキー
            /// </summary>
            [DataMember]
            public Int64 口座ID { get; set; }

            [DataMember]
            public Int64 金融機関ID { get; set; }

            [DataMember]
            public string 口座名 { get; set; }

            [DataMember]
            public string 金融機関名 { get; set; }

            [DataMember]
            public string 支店名 { get; set; }

        }

        /// <summary>
        /// The list has no initializer, so it is null until assigned or deserialized with the
        /// member present.
        /// </summary>
        [DataContract]
        public class BudgetAccountInfoData
        {
            [DataMember]
            public List<BudgetAccount> BudgetAccountList { get; set; }
        }

        /// <summary>
        /// Closing-group entry; 締切日, 支給日 and 給与名に使用する月 are held as plain Int64 numbers rather than
        /// dates.
        /// </summary>
        [DataContract]
        public class SimeGroup
        {
            [DataMember]
            public Int64 締切グループID { get; set; }

            [DataMember]
            public Int64 画面での並び順 { get; set; }

            [DataMember]
            public string 締切グループ名称 { get; set; }

            [DataMember]
            public Int64 締切日 { get; set; }

            [DataMember]
            public Int64 支給日 { get; set; }

            [DataMember]
            public Int64 給与名に使用する月 { get; set; }
        }

        /// <summary>
        /// As with the account list, SimeGroupList starts null.
        /// </summary>
        [DataContract]
        public class SimeGroupInfoData
        {
            [DataMember]
            public List<SimeGroup> SimeGroupList { get; set; }
        }


        /// <summary>
        /// Declared as long, which is the same type as the Int64 used for 年調処理年度.
        /// </summary>
        [DataMember]
        public long 処理中年調年度 { get; set; }

        /// <summary>
        /// This property and the other nested references are null until assigned, since the
        /// container defines no constructor.
        /// </summary>
        [DataMember]
        public CompanyInfoData CompanyInfo { get; set; }

        [DataMember]
        public ResidentTaxBudgetAccount ResidentTaxBudgetAccountInfo { get; set; }

        [DataMember]
        public CompanyMyNumberInfoType CompanyMyNumberInfo { get; set; }

        [DataMember]
        public DepartmentInfoData 部門 { get; set; }

        [DataMember]
        public SalaryPaymentRule 給与規定 { get; set; }

        [DataMember]
        public ProductKind 製品グレード { get; set; }

        [DataMember]
        public BudgetAccountInfoData BudgetAccountInfo { get; set; }

        [DataMember]
        public SimeGroupInfoData SimeGroupInfo { get; set; }
    }
}
