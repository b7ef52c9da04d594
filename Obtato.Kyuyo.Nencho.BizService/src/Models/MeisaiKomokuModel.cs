using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// One payslip item (明細項目) as the withholding ledger's columns choose it.
    /// </summary>
    public class MeisaiKomokuModel
    {
        /// <summary>The ID that stands for "no item" in the ledger settings.</summary>
        public const long NullMeisaiId = 0L;

        public MeisaiKomokuModel()
        {
        }

        public MeisaiKomokuModel(明細項目 item)
        {
            明細項目ID = item.明細項目ID;
            明細項目名 = item.名称;
            Is減算項目である = item.ユーザー属性 != null && item.ユーザー属性.減算項目;
        }

        public long 明細項目ID { get; set; }

        public string 明細項目名 { get; set; }

        /// <summary>「項目を減算する」が設定されている項目</summary>
        public bool Is減算項目である { get; set; }
    }
}
