/*
 * Carries one employee's year-end adjustment progress across a DataContract boundary. It records
 * whether adjustment is done at all, a ShinkokushoStatus for each declaration or input step,
 * whether tax was computed and settled, and how and when settlement was paid.
 */
using System;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class EmployeeNenchoStatusData
    {
        /// <summary>
        /// Each member is marked EnumMember, so it is serialized by name; renaming one changes the
        /// value both ends of the exchange must agree on.
        /// </summary>
        [DataContract]
        public enum ShinkokushoStatus
        {
            [EnumMember]
            未処理,
            [EnumMember]
            完了,
            [EnumMember]
            途中,
            [EnumMember]
            不要,
            // Values of the payroll main unit (part 062) that have no counterpart above.
            [EnumMember]
            提出済,
            [EnumMember]
            提出予定,
        }

        [DataMember]
        public bool Do年末調整を行う { get; set; }

        [DataMember]
        public ShinkokushoStatus 扶養控除申告書の処理状態 { get; set; }

        [DataMember]
        public ShinkokushoStatus 保険料控除申告書の処理状態 { get; set; }

        /// <summary>
        /// The name part 075's HokenStatusFilter reads 保険料控除申告書の処理状態 under; not part of the contract.
        /// </summary>
        public ShinkokushoStatus 生命保険料等申告書の処理状態
        {
            // Both accessors forward to the serialized property, so a value set under either name
            // is the one that is sent.
            get { return 保険料控除申告書の処理状態; }
            set { 保険料控除申告書の処理状態 = value; }
        }

        [DataMember]
        public ShinkokushoStatus 基配所控除等申告書の処理状態 { get; set; }

        [DataMember]
        public ShinkokushoStatus 住宅ローン等控除入力の処理状態 { get; set; }

        [DataMember]
        public ShinkokushoStatus 前職情報入力の処理状態 { get; set; }

        [DataMember]
        public bool Has税額算出が行われた { get; set; }

        [DataMember]
        public bool Has精算が行われた { get; set; }

        [DataMember]
        public AdjustmentType 精算形態 { get; set; }

        [DataMember]
        public DateTime 現金精算日 { get; set; }

    }

}
