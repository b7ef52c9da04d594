/*
 * Holds a PC desk link record together with its document type. The constructor fixes the type to 2
 * (export) and resets SubmissionType to 0 on the record passed in, changing the caller's object.
 */
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models
{
    public class PCDeskRenkeiModel
    {
        /// <summary>
        /// DB格納データ
        /// </summary>
        public PCDeskRenkeiData PCDeskRenkeiData { get; set; }
        public PCDeskRenkeiModel(PCDeskRenkeiData pcDeskRenkeiData)
        {
            this.PCDeskRenkeiData = pcDeskRenkeiData;
            TypeOfDocument = 2;
            PCDeskRenkeiData.SubmissionType = 0;
        }
        /// <summary>
        /// 種別（1:印刷 2:エクスポート）
        /// </summary>
        public byte TypeOfDocument { get; set; }

    }
}
