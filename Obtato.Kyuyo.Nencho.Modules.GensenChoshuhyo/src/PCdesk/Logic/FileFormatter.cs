/*
 * Turns PCdesk employee models into comma-joined CSV lines and validates each row through a shared
 * PCdeskCheckManager on the way. GetAllCsvRows builds a list of cell values for each employee
 * marked for output. For each row, GetValidCsvRow sets the manager's employee code and name, lets
 * the manager correct the cells in place, and keeps in AdditionalFileData any list of uncut values
 * the manager returns. GetCsvStringData then joins each row's cells into one line per employee.
 * AdditionalFileData is only ever added to, so it holds rows from every call made on one instance.
 */
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic
{
    public class FileFormatter
    {
        /// <summary>
        /// CSVの区切り文字
        /// </summary>
        public const string CsvSeparateChar = ",";

        

        /// <summary>
        /// 添付ファイル用データを格納するところ
        /// </summary>
        public List<List<string>> AdditionalFileData { get; private set; }


        public PCdeskCheckManager CheckManager { get; private set; }

        public FileFormatter(PCdeskCheckManager checkManager)
        {
            this.CheckManager = checkManager;
            this.AdditionalFileData = new List<List<string>>();
        }


        /// <summary>
        /// ファイルのデータの構造体の中のデータを実際、ファイルに出力するデータに変換する
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public Dictionary<Models.IPCdeskEmployeeModel, string> GetCsvStringData(Dictionary<Models.IPCdeskEmployeeModel, List<string>> datas)
        {
            Dictionary<Models.IPCdeskEmployeeModel, string> d = new Dictionary<Models.IPCdeskEmployeeModel, string>();

            foreach (var data in datas)
            {
                string s = string.Empty;
                for (int j = 0; j < data.Value.Count; j++)
                {
                    // Values are joined as they are, with no quoting or escaping: cells "1", "A",
                    // "" give "1,A," and an empty list gives an empty string.
                    s += data.Value[j] + (j == data.Value.Count - 1 ? string.Empty : CsvSeparateChar);
                }
                //1行分の値をキー値と共に格納する
                d.Add(data.Key, s);
            }

            return d;
        }



        /// <summary>
        /// PCDeskに出力する全ての従業員データをCSVの行データにして取得する
        /// </summary>
        /// <param name="pcDeskEmployeesModels"></param>
        /// <returns></returns>
        public Dictionary<Models.IPCdeskEmployeeModel, List<string>> GetAllCsvRows(List<Models.IPCdeskEmployeeModel> pcDeskEmployeesModels)
        {
            Dictionary<IPCdeskEmployeeModel, List<string>> d = new Dictionary<Models.IPCdeskEmployeeModel, List<string>>();

            // A null or empty input gives an empty dictionary rather than null.
            if (pcDeskEmployeesModels == null || pcDeskEmployeesModels.Count == 0)
            {
                return d;
            }

            // Rows whose IsOutput is false are left out. The same model listed twice would make
            // Dictionary.Add throw.
            foreach (var row in pcDeskEmployeesModels)
            {
                //有効なフィールドデータ行を取得する
                if (row.IsOutput) d.Add(row, GetValidCsvRow(row));
            }
            return d;
        }

        /// <summary>
        /// CSVの1行データを取得する。
        /// IPCdeskEmployeeModel.GetCSVData()がnullの場合、CsvMapDataWrapper.GetAllCsvString()が正しく呼ばれてない場合
        /// 空の配列を返す
        /// </summary>
        /// <param name="ipcDeskEmployeeModel"></param>
        /// <returns></returns>
        private List<string> GetValidCsvRow(IPCdeskEmployeeModel ipcDeskEmployeeModel)
        {
            List<string> csvRow = ipcDeskEmployeeModel.GetCSVData();
            // Rows with a Sequence, or with no manager or no employee model, skip validation and
            // come back unchanged.
            if (ipcDeskEmployeeModel.Sequence != null) return csvRow;
            //全部の項目を取得する
            if (this.CheckManager == null) return csvRow;
            var empModel = ipcDeskEmployeeModel.EmployeeModel;
            if (empModel == null) return csvRow;

            // The manager tags every message it adds with these two values, so they must be set
            // before SetValidValueToArray runs. The name joins family and personal name with a
            // full-width space.
            this.CheckManager.EmployeeCode = empModel.Code;
            this.CheckManager.EmployeeName = string.Format("{0}　{1}", empModel.FamilyName,empModel.PersonalName);

            //半角英数字チェック
            List<string> fileData = this.CheckManager.SetValidValueToArray(csvRow, ipcDeskEmployeeModel);
            // A non-null list means at least one cell was too long and was replaced in csvRow. The
            // list keeps the converted, uncut values for the attachment file.
            if (fileData != null)
            {
                //添付資料参照が使用されている場合は、添付ファイル用のデータを格納する
                this.AdditionalFileData.Add(fileData);
            }
            // csvRow has been corrected in place by the manager, so the returned list is the
            // validated row.
            return csvRow;
        }
    }
}
