/*
 * Validates and corrects one employee's CSV row for PCdesk and stores each problem as a Fatal or
 * Caution message in the shared PCdeskErrorMessageManager. SetValidValueToArray walks cells by
 * content number (index plus one). For each cell it checks required items, converts mapped values
 * to their character type, strips control characters, and checks for unusable characters, type and
 * length; an overlong cell is swapped for an attachment marker. It also gathers dependants'
 * non-resident print codes and checks them against age and disability rules. EmployeeCode and
 * EmployeeName must be set before each row, because every message carries them.
 */
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models;
using Obtato.Kyuyo.Nencho.BizService.Models;
using System.Diagnostics;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic
{
    /// <summary>
    /// PCdesk用チェック
    /// </summary>
    public class PCdeskCheckManager
    {
        /// <summary>従業員コード</summary>
        public string EmployeeCode { get; set; }
        /// <summary>従業員名</summary>
        public string EmployeeName { get; set; }
        /// <summary>エラーメッセージマネージャー</summary>
        public PCdeskErrorMessageManager PCdeskErrorMessageManager { get; private set; }

        /// <summary>
        /// 生成
        /// </summary>
        /// <param name="pcdeskErrorMessageManager"></param>
        public PCdeskCheckManager(PCdeskErrorMessageManager pcdeskErrorMessageManager)
        {
            // Every check on this instance adds its messages to this one manager. HasFatalError
            // treats a null manager as having no errors.
            this.PCdeskErrorMessageManager = pcdeskErrorMessageManager;
        }

        /// <summary>
        /// 値をセットする
        /// </summary>
        /// <param name="csvData"></param>
        /// <param name="ipcDeskEmployeeModel"></param>
        /// <returns></returns>
        public List<string> SetValidValueToArray(List<string> csvData, IPCdeskEmployeeModel ipcDeskEmployeeModel)
        {
            // Receives each cell's value before any attachment marker replaces it. It is returned
            // only when some cell overflowed.
            List<string> FileData = new List<string>();

            //添付資料参照フラグ
            Boolean IsAttachmentReferInCsv = false;

            //非居住扶養
            FuyoKojoShinkokushoContainerData fuyoKohjo = ipcDeskEmployeeModel.EmployeeModel.FuyoKojoShinkokushoContainerData;
            // The container supplies the CommonMasterModel whose NenchoYear is used for every
            // dependant age calculation.
            IUnityContainer container = ipcDeskEmployeeModel.EmployeeModel.Container;
            List<DepDeductDivisionValidationData> datasList = new List<DepDeductDivisionValidationData>();
            // EmployeeModel and its FuyoKojoShinkokushoContainerData must be non-null here.
            // FileFormatter checks EmployeeModel before calling, and GetDependants dereferences
            // the container data.
            List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants = this.GetDependants(fuyoKohjo);

            #region //個別チェック
            for (int i = 0; i < csvData.Count; i++)
            {
                //値
                string value = csvData[i];

                //内容通番
                int csvContentNo = i + 1;

                #region //必須チェック
                // The required check looks at the raw value, before any conversion. A null or
                // empty required cell gives an E002 Fatal message even when the item has no
                // spec-check mapping.
                MustInputMapPart mp = PCdeskMustInputMapper.GetMustInputInfoByNumber(csvContentNo);
                if (mp != null)
                {
                    //必須項目でデータがない場合、エラーメッセージを追加
                    if (string.IsNullOrEmpty(value))
                    {
                        this.PCdeskErrorMessageManager.AddErrorMessage(
                            new PCdeskErrorMessage(
                               PCdeskErrorType.Fatal,
                               PCdeskErrorMessage.PCdeskValidationErrorCode.E002,
                               this.EmployeeCode,
                               this.EmployeeName
                            )
                            .SetMessageHeader(csvContentNo, mp.ContentsName)
                            .Set_E002_Message(mp.InputPlaceName)   
                        );
                    }
                }
                #endregion

                #region //Yayoi仕様チェック
                // Only content numbers with a mapping get conversion, character and length checks.
                // Other cells pass through unchanged, possibly still null.
                PCdeskValidationCheckMapPart checkMapPart = PCdeskValidationCheckMapper.GetMapPartByContentNumber(csvContentNo);
                if (checkMapPart != null)
                {
                    //検証
                    csvData[i] = GetValidValue(
                        (int)checkMapPart.Number,
                        checkMapPart.ContentsName,
                        value,
                        checkMapPart.CharType                        
                    );

                    // value keeps the converted text even if the cell is replaced below, so
                    // FileData gets the full value for the attachment.
                    value = csvData[i];

                    //桁数を超える場合、CSVには「添付資料参照」を出力する
                    if (!IsValidLengthWithMessage(csvData[i], checkMapPart.Length, (int)checkMapPart.Number, checkMapPart.ContentsName))
                    {
                        // The Caution message is already stored by the length check. The cell now
                        // carries the marker, and the flag makes the method return FileData.
                        csvData[i] = "添付資料参照";
                        IsAttachmentReferInCsv = true;
                    }
                }
                #endregion

                #region //非居住印字点検用に扶養者データを集める
                // Reads csvData[i] after any replacement. Cells that are not dependant
                // non-resident items give null and are skipped.
                DepDeductDivisionValidationData d = CreateDepDeductDivisionValidationData(csvContentNo, csvData[i], dependants, container);

                if (d != null)
                {
                    datasList.Add(d);
                }
                #endregion

                //添付資料用のデータを格納する
                FileData.Add(value);
            }

            // Adds entries for the fifth and later dependants, which have no cells of their own,
            // but only when at least four entries were gathered from the row.
            AppendDepDeductDivisionValidationData(datasList, dependants, container);
            // Entries are checked only once all are collected, so messages from the extra
            // dependants follow those from the CSV cells.
            datasList.ForEach(d => ValidateNonResident(d));
            #endregion


            //null値をEmptyに変える
            SetNullToEmpty(csvData);

            // null tells FileFormatter there is nothing to attach. The row in csvData has already
            // been corrected in place either way.
            if (IsAttachmentReferInCsv) return FileData;
            else return null;
        }

        #region //不正チェック

        /// <summary>
        /// 値の変換とチェックを行う
        /// </summary>
        /// <param name="value"></param>
        /// <param name="csvContentNo">csvコンテントのナンバー</param>
        /// <param name="csvContentName">csvコンテントネーム</param>
        /// <returns></returns>
        private string GetValidValue(int csvContentNo, string csvContentName, string value, EDataFile.CharType charType)
        {

            //編集
            //新規データであった場合はnull値
            if (string.IsNullOrEmpty(value))
            {
                // Null becomes empty so that conversion and the checks below never see null.
                value = string.Empty;
            }
            // The order matters. The unusable-character and type checks judge the converted,
            // control-character-free text that will be written, so anything the first two steps
            // changed is reported only as a Caution.
            value = this.ParseStringType(value, charType, csvContentNo, csvContentName);
            value = this.RemoveControlChar(value, csvContentNo, csvContentName);
            this.CheckInvalidString(value, csvContentNo, csvContentName);
            this.CheckStringTypeWithMessage(value, charType, csvContentNo, csvContentName);
            return value;
        }

        /// <summary>
        /// datasの中にnullがある場合、Empty値に置換する
        /// </summary>
        /// <param name="datas"></param>
        private void SetNullToEmpty(List<string> datas)
        {
            if (datas == null || datas.Count == 0)
            {
                return;
            }
            //全てのCSVの値を取得する
            for (int i = 0; i < datas.Count; i++)
            {
                // Cells without a spec-check mapping never pass through GetValidValue, so they can
                // still be null here.
                if (datas[i] == null)
                {
                    datas[i] = string.Empty;
                }
            }
        }

        private void CheckInvalidString(string value, int csvContentNo, string csvContentName)
        {
            //value==null の時、上でEmpty値にしているのでEmpty値対象外
            //csvContenNameがない場合はCSVの値なので対象外
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(csvContentName)) return;

            // Collects every unusable character found; a single E003_01 Fatal message lists all of
            // them for the item.
            List<string> chars = PCdeskValidationChecker.UnusableCharCheck(value);
            if (chars.Count == 0) return;

            this.PCdeskErrorMessageManager.AddErrorMessage(
                new PCdeskErrorMessage(
                    PCdeskErrorType.Fatal,
                    PCdeskErrorMessage.PCdeskValidationErrorCode.E003_01,
                    EmployeeCode,
                    EmployeeName
                )
                .SetMessageHeader(csvContentNo, csvContentName)
                .Set_E003_01_Message(chars)
            );
        }
        #endregion

        /// <summary>
        /// DepDeductDivisionValidationDataを作る
        /// </summary>
        /// <param name="csvContentsNumber"></param>
        /// <param name="csvData"></param>
        /// <param name="dependants"></param>
        /// <param name="container"></param>
        /// <returns></returns>
        private DepDeductDivisionValidationData CreateDepDeductDivisionValidationData(int csvContentsNumber, string  csvData, List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants, IUnityContainer container)
        {
            int dependSubscript;
            // The table maps a CSV content number to a dependant index. Numbers not in the table
            // are not non-resident division items.
            if (!DependentEligibleForDeduction.Subscript.TryGetValue(csvContentsNumber, out dependSubscript))
            {
                //非居住印字点検対象外
                return null;
            }

            if(string.IsNullOrEmpty(csvData))
            { 
                //値がnullや空なら点検対象外
               return null;
            }

            // A code filled in for a position beyond the end of the dependant list is skipped
            // without a message.
            if (dependSubscript >= dependants.Count)
            {
                //扶養の位置が配列数オーバーしている
                return null;
            }
            FuyoKojoShinkokushoContainerData.DependantInfoData d = dependants[dependSubscript];
            // Age is null when the birthday is a null date, and a null age later makes the age
            // checks pass.
            int? age = CalcurateAge(d.Birthday, container);

            // ItemNo keeps the CSV content number so that messages point at that item.
            // NonResidentKubun is the cell text as written.
            return new DepDeductDivisionValidationData()
            {
                Name = d.Name,
                ItemNo = csvContentsNumber,
                Age = age,
                DisabilityType = d.DisabilityType,
                NonResidentKubun = csvData
            };
        }

        private void AppendDepDeductDivisionValidationData(List<DepDeductDivisionValidationData> list, List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants, IUnityContainer container)
        {
            // Both guards must pass, at least four entries from the row and a fifth dependant, or
            // nothing is added.
            if (list.Count < 4) return;

            if (dependants.Count < 5) return;

             // Dependants from index 4 onward are built from model data, and all are reported
             // under content number 86.
             for (int n = 4; n < dependants.Count; n++)
            {
                FuyoKojoShinkokushoContainerData.DependantInfoData dependant = dependants[n];
                int? age = CalcurateAge(dependant.Birthday, container);
                string nonResidentKubun;
                // Residents get "00", which none of the checks in ValidateNonResident reject.
                if (dependant.IsNonResident == false){
                    nonResidentKubun = "00";
                }
                else {
                    // The code is written with two digits. For example, 2 becomes "02", while 7
                    // becomes "07" and is then mapped to "99", which ValidateNotInput reports as
                    // not entered.
                    nonResidentKubun = dependant.NonResidentKubun.ToString("D2");
                    List<string> ValidNumber = new List<string>() { "01", "02", "03", "04" };
                    if (!ValidNumber.Contains(nonResidentKubun))
                    {
                        nonResidentKubun = "99";
                    }
                }


                DepDeductDivisionValidationData validateionData= new DepDeductDivisionValidationData()
                {
                    Name = dependant.Name,
                    ItemNo = 86,
                    Age = age,
                    DisabilityType = dependant.DisabilityType,
                    NonResidentKubun = nonResidentKubun
                };

                list.Add(validateionData);
            }
        }
        
        private int? CalcurateAge(DateTime birthday, IUnityContainer container)
        {
            if(CommonBizLogic.IsNullDate(birthday))
            {
                return null;
            }

            AgeCalculator ageCalculator = new AgeCalculator();
            // Resolved again on every call. Its NenchoYear is set on the AgeCalculator before
            // CalcAge runs.
            CommonMasterModel common = container.Resolve<CommonMasterModel>();
            ageCalculator.NenchoYear = common.NenchoYear;
            return ageCalculator.CalcAge(birthday);
        }


        private List<FuyoKojoShinkokushoContainerData.DependantInfoData> GetDependants(FuyoKojoShinkokushoContainerData fuyoKohjoData)
        {
            // A null or empty list becomes a new empty list, so callers can count and index
            // without null checks. Otherwise the model's own list is returned, not a copy.
            if (fuyoKohjoData.Dependants == null || fuyoKohjoData.Dependants.Count == 0)
            {
                return new List<FuyoKojoShinkokushoContainerData.DependantInfoData>();
            }
            //配偶者は除外
            // The spouse is kept in SpouseInfo, never in Dependants, so the list holds no spouse.
            return fuyoKohjoData.Dependants;
        }

        /// <summary>
        /// 非居住印字区分が入力されているかチェックする
        /// </summary>
        /// <param name="target"></param>
        /// <returns>未入力チェック</returns>
        private Boolean ValidateNotInput(DepDeductDivisionValidationData target)
        { 
            // Only "99" counts as not entered; "00" and every other code pass.
            return (target.NonResidentKubun != "99");
        }

        /// <summary>
        /// 30歳未満または70歳以上の場合
        /// </summary>
        /// <param name="target"></param>
        private Boolean ValidateUnder30Or70OrOver(DepDeductDivisionValidationData target)
        {
            // Applies only to code "01", and a missing age passes. For example, age 29 or 70
            // passes, while 30 or 69 fails.
            if (target.NonResidentKubun != "01") return true;
            if (!target.Age.HasValue) return true;

            int age = target.Age.Value;
            return (age < 30 || age >= 70);
        }

        /// <summary>
        /// 30歳以上70歳未満の場合
        /// </summary>
        /// <param name="target"></param>
        private Boolean ValidateBerween30and69(DepDeductDivisionValidationData target)
        {

            List<string> list_02_03_04 = new List<string>()
                {
                    "02",
                    "03",
                    "04"
                };

            // Applies only to codes "02", "03" and "04". With a known age, 30 to 69 passes; for
            // example, 29 or 70 fails.
            Boolean b = list_02_03_04.Exists(i => (i == target.NonResidentKubun));
            if (!b) return true;

            if (!target.Age.HasValue) return true;
            int age = target.Age.Value;
            return (age >= 30 && age < 70);
        }

        /// <summary>
        /// 障害者等の場合
        /// </summary>
        /// <param name="target"></param>
        private Boolean ValidateDisabilityType(DepDeductDivisionValidationData target)
        {
            // Code "03" requires a disability type other than 0; every other code passes.
            if (target.NonResidentKubun != "03") return true;
            return target.DisabilityType != 0;
        }

        /// <summary>
        /// 非居住印字区分チェック
        /// </summary>
        /// <param name="target"></param>
        private void ValidateNonResident(DepDeductDivisionValidationData target)
        {
            // A not-entered code stops here with only E004. Otherwise each of the three checks
            // below runs on its own, so one dependant can get several messages. For example, code
            // "03" with age 25 and type 0 gives E006 and E007.
            if (!ValidateNotInput(target))
            {
                OutNotsetMessage(target.ItemNo, target.Name);
                return;
            }

            if (!ValidateUnder30Or70OrOver(target))
            {
                OutNotUnder30or70OrOverMessage(target.ItemNo, target.Name);
            }


            if (!ValidateBerween30and69(target))
            {
                OutNotBetween30and69Message(target.ItemNo, target.Name);
            }

            if (!ValidateDisabilityType(target))
            {
                OutNotHandicappedMessage(target.ItemNo, target.Name);
            }
        }


        /// <summary>
        /// 扶養印字の対象になっている入力されている値のチェック用データ
        /// </summary>
        public class DepDeductDivisionValidationData
        {
            /// <summary>
            /// 名前
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// csv内容番号
            /// </summary>
            public int ItemNo { get; set; }

            /// <summary>
            /// 非居住印字区分
            /// </summary>
            public string NonResidentKubun { get; set; }

            /// <summary>
            /// 年齢
            /// </summary>
            public int? Age { get; set; }

            /// <summary>
            /// 障害者区分
            /// </summary>
            public FuyoKojoShinkokushoContainerData.DisabilityPersonType DisabilityType { get; set; }
        }

        /// <summary>
        /// 非居住印字区分が入力されていない時
        /// </summary>
        /// <param name="csvContentsNumber"></param>
        /// <param name="dependentName"></param>
        private void OutNotsetMessage(int csvContentsNumber, string dependentName)
        {
            // Fatal E004. The header carries only the content number, not a content name, and the
            // message names the item and the dependant.
            this.PCdeskErrorMessageManager.AddErrorMessage(
                new PCdeskErrorMessage(
                    PCdeskErrorType.Fatal,
                    PCdeskErrorMessage.PCdeskValidationErrorCode.E004,
                    EmployeeCode,
                    EmployeeName
                )
                .SetMessageHeader(csvContentsNumber)
                .Set_E004_Message("非居住印字区分", dependentName)
            );
        }

        /// <summary>
        /// //非居住印字区分で指定された年齢でない場合
        /// </summary>
        /// <param name="csvContentsNumber"></param>
        /// <param name="dependentName"></param>
        private void OutNotUnder30or70OrOverMessage(int csvContentsNumber, string dependentName)
        {
            // Fatal E005, added when code "01" meets an age from 30 to 69.
            this.PCdeskErrorMessageManager.AddErrorMessage(
                new PCdeskErrorMessage(
                    PCdeskErrorType.Fatal,
                    PCdeskErrorMessage.PCdeskValidationErrorCode.E005,
                    EmployeeCode,
                    EmployeeName
                )
                .SetMessageHeader(csvContentsNumber)
                .Set_E005_Message("非居住印字区分", dependentName)
            );
        }

        /// <summary>
        /// 非居住印字区分で指定された年齢でない場合
        /// </summary>
        /// <param name="csvContentsNumber"></param>
        /// <param name="dependentName"></param>
        private void OutNotBetween30and69Message(int csvContentsNumber, string dependentName)
        {
            // Fatal E006, added when code "02", "03" or "04" meets an age under 30 or from 70 up.
            this.PCdeskErrorMessageManager.AddErrorMessage(
                new PCdeskErrorMessage(
                    PCdeskErrorType.Fatal,
                    PCdeskErrorMessage.PCdeskValidationErrorCode.E006,
                    EmployeeCode,
                    EmployeeName
               )
               .SetMessageHeader(csvContentsNumber)
               .Set_E006_Message("非居住印字区分", dependentName)
            );
        }

        /// <summary>
        ///非居住印字区分で指定された障害者区分でない場合
        /// </summary>
        /// <param name="csvContentsNumber"></param>
        /// <param name="dependentName"></param>
        private void OutNotHandicappedMessage(int csvContentsNumber, string dependentName)
        {
            // Fatal E007, added when code "03" has disability type 0.
            this.PCdeskErrorMessageManager.AddErrorMessage(
                new PCdeskErrorMessage(
                    PCdeskErrorType.Fatal,
                    PCdeskErrorMessage.PCdeskValidationErrorCode.E007,
                    EmployeeCode,
                    EmployeeName
                )
                .SetMessageHeader(csvContentsNumber)
                .Set_E007_Message("非居住印字区分", dependentName)
            );
        }

        /// <summary>
        /// DEBUG用
        /// </summary>
        /// <param name="target"></param>
        /// <param name="caption"></param>
        [Conditional("DEBUG")]
        void DebugPrint(DepDeductDivisionValidationData target,string caption){
        }

        #region 桁数チェック

        /// <summary>
        /// フィールドに正しい値が入ってればtrue,入ってなければfalse
        /// また、正しくない値の場合は、エラーメッセージを専用のマネージャーに格納する
        /// </summary>
        /// <param name="value"></param>
        /// <param name="length"></param>
        /// <param name="csvContentNo"></param>
        /// <param name="csvContentName"></param>
        /// <returns></returns>
        private bool IsValidLengthWithMessage(string value, int length, int csvContentNo, string csvContentName)
        {
            // Overlength is only a Caution (C003_02), so on its own it does not make HasFatalError
            // true. The false return makes the caller write the attachment marker.
            if (!PCdeskValidationChecker.IsValidLength(value, length))
            {
                this.PCdeskErrorMessageManager.AddErrorMessage(
                    new PCdeskErrorMessage(
                       PCdeskErrorType.Caution,
                       PCdeskErrorMessage.PCdeskValidationErrorCode.C003_02,
                       EmployeeCode,
                       EmployeeName
                    )
                    .SetMessageHeader(csvContentNo, csvContentName)
                    .Set_C003_02_Message()
                );
                return false;
            }

            return true;
        }

        #endregion

        #region 文字型のチェック

        private string ParseStringType(string value, EDataFile.CharType charType, int csvContentNo, string csvContentName)
        {
            //文字変換
            string convertValue = PCdeskStringParser.ParseCharType(value, charType);
            // The converted value is always used from here on. A difference only adds a C003_03_01
            // Caution that names the character type.
            bool isSameValue = PCdeskValidationChecker.IsSameString(value, convertValue);

            //文字変換は必ず実行しControlCharの変換の個数に使用する
            value = convertValue;

            if (!isSameValue)
            {
                this.PCdeskErrorMessageManager.AddErrorMessage(
                    new PCdeskErrorMessage(
                       PCdeskErrorType.Caution,
                       PCdeskErrorMessage.PCdeskValidationErrorCode.C003_03_01,
                       EmployeeCode,
                       EmployeeName
                    )
                    .SetMessageHeader(csvContentNo, csvContentName)
                    .Set_C003_03_01_Messsage(charType)
                );
            }
            return value;
        }

        /// <summary>
        /// ControlCharを削除する
        /// </summary>
        /// <param name="value"></param>
        /// <param name="csvContentNo"></param>
        /// <param name="csvContentName"></param>
        private string RemoveControlChar(string value, int csvContentNo, string csvContentName)
        {
            //ControlCharのみ文字の置換を行う
            string removeCharValue = EDataStringUtil.RemoveControlChars(value);
            // Control characters are always removed. Removing any adds a C003_03_02 Caution, and
            // the cleaned value is returned.
            bool isSameRemoveCharValue = PCdeskValidationChecker.IsSameString(value, removeCharValue);

            //ControlCharの削除は必ず実行しControlCharの変換の個数に使用する
            value = removeCharValue;

            //ControlCharの変換があった場合はエラーを出力
            if (!isSameRemoveCharValue)
            {
                this.PCdeskErrorMessageManager.AddErrorMessage(
                    new PCdeskErrorMessage(
                       PCdeskErrorType.Caution,
                       PCdeskErrorMessage.PCdeskValidationErrorCode.C003_03_02,
                       EmployeeCode,
                       EmployeeName
                    )
                    .SetMessageHeader(csvContentNo, csvContentName)
                    .Set_C003_03_02_Messsage()
                );
            }
            return value;
        }

        private void CheckStringTypeWithMessage(string value, EDataFile.CharType charType, int csvContentNo, string csvContentName)
        {
            //文字型装置性のチェック
            if (!PCdeskValidationChecker.IsValidCharType(value, charType))
            {
                // A value that still does not match the character type after conversion is a Fatal
                // E003_03.
                this.PCdeskErrorMessageManager.AddErrorMessage(
                    new PCdeskErrorMessage(
                       PCdeskErrorType.Fatal,
                       PCdeskErrorMessage.PCdeskValidationErrorCode.E003_03,
                       EmployeeCode,
                       EmployeeName
                    )
                    .SetMessageHeader(csvContentNo, csvContentName)
                    .Set_E003_03_Messsage(charType)
                    );

                return;
            }
        }

        /// <summary>
        /// 文字型の名前を表示する
        /// </summary>
        /// <param name="charType"></param>
        /// <returns></returns>
        public static string GetCharTypeNameAssumption(EDataFile.CharType charType)
        {
            switch (charType)
            {
                case EDataFile.CharType.Zenkaku:
                    return "全角";
                case EDataFile.CharType.Hankaku:
                    return "半角英数字";
                case EDataFile.CharType.Number:
                    return "数字";
                case EDataFile.CharType.HankakuKana:
                    return "半角カナ";
                default:
                    // Character types not listed give an empty label.
                    return string.Empty;
            }
        }

        //文字連結のパース後の文字型の名前を表示する
        public static string GetCharTypeNameAfterParse(EDataFile.CharType charType)
        {
            switch (charType)
            {
                case EDataFile.CharType.Zenkaku:
                    return "全角";
                case EDataFile.CharType.Hankaku:
                // Hankaku and HankakuKana share one label here, unlike in
                // GetCharTypeNameAssumption.
                case EDataFile.CharType.HankakuKana:
                    return "半角";
                case EDataFile.CharType.Number:
                    return "数字";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// PCdeskのエラーメッセージ内容に致命的なエラーがあったらtrue,なかったらfalse.
        /// </summary>
        /// <returns></returns>
        public bool HasFatalError()
        {
            // A missing manager or message list counts as no fatal error.
            if (this.PCdeskErrorMessageManager == null || this.PCdeskErrorMessageManager.PcdeskErrorMessageList == null)
            {
                return false;
            }

            foreach (var message in this.PCdeskErrorMessageManager.PcdeskErrorMessageList)
            {
                // Caution messages never count, and the first Fatal message ends the scan.
                if (message.PCdeskErrorType == PCdeskErrorType.Fatal) return true;
            }
            return false;
        }

        #endregion

    }
}
