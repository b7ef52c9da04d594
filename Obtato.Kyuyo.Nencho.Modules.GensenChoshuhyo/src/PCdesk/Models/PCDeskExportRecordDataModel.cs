/*
 * Wraps one employee's PC desk export row so it can move between the database record type and the
 * export screens. One constructor builds it from raw values, the other from a stored
 * PCDeskExportRecordData plus the employee model. GetPCDeskExportRecordData converts it back for
 * saving, and GetCSVData marks the row data before it is written out.
 */
using System;
using System.Collections.Generic;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models
{
    public class PCDeskExportRecordDataModel : IPCdeskEmployeeModel
    {
        public PCDeskExportRecordDataModel(long? sequence, long employeeId, List<String> outputDatas, DateTime? outputDateTime)
        {
            this.EmployeeID = employeeId;
            this.Sequence = sequence;
            this.OutputDateTime = outputDateTime;
            this.OutputDatas = outputDatas;
        }
        /// <summary>
        /// データベースから取得したPCデスク帳票連携データ
        /// </summary>
        public PCDeskExportRecordDataModel(PCDeskExportRecordData data, EmployeeModel employeeModel)
        {
            EmployeeID = data.EmployeeID;
            Sequence = data.Sequence;
            OutputDateTime = data.ExportDateTime;
            OutputDatas = data.ExportData;
            EmployeeModel = employeeModel;
        }
        /// <summary>
        /// データベースにレコードセットするPCデスク帳票連携データ
        /// </summary>
        /// <returns></returns>
        public PCDeskExportRecordData GetPCDeskExportRecordData()
        {
            // Requires OutputDateTime to hold a value, since Nullable.Value throws
            // InvalidOperationException when it is null; a null Sequence is stored as 0.
            return new PCDeskExportRecordData()
            {
                Sequence = this.Sequence ?? 0,
                EmployeeID = this.EmployeeID,
                ExportDateTime = this.OutputDateTime.Value,
                ExportData = this.OutputDatas
            };
        }
        /// <summary>
        /// 社員ID
        /// </summary>
        public long EmployeeID { get; set; }

        /// <summary>
        /// 出力日時
        /// </summary>
        public DateTime? OutputDateTime { get; set; }

        /// <summary>
        /// 出力データ
        /// </summary>
        public List<string> OutputDatas { get; set; }


        public List<string> GetCSVData()
        {
            // Both fields are written into the OutputDatas list itself, so the list the model
            // holds, and any caller sharing it, keeps these values after the call.
            OutputDatas[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.提出区分_訂正表示_)] = 3.ToString();//訂正の場合は3をセット
            OutputDatas[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.作成区分)] = 0.ToString();//作成区分は手動だから０
            return OutputDatas;
        }

        public long? Sequence { get; private set; }

        public EmployeeModel EmployeeModel { get; set; }

        #region IPCdeskEmployeeModel メンバー

        /// <summary>
        /// Every export record counts as output: the getter always returns true and the setter
        /// discards the assigned value.
        /// </summary>
        public bool IsOutput
        {
            get
            {
                return true;
            }
            set
            {

            }
        }

        #endregion
    }
}
