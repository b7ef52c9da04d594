using System.Runtime.Serialization;

namespace Obtato.UserRegistration.Common.Communicate.DataDef
{
    /// <summary>
    /// 共通質問事項
    /// </summary>
    [DataContract]
    public class Question
    {
        /// <summary>
        /// 質問No
        /// </summary>
        [DataMember(Name = "question_no", Order = 0, EmitDefaultValue = false)]
        public string QuestionNo { get; set; }

        /// <summary>
        /// 回答No
        /// </summary>
        [DataMember(Name = "answer_no", Order = 1, EmitDefaultValue = false)]
        public string Answer_no { get; set; }

        /// <summary>
        /// 回答
        /// </summary>
        [DataMember(Name = "answer", Order = 2, EmitDefaultValue = false)]
        public string Answer { get; set; }

    }
}
