using System.Runtime.Serialization;
using System.ServiceModel;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// 源泉徴収簿設定データクラス
    /// </summary>
    [DataContract]
    public class 源泉徴収簿設定項目
    {
        /// <summary>
        /// 支給1
        /// 0: なし、101～199: システム項目(id番号)
        /// 201～299：ユーザー項目(支給,id番号)
        /// </summary>
        [DataMember]
        public long 支給1 { get; set; }
        /// <summary>
        /// 支給2
        /// 0: なし、101～199: システム項目(id番号)
        /// 201～299：ユーザー項目(支給,id番号)
        /// </summary>
        [DataMember]
        public long 支給2 { get; set; }
        /// <summary>
        /// 支給3
        /// 0: なし、101～199: システム項目(id番号)
        /// 201～299：ユーザー項目(支給,id番号)
        /// </summary>
        [DataMember]
        public long 支給3 { get; set; }
        /// <summary>
        /// 支給4
        /// 0: なし、101～199: システム項目(id番号)
        /// 201～299：ユーザー項目(支給,id番号)
        /// </summary>
        [DataMember]
        public long 支給4 { get; set; }
        /// <summary>
        /// 支給5
        /// 0: なし、101～199: システム項目(id番号)
        /// 201～299：ユーザー項目(支給,id番号)
        /// </summary>
        [DataMember]
        public long 支給5 { get; set; }
        /// <summary>
        /// 休日
        /// 0: なし、101～199: システム項目(id番号)
        /// 201～299：ユーザー項目(支給,id番号)
        /// </summary>
        [DataMember]
        public long 休日 { get; set; }
        /// <summary>
        /// 有給
        /// 0: なし、101～199: システム項目(id番号)
        /// 201～299：ユーザー項目(支給,id番号)
        /// </summary>
        [DataMember]
        public long 有給 { get; set; }
        /// <summary>
        /// 特別
        /// 0: なし、101～199: システム項目(id番号)
        /// 201～299：ユーザー項目(支給,id番号)
        /// </summary>
        [DataMember]
        public long 特別 { get; set; }
        /// <summary>
        /// その他
        /// 0: なし、101～199: システム項目(id番号)
        /// 201～299：ユーザー項目(支給,id番号)
        /// </summary>
        [DataMember]
        public long その他 { get; set; }
        /// <summary>
        /// 代休
        /// 0: なし、101～199: システム項目(id番号)
        /// 201～299：ユーザー項目(支給,id番号)
        /// </summary>
        [DataMember]
        public long 代休 { get; set; }
        /// <summary>
        /// 欠勤1
        /// 0: なし、101～199: システム項目(id番号)
        /// 201～299：ユーザー項目(支給,id番号)
        /// </summary>
        [DataMember]
        public long 欠勤1 { get; set; }
        /// <summary>
        /// 欠勤2
        /// 0: なし、101～199: システム項目(id番号)
        /// 201～299：ユーザー項目(支給,id番号)
        /// </summary>
        [DataMember]
        public long 欠勤2 { get; set; }
        /// <summary>
        /// 早出残業
        /// 0: なし、101～199: システム項目(id番号)
        /// 201～299：ユーザー項目(支給,id番号)
        /// </summary>
        [DataMember]
        public long 早出残業 { get; set; }
        /// <summary>
        /// 深夜
        /// 0: なし、101～199: システム項目(id番号)
        /// 201～299：ユーザー項目(支給,id番号)
        /// </summary>
        [DataMember]
        public long 深夜 { get; set; }
        /// <summary>
        /// 休日出勤
        /// 0: なし、101～199: システム項目(id番号)
        /// 201～299：ユーザー項目(支給,id番号)
        /// </summary>
        [DataMember]
        public long 休日出勤 { get; set; }
        /// <summary>
        /// 労働1
        /// 0: なし、101～199: システム項目(id番号)
        /// 201～299：ユーザー項目(支給,id番号)
        /// </summary>
        [DataMember]
        public long 労働1 { get; set; }
        /// <summary>
        /// 労働2
        /// 0: なし、101～199: システム項目(id番号)
        /// 201～299：ユーザー項目(支給,id番号)
        /// </summary>
        [DataMember]
        public long 労働2 { get; set; }
    }

    /// <summary>
    /// 源泉徴収簿設定データコンテナクラス
    /// </summary>
    [DataContract]
    public class WithholdingDataContainerData
    {
        /// <summary>
        /// 源泉徴収簿設定項目クラスを持つインスタンスを生成
        /// </summary>
        public WithholdingDataContainerData()
        {
            // Creates the settings object for code-built instances only. A deserialized container
            // can hold null here.
            源泉徴収簿設定項目 = new 源泉徴収簿設定項目();
        }
        /// <summary>
        /// 源泉徴収簿設定項目
        /// </summary>
        [DataMember]
        public 源泉徴収簿設定項目 源泉徴収簿設定項目;
    }
}
