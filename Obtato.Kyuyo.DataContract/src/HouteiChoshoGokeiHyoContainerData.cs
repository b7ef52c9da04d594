using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// The statutory annual totals (法定調書合計表): the general part and one part per form. Counts
    /// are numbers of people (or cases), amounts are decimal yen, and every form has its own 摘要.
    /// </summary>
    [DataContract]
    public class HouteiChoshoGokeiHyoContainerData
    {
        [DataMember]
        public 全般Type 全般 { get; set; }
        [DataMember]
        public 給与所得の源泉徴収票合計表Type 給与所得の源泉徴収票合計表 { get; set; }
        [DataMember]
        public 退職所得の源泉徴収票合計表Type 退職所得の源泉徴収票合計表 { get; set; }
        [DataMember]
        public 報酬_料金_契約金及び賞金の支払調書合計表Type 報酬_料金_契約金及び賞金の支払調書合計表 { get; set; }
        [DataMember]
        public 不動産の使用料等の支払調書合計表Type 不動産の使用料等の支払調書合計表 { get; set; }
        [DataMember]
        public 不動産等の譲受けの対価の支払調書合計表Type 不動産等の譲受けの対価の支払調書合計表 { get; set; }
        [DataMember]
        public 不動産等の売買又は貸付けのあっせん手数料の支払調書合計表Type 不動産等の売買又は貸付けのあっせん手数料の支払調書合計表 { get; set; }

        /// <summary>
        /// How the forms are submitted: the submission kind and the medium of each form.
        /// </summary>
        [DataContract]
        public class 全般Type
        {
            /// <summary>
            /// Submission kind, coded 0 to 3 on the native side and 1 to 4 on the form (新規, 追加,
            /// 訂正, 無効).
            /// </summary>
            [DataContract]
            public enum 提出区分Type
            {
                [EnumMember] 原本 = 0,
                [EnumMember] 追加 = 1,
                [EnumMember] 訂正 = 2,
                [EnumMember] 無効 = 3,
            }

            /// <summary>
            /// Submission medium; NONE (なし) is "not submitted". The screens' code tables map these
            /// to the form's codes and the adapter to native codes.
            /// </summary>
            [DataContract]
            public enum 提出媒体Type
            {
                [EnumMember] NONE,
                [EnumMember] MT,
                [EnumMember] CMT,
                [EnumMember] 電子,
                [EnumMember] FD,
                [EnumMember] MO,
                [EnumMember] CD,
                [EnumMember] DVD,
                [EnumMember] 書面,
                [EnumMember] その他,
                [EnumMember] 光ディスク,
                [EnumMember] バッチ伝送,
                [EnumMember] j_flat_専用回線,
                [EnumMember] 公衆LAN回線,
                [EnumMember] 無し,
                [EnumMember] 二以上,
                [EnumMember] MAG,
                [EnumMember] OPT_2353,
                [EnumMember] OPT_1153,
                [EnumMember] MO_1304,
                [EnumMember] MO_1604,
                [EnumMember] PD_650,
                [EnumMember] PD_1201,
            }

            [DataMember]
            public 提出区分Type 調書の提出区分 { get; set; }
            [DataMember]
            public 提出媒体Type 提出媒体_給与 { get; set; }
            [DataMember]
            public 提出媒体Type 提出媒体_退職 { get; set; }
            [DataMember]
            public 提出媒体Type 提出媒体_報酬 { get; set; }
            [DataMember]
            public 提出媒体Type 提出媒体_使用 { get; set; }
            [DataMember]
            public 提出媒体Type 提出媒体_譲受 { get; set; }
            [DataMember]
            public 提出媒体Type 提出媒体_斡旋 { get; set; }
        }

        [DataContract]
        public class 給与所得の源泉徴収票合計表Type
        {
            [DataMember]
            public long 俸給_給与_賞与等の総額_人員 { get; set; }
            [DataMember]
            public long 俸給_給与_賞与等の総額_源泉徴収税額のない者 { get; set; }
            [DataMember]
            public decimal 俸給_給与_賞与等の総額_支払金額 { get; set; }
            [DataMember]
            public decimal 俸給_給与_賞与等の総額_源泉徴収税額 { get; set; }
            [DataMember]
            public decimal 丙欄適用の日雇労働者の賃金_支払金額 { get; set; }
            [DataMember]
            public decimal 丙欄適用の日雇労働者の賃金_源泉徴収税額 { get; set; }
            [DataMember]
            public long 源泉徴収票を提出するもの_人員 { get; set; }
            [DataMember]
            public decimal 源泉徴収票を提出するもの_支払金額 { get; set; }
            [DataMember]
            public decimal 源泉徴収票を提出するもの_源泉徴収税額 { get; set; }
            [DataMember]
            public long 災害減免法により徴収猶予したもの_人員 { get; set; }
            [DataMember]
            public decimal 災害減免法により徴収猶予したもの_猶予税額 { get; set; }
            [DataMember]
            public string 摘要 { get; set; }

            /// <summary>
            /// The employees whose pay was totalled into this form.
            /// </summary>
            [DataMember]
            public List<Int64> 集計対象従業員IDs { get; set; }
        }

        [DataContract]
        public class 退職所得の源泉徴収票合計表Type
        {
            [DataMember]
            public long 退職手当等の総額_人員 { get; set; }
            [DataMember]
            public decimal 退職手当等の総額_支払金額 { get; set; }
            [DataMember]
            public decimal 退職手当等の総額_源泉徴収税額 { get; set; }
            [DataMember]
            public long 源泉徴収票を提出するもの_人員 { get; set; }
            [DataMember]
            public decimal 源泉徴収票を提出するもの_支払金額 { get; set; }
            [DataMember]
            public decimal 源泉徴収票を提出するもの_源泉徴収税額 { get; set; }
            [DataMember]
            public string 摘要 { get; set; }
        }

        [DataContract]
        public class 報酬_料金_契約金及び賞金の支払調書合計表Type
        {
            [DataMember]
            public long 原稿料_講演料等の報酬又は料金_１号該当_人員_個人 { get; set; }
            [DataMember]
            public long 原稿料_講演料等の報酬又は料金_１号該当_人員_個人以外 { get; set; }
            [DataMember]
            public decimal 原稿料_講演料等の報酬又は料金_１号該当_支払金額 { get; set; }
            [DataMember]
            public decimal 原稿料_講演料等の報酬又は料金_１号該当_源泉徴収税額 { get; set; }
            [DataMember]
            public long 弁護士_税理士等の報酬又は料金_２号該当_人員_個人 { get; set; }
            [DataMember]
            public long 弁護士_税理士等の報酬又は料金_２号該当_人員_個人以外 { get; set; }
            [DataMember]
            public decimal 弁護士_税理士等の報酬又は料金_２号該当_支払金額 { get; set; }
            [DataMember]
            public decimal 弁護士_税理士等の報酬又は料金_２号該当_源泉徴収税額 { get; set; }
            [DataMember]
            public long 診療報酬_３号該当_人員_個人 { get; set; }
            [DataMember]
            public long 診療報酬_３号該当_人員_個人以外 { get; set; }
            [DataMember]
            public decimal 診療報酬_３号該当_支払金額 { get; set; }
            [DataMember]
            public decimal 診療報酬_３号該当_源泉徴収税額 { get; set; }
            [DataMember]
            public long 職業野球選手_騎手_外交員等の報酬又は料金_４号該当_人員_個人 { get; set; }
            [DataMember]
            public long 職業野球選手_騎手_外交員等の報酬又は料金_４号該当_人員_個人以外 { get; set; }
            [DataMember]
            public decimal 職業野球選手_騎手_外交員等の報酬又は料金_４号該当_支払金額 { get; set; }
            [DataMember]
            public decimal 職業野球選手_騎手_外交員等の報酬又は料金_４号該当_源泉徴収税額 { get; set; }
            [DataMember]
            public long 芸能等に係る出演_演出等の報酬又は料金_５号該当_人員_個人 { get; set; }
            [DataMember]
            public long 芸能等に係る出演_演出等の報酬又は料金_５号該当_人員_個人以外 { get; set; }
            [DataMember]
            public decimal 芸能等に係る出演_演出等の報酬又は料金_５号該当_支払金額 { get; set; }
            [DataMember]
            public decimal 芸能等に係る出演_演出等の報酬又は料金_５号該当_源泉徴収税額 { get; set; }
            [DataMember]
            public long ホステス等の報酬又は料金_６号該当_人員_個人 { get; set; }
            [DataMember]
            public long ホステス等の報酬又は料金_６号該当_人員_個人以外 { get; set; }
            [DataMember]
            public decimal ホステス等の報酬又は料金_６号該当_支払金額 { get; set; }
            [DataMember]
            public decimal ホステス等の報酬又は料金_６号該当_源泉徴収税額 { get; set; }
            [DataMember]
            public long 契約金_７号該当_人員_個人 { get; set; }
            [DataMember]
            public long 契約金_７号該当_人員_個人以外 { get; set; }
            [DataMember]
            public decimal 契約金_７号該当_支払金額 { get; set; }
            [DataMember]
            public decimal 契約金_７号該当_源泉徴収税額 { get; set; }
            [DataMember]
            public long 賞金_８号該当_人員_個人 { get; set; }
            [DataMember]
            public long 賞金_８号該当_人員_個人以外 { get; set; }
            [DataMember]
            public decimal 賞金_８号該当_支払金額 { get; set; }
            [DataMember]
            public decimal 賞金_８号該当_源泉徴収税額 { get; set; }
            [DataMember]
            public long 計_人員_個人 { get; set; }
            [DataMember]
            public long 計_人員_個人以外 { get; set; }
            [DataMember]
            public long 支払調書を提出するもの_人員_個人 { get; set; }
            [DataMember]
            public long 支払調書を提出するもの_人員_個人以外 { get; set; }
            [DataMember]
            public decimal 支払調書を提出するもの_支払金額 { get; set; }
            [DataMember]
            public decimal 支払調書を提出するもの_源泉徴収税額 { get; set; }
            [DataMember]
            public long 所得税法第174条第10号に規定する内国法人に対する賞金_件数 { get; set; }
            [DataMember]
            public decimal 所得税法第174条第10号に規定する内国法人に対する賞金_支払金額 { get; set; }
            [DataMember]
            public decimal 所得税法第174条第10号に規定する内国法人に対する賞金_源泉徴収税額 { get; set; }
            [DataMember]
            public long 災害減免法により徴収猶予したもの_人員 { get; set; }
            [DataMember]
            public decimal 災害減免法により徴収猶予したもの_猶予税額 { get; set; }
            [DataMember]
            public string 摘要 { get; set; }
        }

        [DataContract]
        public class 不動産の使用料等の支払調書合計表Type
        {
            [DataMember]
            public long 使用料等の総額_人員 { get; set; }
            [DataMember]
            public decimal 使用料等の総額_支払金額 { get; set; }
            [DataMember]
            public long 支払調書を提出するもの_人員 { get; set; }
            [DataMember]
            public decimal 支払調書を提出するもの_支払金額 { get; set; }
            [DataMember]
            public string 摘要 { get; set; }
        }

        [DataContract]
        public class 不動産等の譲受けの対価の支払調書合計表Type
        {
            [DataMember]
            public long 譲受けの対価の総額_人員 { get; set; }
            [DataMember]
            public decimal 譲受けの対価の総額_支払金額 { get; set; }
            [DataMember]
            public long 支払調書を提出するもの_人員 { get; set; }
            [DataMember]
            public decimal 支払調書を提出するもの_支払金額 { get; set; }
            [DataMember]
            public string 摘要 { get; set; }
        }

        [DataContract]
        public class 不動産等の売買又は貸付けのあっせん手数料の支払調書合計表Type
        {
            [DataMember]
            public long あっせん手数料の総額_人員 { get; set; }
            [DataMember]
            public decimal あっせん手数料の総額_支払金額 { get; set; }
            [DataMember]
            public long 支払調書を提出するもの_人員 { get; set; }
            [DataMember]
            public decimal 支払調書を提出するもの_支払金額 { get; set; }
            [DataMember]
            public string 摘要 { get; set; }
        }
    }
}
