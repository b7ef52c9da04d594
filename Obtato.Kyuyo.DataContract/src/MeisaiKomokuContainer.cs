/*
 * Describes pay-slip items. A container holds a list of 明細項目, each with IDs, display order, names,
 * three enum classifications and two attribute sets. SysAttrType and UserAttrType pack their
 * boolean flags into one long, RawData, held in their shared base AttrTypeBase. Each flag property
 * reads its bit with a mask and writes it through SwitchFlag, which changes only that bit.
 * ToString renders an item as text, one member per line.
 */
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class AttrTypeBase
    {
        /// <summary>
        /// Every flag of a derived type lives here, and the bool properties are views over it with
        /// no storage of their own. Bits that have no named property survive as they are.
        /// </summary>
        [DataMember]
        public long RawData { get; set; }

        /// <summary>
        /// Sets the bits of flag when isOn and clears them otherwise, leaving all other bits alone;
        /// with RawData 0x5, SwitchFlag(0x4, false) gives 0x1 and SwitchFlag(0x2, true) gives 0x7.
        /// </summary>
        protected void SwitchFlag(long flag, bool isOn)
        {
            if (isOn)
            {
                this.RawData |= flag;
            }
            else
            {
                // ~flag has every bit set except those of flag, so the AND clears just them.
                this.RawData &= ~flag;
            }
        }
    }
    /// <summary>
    /// The masks run from 0x1 to 0x100, using nine low bits; a new flag needs an unused bit such as
    /// 0x200, because a reused mask would make two properties share one bit.
    /// </summary>
    [DataContract]
    public class SysAttrType : AttrTypeBase
    {
        [DataMember]
        public bool 削除不可 {
            // Each getter tests its mask with > 0, which works for these single low bits. The bool
            // is also a data member, so a payload carries both RawData and the flags, and when the
            // two agree, setting them back in any order yields the same RawData.
            get { return (this.RawData & 0x1) > 0; }
            set { this.SwitchFlag(0x1, value);}
        }
        [DataMember]
        public bool 内部項目 {
            get { return (this.RawData & 0x2) > 0; }
            set { this.SwitchFlag(0x2, value);}
        }
        [DataMember]
        public bool 必須使用 {
            get { return (this.RawData & 0x4) > 0; }
            set { this.SwitchFlag(0x4, value);}
        }
        [DataMember]
        public bool 計算式不変 {
            get { return (this.RawData & 0x8) > 0; }
            set { this.SwitchFlag(0x8, value);}
        }
        [DataMember]
        public bool USER属性不変 {
            get { return (this.RawData & 0x10) > 0; }
            set { this.SwitchFlag(0x10, value);}
        }
        [DataMember]
        public bool 割増基礎単価_代休差額単価対象 { //勤務種別：法定外1、法定2
            get { return (this.RawData & 0x20) > 0; }
            set { this.SwitchFlag(0x20, value);}
        }
        [DataMember]
        public bool 欠勤基礎単価対象 { //勤務種別：無欠勤
            get { return (this.RawData & 0x40) > 0; }
            set { this.SwitchFlag(0x40, value); }
        }
        [DataMember]
        public bool 遅早基礎単価対象 { //勤務種別：無遅早
            get { return (this.RawData & 0x80) > 0; }
            set { this.SwitchFlag(0x80, value); }
        }

        /// <summary>
        /// 2024年10月社保改定で改正がある項目
        /// 残業手当基礎単価計算方式
        /// </summary>
        [DataMember]
        public bool 社保改定の計算に使用する時間項目 { //勤務種別：(残業2、残業3、深夜、法定2、法定外1)
            get { return (this.RawData & 0x100) > 0; }
            set { this.SwitchFlag(0x100, value); }
        }
    }
    /// <summary>
    /// These masks, 0x1 to 0x400 (eleven bits), overlap SysAttrType's, so a RawData value has
    /// meaning only together with its type.
    /// </summary>
    [DataContract]
    public class UserAttrType : AttrTypeBase
    {
        [DataMember]
        public bool 月給で使用 {
            // An item used for both 月給 and 時給 has RawData 0x9, bits 0x1 and 0x8.
            get { return (this.RawData & 0x1) > 0; }
            set {this.SwitchFlag(0x1, value);}
        }
        [DataMember]
        public bool 日月給で使用 {
            get { return (this.RawData & 0x2) > 0; }
            set { this.SwitchFlag(0x2, value);}
        }
        [DataMember]
        public bool 日給で使用 {
            get { return (this.RawData & 0x4) > 0; }
            set { this.SwitchFlag(0x4, value); }
        }
        [DataMember]
        public bool 時給で使用 {
            get { return (this.RawData & 0x8) > 0; }
            set {this.SwitchFlag(0x8, value);}
        }
        [DataMember]
        public bool 日割計算対象 {
            get { return (this.RawData & 0x10) > 0; }
            set { this.SwitchFlag(0x10, value); }
        }
        [DataMember]
        public bool 休職時対象 {
            get { return (this.RawData & 0x20) > 0; }
            set { this.SwitchFlag(0x20, value);}
        }
        [DataMember]
        public bool 減算項目 {
            get { return (this.RawData & 0x40) > 0; }
            set { this.SwitchFlag(0x40, value); }
        }
        [DataMember]
        public bool カスタム計算式使用 {
            get { return (this.RawData & 0x80) > 0; }
            set { this.SwitchFlag(0x80, value); }
        }
        /// <summary>
        /// The three rounding flags, 0x100, 0x200 and 0x400, are set independently; RawData 0x300
        /// reads as both 一円未満切り上げ and 一円未満切り捨て, so the code does not keep only one of them on.
        /// </summary>
        [DataMember]
        public bool 一円未満切り上げ {
            get { return (this.RawData & 0x100) > 0; }
            set { this.SwitchFlag(0x100, value); }
        }
        [DataMember]
        public bool 一円未満切り捨て {
            get { return (this.RawData & 0x200) > 0; }
            set { this.SwitchFlag(0x200, value); }
        }
        [DataMember]
        public bool 一円未満四捨五入 {
            get { return (this.RawData & 0x400) > 0; }
            set { this.SwitchFlag(0x400, value); }
        }
    }

    [DataContract]
    public class MeisaiKomokuContainerData
    {
        [DataMember]
        public List<明細項目> 明細項目リスト { get; set; }

        /// <summary>
        /// Only the list is created here; each 明細項目 added later keeps its attribute sets null until
        /// someone assigns them.
        /// </summary>
        public MeisaiKomokuContainerData()
        {
            this.明細項目リスト = new List<明細項目>();
        }
    }

    [DataContract]
    public class 明細項目
    {
        [DataMember]
        public long 明細項目ID { set; get; }
        [DataMember]
        public long 画面表示順 { set; get; }
        [DataMember]
        public string システム名称 { set; get; }
        [DataMember]
        public string 名称 { set; get; }
        /// <summary>
        /// 支給区分 and 項目グループ default to 設定しない and 項目値区分 defaults to 金額項目, since each is its enum's
        /// zero.
        /// </summary>
        [DataMember]
        public PayKind 支給区分 { set; get; }
        [DataMember]
        public PayItemKind 項目グループ { set; get; }
        [DataMember]
        public PayItemValType 項目値区分 { set; get; }
        /// <summary>
        /// These attributes may be null, because no constructor creates them. ToString shows an
        /// empty value for a null one.
        /// </summary>
        [DataMember]
        public SysAttrType システム属性 { set; get; }
        [DataMember]
        public UserAttrType ユーザー属性 { set; get; }
        /// <summary>
        /// Each AppendLine adds a line break, so the result ends with one. Enums print by name
        /// through concatenation, and a null システム名称 or 名称 prints as empty because concatenating
        /// null yields an empty string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("明細項目ID=" + this.明細項目ID.ToString());
            sb.AppendLine("画面表示順=" + this.画面表示順.ToString());
            sb.AppendLine(", システム名称=" + this.システム名称);
            sb.AppendLine(", 名称=" + this.名称);
            sb.AppendLine(", 項目グループ=" + this.項目グループ);
            sb.AppendLine(", 項目値区分=" + this.項目値区分);
            sb.AppendLine(", 支給区分=" + this.支給区分.ToString());
            // Attribute sets print as the raw number rather than flag names, e.g. RawData 0x9
            // prints as 9.
            sb.AppendLine(", システム属性=" + (this.システム属性 == null ? "" : this.システム属性.RawData.ToString()));
            sb.AppendLine(", ユーザー属性=" + (this.ユーザー属性 == null ? "" : this.ユーザー属性.RawData.ToString()));
            return sb.ToString();
        }


        /// <summary>
        /// Err follows 差引合計 = 5 without a number of its own, so it is 6, and Normal through Sum are
        /// 7 to 11.
        /// </summary>
        [DataContract]
        public enum PayItemKind
        {
            [EnumMember]
            設定しない = 0, //0は未設定があった場合に検知されるように
            [EnumMember]
            勤怠 = 1,
            [EnumMember]
            支給 = 2,
            [EnumMember]
            控除 = 3,
            [EnumMember]
            その他 = 4,
            [EnumMember]
            差引合計 = 5,
            // Values of the payroll main unit (part 062) that have no counterpart above.
            [EnumMember]
            Err,
            [EnumMember]
            Normal,
            [EnumMember]
            Line1,
            [EnumMember]
            Line2,
            [EnumMember]
            Line3,
            [EnumMember]
            Sum,
        }
        /// <summary>
        /// Input through MaxCnt take 4 to 7, continuing from 時間数項目 = 3.
        /// </summary>
        [DataContract]
        public enum PayItemValType
        {
            [EnumMember]
            金額項目 = 0,
            [EnumMember]
            日数項目 = 1,
            [EnumMember]
            回数項目 = 2,
            [EnumMember]
            時間数項目 = 3,
            // Values of the payroll main unit (part 062) that have no counterpart above.
            [EnumMember]
            Input,
            [EnumMember]
            Any,
            [EnumMember]
            Calc,
            [EnumMember]
            MaxCnt,
        }
        /// <summary>
        /// Err through MaxCnt take 4 to 7. Because this is a data-contract enum, payloads carry
        /// member names, so renaming a member breaks them while the numbers matter only within the
        /// process.
        /// </summary>
        [DataContract]
        public enum PayKind
        {
            [EnumMember]
            設定しない = 0,
            [EnumMember]
            給与 = 1,
            [EnumMember]
            賞与 = 2,
            [EnumMember]
            年末調整_夏期特別減税など = 3,
            // Values of the payroll main unit (part 062) that have no counterpart above.
            [EnumMember]
            Err,
            [EnumMember]
            Pay,
            [EnumMember]
            Deduc,
            [EnumMember]
            MaxCnt,
        }
    }
}
