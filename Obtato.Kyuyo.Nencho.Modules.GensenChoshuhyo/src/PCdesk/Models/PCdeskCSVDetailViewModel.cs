/*
 * Builds the rows for one employee on a screen that lists the CSV data for the electronic filing
 * link and lets the user pick one past export as the target of a correction. There is one row for
 * the current data and one row for each earlier export. The current-data row has to be added with
 * AddCentralizationData before AddRegisterData runs, because exported rows are inserted at index
 * 1, directly after it. Every row comes from MakeDetailModel, which copies values out of a
 * positional list of CSV strings. The chosen correction target is not stored on the rows. It lives
 * in the presenter's CorrectionDic, keyed by employee id and holding a row sequence, which
 * AddRegisterData restores or removes and ChangeCheckBoxEnable clears. IsRemakeTarget decides
 * whether a correction is allowed at all.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows;
    using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
    using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View;
    using Obtato.Kyuyo.DataContract;

    /// <summary>
    /// 「電子申告書作成（所得税）連携用ＣＳＶ ＋ 訂正対象選択」画面
    /// </summary>
    public class PCdeskCSVDetailViewModel
    {
        /// <summary>
        /// 従業員名
        /// </summary>
        private string EmployeeName;

        /// <summary>
        /// 従業員Id
        /// </summary>
        public long EmployeeId { get; set; }

        /// <summary>
        /// PCdeskDialogPresenter　インスタンス
        /// </summary>
        private PCdeskDialogPresenter Presenter;

        /// <summary>
        /// モデルリスト
        /// </summary>
        public List<PCdeskCSVDetailModel> ModelList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="employeeName">従業員名</param>
        /// <param name="employeeId">従業員Id</param>
        /// <param name="presenter">Presenter</param>
        public PCdeskCSVDetailViewModel(string employeeName, long employeeId, PCdeskDialogPresenter presenter)
        {
            // Starts empty. AddRegisterData inserts at index 1, so a row, normally the
            // current-data row from AddCentralizationData, must already sit at index 0; on an
            // empty list List.Insert(1, …) throws ArgumentOutOfRangeException.
            this.ModelList = new List<PCdeskCSVDetailModel>();
            // Used only by MakeDetailModel, which copies it into the 従業員名 of every row built here.
            this.EmployeeName = employeeName;
            // Serves as the key into the presenter's CorrectionDic when a correction choice is
            // restored or removed.
            this.EmployeeId = employeeId;
            // The presenter supplies CorrectionDic, which this class reads, removes from and
            // clears, and HenshuCheckBoxCheced, which gates IsRemakeTarget.
            this.Presenter = presenter;
        }

        /// <summary>
        /// コレクション
        /// </summary>
        public ReadOnlyObservableCollection<PCdeskCSVDetailModel> ModelCollection
        {
            // Each read wraps a fresh ObservableCollection copied from ModelList, so the result is
            // a snapshot. Rows added to ModelList afterwards do not appear in it and raise no
            // change notification until the property is read again. The row objects are the same
            // instances, so changes to a row's properties are seen through any snapshot.
            get
            {
                // ObservableCollectionでないと承継が正しく機能しないため。
                // ReadOnlyをしつつ、ObservableCollectionとして公開する。
                return new ReadOnlyObservableCollection<PCdeskCSVDetailModel>(new ObservableCollection<PCdeskCSVDetailModel>(this.ModelList));
            }
        }

        /// <summary>
        /// 現在のデータを追加する
        /// </summary>
        public void AddCentralizationData(PCdeskEmployeeModel model)
        {
            model.GetCSVData();
            // Builds the current-data row. The fixed label goes into the output-time column, the
            // correction checkbox is not visible, and the sequence is 0, which is never compared
            // against CorrectionDic because this row is not built in AddRegisterData.
            PCdeskCSVDetailModel detailModel = this.MakeDetailModel(model.GetCSVData(), "(現在のデータ)", false, 0);

            // 法人であるか
            if (string.IsNullOrEmpty(model.GensenChoshuhyoModel.法人番号))
            {
                // A null or empty 法人番号 on the payer makes this row count as not a corporation.
                // IsEntriedEmployeeDependantMynumber then counts the submitter's number on this
                // row when it is non-empty.
                detailModel.Is法人 = false;
            }
            else
            {
                // Any non-empty 法人番号 marks the row as a corporation, so
                // IsEntriedEmployeeDependantMynumber ignores the submitter's number on it.
                detailModel.Is法人 = true;
            }
            // Appended, so on the empty list built by the constructor it lands at index 0, the
            // slot that AddRegisterData inserts after.
            this.ModelList.Add(detailModel);
        }

        /// <summary>
        /// 出力済みデータを追加する
        /// </summary>
        /// <param name="dataList">データリスト</param>
        /// <param name="submissionType">提出区分</param>
        /// <param name="model">PCdeskEmployeeModel</param>
        public void AddRegisterData(List<PCDeskExportRecordData> dataList, byte submissionType, PCdeskEmployeeModel model)
        {
            // リレーションテーブルにデータがない場合は、処理を行わない。
            if (dataList == null || dataList.Count == 0)
            {
                // Returns before the loop, so nothing is inserted and CorrectionDic is left as it
                // was; an existing entry for this employee is neither restored nor removed on this
                // path.
                return;
            }

            // Each record is inserted at index 1, so the final order is the reverse of dataList.
            // For records A, B, C the list becomes [current, C, B, A].
            foreach (PCDeskExportRecordData data in dataList)
            {
                // The export time becomes display text through ToString, the checkbox column is
                // made visible, and the record's Sequence is kept on the row so a stored
                // correction choice can be matched back to it.
                PCdeskCSVDetailModel detailModel = 
                    this.MakeDetailModel(data.ExportData, data.ExportDateTime.ToString(), true, data.Sequence);

                // 訂正対象の選択状態を復元する
                if (this.Presenter.CorrectionDic.ContainsKey(this.EmployeeId) && this.IsRemakeTarget(submissionType, model))
                {
                    // CorrectionDic holds one sequence per employee. Only rows whose Sequence
                    // equals it are checked again, so a choice of sequence 5 re-checks the row
                    // built from the record with Sequence 5 and leaves the others unchecked.
                    if (this.Presenter.CorrectionDic[this.EmployeeId] == detailModel.Sequence)
                    {
                        // Every row is freshly built with 訂正対象 false, so an earlier selection
                        // survives a rebuild only through the presenter's dictionary.
                        detailModel.訂正対象 = true;
                    }
                }
                // 訂正ではなくなった場合に辞書より削除
                else if (this.Presenter.CorrectionDic.ContainsKey(this.EmployeeId))
                {
                    // Reached when correction is no longer allowed: the edit checkbox is off, this
                    // submission type is not 2, the employee was never exported, or the earlier
                    // document type is neither 2 nor 0. The stored choice is then dropped.
                    // IsRemakeTarget is evaluated again for each record, but its inputs do not
                    // depend on the record, so every record gets the same answer.
                    this.Presenter.CorrectionDic.Remove(this.EmployeeId);
                }

                // 訂正チェックボックスの表示／非表示
                detailModel.IsEnableCheckBox = this.IsRemakeTarget(submissionType, model);

                // (提出義務者の個人番号又は法人番号が)
                // 1.給与支払者の法人番号と等しい⇒法人
                if (detailModel.提出義務者の個人番号又は法人番号.Equals(model.GensenChoshuhyoModel.法人番号))
                {
                    // Rule 1: a submitter number equal to the payer's current corporate number
                    // marks a corporation. The comparison is String.Equals, which is ordinal and
                    // exact.
                    detailModel.Is法人 = true;
                }
                // 2.給与支払者の個人番号と等しい⇒個人
                else if (detailModel.提出義務者の個人番号又は法人番号.Equals(model.GensenChoshuhyoModel.給与支払者の個人番号))
                {
                    // Rule 2: a submitter number equal to the payer's individual number marks an
                    // individual. This is checked only after the corporate-number match fails.
                    detailModel.Is法人 = false;
                }
                // 3.桁数13⇒法人
                else if (detailModel.提出義務者の個人番号又は法人番号.Length == 13)
                {
                    // Rule 3: when the number matches neither of the payer's current numbers, its
                    // length decides. A 13-character value counts as a corporation; a 12-character
                    // value or an empty string falls through to the last branch.
                    detailModel.Is法人 = true;
                }
                else
                {
                    // Everything else is treated as an individual.
                    // IsEntriedEmployeeDependantMynumber counts such a number only when it is
                    // non-empty.
                    detailModel.Is法人 = false;
                }             

                // Index 1 keeps the current-data row first and puts the most recently inserted
                // record right below it.
                this.ModelList.Insert(1, detailModel);
            }
        }

        /// <summary>
        /// 訂正対象として選択できるか
        /// </summary>
        private bool IsRemakeTarget(byte submissionType, PCdeskEmployeeModel model)
        {
            // The presenter's edit checkbox gates all other checks. While it is off, no row can be
            // chosen for correction, and AddRegisterData removes any stored choice for this
            // employee.
            if (!this.Presenter.HenshuCheckBoxCheced)
            {
                return false;
            }

            // 今回の提出区分が「２」である
            if (submissionType != 2)
            {
                // Only submission type 2 for this output can be a correction. Any other value,
                // such as 1, returns false here.
                return false;
            }

            // 過去に出力されている
            if (!model.IsOutput)
            {
                // An employee with no earlier export has nothing to correct.
                return false;
            }

            // 過去に出力した区分が「２」
            // または、過去に出力した区分が「０」
            List<byte> typeOfDocumentList = new List<byte>()
            {
                (byte)2,
                (byte)0
            };
            // All three earlier checks have passed at this point, so the result depends only on
            // the previous document type. For example, 2 or 0 gives true, and 1 gives false.
            return typeOfDocumentList.Exists(k => (model.PCDeskRenekiModel.TypeOfDocument) == k);
        }

        /// <summary>
        /// 訂正チェックボックスの表示／非表示を切り替える
        /// </summary>
        /// <param name="isEnableCheckBox">表示非表示フラグ</param>
        public void ChangeCheckBoxEnable(bool isEnableCheckBox)
        {
            // Applies the same flag to every row, including the current-data row, whose checkbox
            // is built as not visible.
            foreach (PCdeskCSVDetailModel data in this.ModelList)
            {
                data.IsEnableCheckBox = isEnableCheckBox;
                if (!isEnableCheckBox)
                {
                    // Disabling the checkboxes also unchecks each row, so no disabled row stays
                    // selected.
                    data.訂正対象 = false;
                    // Clears the presenter's entire dictionary, including entries for other
                    // employees and not only EmployeeId. Repeating the clear for each row has no
                    // further effect, and with an empty ModelList it never runs.
                    this.Presenter.CorrectionDic.Clear();
                }
            }
        }

        /// <summary>
        /// 登録済みの従業員が扶養者の個人IDの項目を持っているかどうか
        /// </summary>
        /// <returns>true:持っている false:いない</returns>
        public bool IsEntriedEmployeeDependantMynumber()
        {
            // Every row is checked, past exports as well as current data, and one matching row is
            // enough. The submitter's number counts only on rows not marked as a corporation,
            // while the twelve recipient, spouse and dependant numbers count whenever they are
            // non-empty. An empty ModelList returns false.
            bool ret = false;
            // 再提出が含まれる場合があるので全てのデータをチェック
            foreach (var data in this.ModelList)
            {
                // 提出義務者が法人じゃない場合、提出義務者がいる
                if ((!string.IsNullOrEmpty(data.提出義務者の個人番号又は法人番号) && !data.Is法人)
                    // 支払を受ける者の個人番号
                    || !string.IsNullOrEmpty(data.支払を受ける者の個人番号)
                    // 控除対象配偶者の個人番号
                    || !string.IsNullOrEmpty(data.控除対象配偶者の個人番号)
                    // 控除対象扶養親族1の個人番号
                    || !string.IsNullOrEmpty(data.控除対象扶養親族1の個人番号)
                    // 控除対象扶養親族2の個人番号
                    || !string.IsNullOrEmpty(data.控除対象扶養親族2の個人番号)
                    // 控除対象扶養親族3の個人番号
                    || !string.IsNullOrEmpty(data.控除対象扶養親族3の個人番号)
                    // 控除対象扶養親族4の個人番号
                    || !string.IsNullOrEmpty(data.控除対象扶養親族4の個人番号)
                    // 十六歳未満の扶養親族1の個人番号
                    || !string.IsNullOrEmpty(data.十六歳未満の扶養親族1の個人番号)
                    // 十六歳未満の扶養親族2の個人番号
                    || !string.IsNullOrEmpty(data.十六歳未満の扶養親族2の個人番号)
                    // 十六歳未満の扶養親族3の個人番号
                    || !string.IsNullOrEmpty(data.十六歳未満の扶養親族3の個人番号)
                    // 十六歳未満の扶養親族4の個人番号
                    || !string.IsNullOrEmpty(data.十六歳未満の扶養親族4の個人番号)
                    // 五人目以降の控除対象扶養親族の個人番号
                    || !string.IsNullOrEmpty(data.五人目以降の控除対象扶養親族の個人番号)
                    // 五人目以降の16歳未満の扶養親族の個人番号
                    || !string.IsNullOrEmpty(data.五人目以降の16歳未満の扶養親族の個人番号))
                {
                    // Example: a corporate row whose only filled number is its 13-character
                    // submitter number does not match, but the same row with a non-empty recipient
                    // number does.
                    ret = true;
                }

                if (ret)
                {
                    // Stops at the first matching row; rows after it are not examined, because the
                    // result cannot change.
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// PCdeskCSVDetailModelのデータを作る
        /// </summary>
        private PCdeskCSVDetailModel MakeDetailModel(List<string> data, string outputTime, bool isVisibleCheckBox, long sequence)
        {
            // Every value is looked up by position: GetCsvContentNumberForIndex turns each CSV
            // item into an index into data, so data must be long enough for the largest index or
            // the list indexer throws ArgumentOutOfRangeException. Values are copied as strings,
            // and only the two address fields pass through StringUtil.RemoveCarriageReturn.
            // IsVisibleCheckBox comes from the caller, while IsEnableCheckBox and Is法人 are set
            // afterwards by the Add methods.
            return new PCdeskCSVDetailModel()
            {
                Sequence = sequence,

                // 訂正チェックボックスの表示／非表示
                IsVisibleCheckBox = isVisibleCheckBox,

                // デフォルトはFalse
                訂正対象 = false,

                CSV出力日時 = outputTime,

                従業員名 = this.EmployeeName,

                法定資料の種類 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.法定資料の種類)],
                整理番号１ = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.整理番号１)],
                本支店等区分番号 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.本支店等区分番号)],

                // 改行を取り除く
                提出義務者の住所 = StringUtil.RemoveCarriageReturn(data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.提出義務者の住所_居所_又は所在地)]),

                提出義務者の氏名 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.提出義務者の氏名又は名称)],
                提出義務者の電話番号 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.提出義務者の電話番号)],
                整理番号２ = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.整理番号２)],
                提出者の住所 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.提出者の住所_居所_又は所在地)],
                提出者の氏名 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.提出者の氏名又は名称)],
                提出区分 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.提出区分_訂正表示_)],
                年分 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.年分)],

                // 改行を取り除く
                支払を受ける者の住所 = StringUtil.RemoveCarriageReturn(data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.支払を受ける者_住所又は居所)]),
                
                支払を受ける者の国外住所表示 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.支払を受ける者_国外住所表示)],
                支払を受ける者の氏名 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.支払を受ける者_氏名)],
                支払を受ける者の役職名 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.支払を受ける者_役職名)],
                種別 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.種別)],
                支払金額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.支払金額)],
                未払金額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.未払金額)],
                給与所得控除後の金額_調整控除後 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.給与所得控除後の給与等の金額_調整控除後_)],
                所得控除の合計額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.所得控除の額の合計額)],
                源泉徴収税額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.源泉徴収税額)],
                未徴収税額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.未徴収税額)],
                控除対象配偶者 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.源泉_控除対象配偶者の有無)],
                老人控除対象配偶者 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.老人控除対象配偶者)],
                配偶者控除の額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.配偶者_特別_控除の額)],
                控除対象扶養親族数の特定の主 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族の数_特定_主)],
                控除対象扶養親族数の特定の従 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族の数_特定_従)],
                控除対象扶養親族数の老人の主 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族の数_老人_主)],
                控除対象扶養親族数の老人の上 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族の数_老人_上の内訳)],
                控除対象扶養親族数の老人の従 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族の数_老人_従)],
                控除対象扶養親族数のその他の主 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族の数_その他_主)],
                控除対象扶養親族数のその他の従 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族の数_その他_従)],

                障害者数の特別障害者 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.障害者の数_特別障害者)],
                障害者数の上の内訳 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.障害者の数_上の内訳)],
                障害者数のその他 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.障害者の数_その他)],

                社会保険料等の金額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.社会保険料等の金額)],
                上の内訳 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.上の内訳)],
                生命保険料の控除額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.生命保険料の控除額)],
                地震保険料の控除額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.地震保険料の控除額)],
                住宅借入金等特別控除等の額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.住宅借入金等特別控除等の額)],
                旧個人年金保険料の金額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.旧個人年金保険料の金額)],
                配偶者の合計所得 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.配偶者の合計所得)],
                旧長期損害保険料の金額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.旧長期損害保険料の金額)],
                受給者の生年月日の元号 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.受給者の生年月日_元号)],
                受給者の生年月日の年 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.受給者の生年月日_年)],
                受給者の生年月日の月 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.受給者の生年月日_月)],
                受給者の生年月日の日 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.受給者の生年月日_日)],
                夫あり = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.夫あり)],
                未成年者 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.未成年者)],
                乙欄適用 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.乙欄適用)],
                本人が特別障害者 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.本人が_特別障害者)],
                本人がその他の障害者 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.本人が_その他の障害者)],
                老年者 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.老年者)],
                寡婦 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.寡婦)],
                寡夫 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.寡夫)],
                勤労学生 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.勤労学生)],
                死亡退職 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.死亡退職)],
                災害者 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.災害者)],
                外国人 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.外国人)],
                中途就_退職 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.中途就_退職_中途就職_退職の区分)],
                中途就_退職の年 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.中途就_退職_年)],
                中途就_退職の月 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.中途就_退職_月)],
                中途就_退職の日 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.中途就_退職_日)],

                他の支払者の住所 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.他の支払者_住所_居所_又は所在地)],

                他の支払者の国外住所表示 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.他の支払者_国外住所表示)],
                他の支払者の氏名 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.他の支払者_氏名又は名称)],
                他の支払者の給与等の金額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.他の支払者_給与等の金額)],
                他の支払者の徴収した金額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.他の支払者_徴収した金額)],
                他の支払者の社会保険料の金額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.他の支払者_控除した社会保険料の金額)],
                災害者に係る徴収猶予税額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.災害者に係る徴収猶予税額)],
                他の支払者のもとを退職した年月日の年 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.他の支払者のもとを退職した年月日_年)],
                他の支払者のもとを退職した年月日の月 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.他の支払者のもとを退職した年月日_月)],
                他の支払者のもとを退職した年月日の日 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.他の支払者のもとを退職した年月日_日)],
                住宅借入金等特別控除1回目の年 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.住宅借入金等特別控除等適用家屋居住年月日_1回目_年)],
                住宅借入金等特別控除1回目の月 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.住宅借入金等特別控除等適用家屋居住年月日_1回目_月)],
                住宅借入金等特別控除1回目の日 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.住宅借入金等特別控除等適用家屋居住年月日_1回目_日)],
                住宅借入金等特別控除適用数 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.住宅借入金等特別控除適用数)],
                住宅借入金等特別控除可能額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.住宅借入金等特別控除可能額)],
                住宅借入金等特別控除区分1回目 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.住宅借入金等特別控除区分_1回目)],
                住宅借入金等1回目の額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.住宅借入金等の額_1回目)],
                住宅借入金等特別控除2回目の年 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.住宅借入金等特別控除等適用家屋居住年月日_2回目_年)],
                住宅借入金等特別控除2回目の月 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.住宅借入金等特別控除等適用家屋居住年月日_2回目_月)],
                住宅借入金等特別控除2回目の日 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.住宅借入金等特別控除等適用家屋居住年月日_2回目_日)],
                住宅借入金等特別控除区分2回目 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.住宅借入金等特別控除区分_2回目)],
                住宅借入金等2回目の額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.住宅借入金等の額_2回目)],
                摘要 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.摘要)],
                新生命保険料の金額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.新生命保険料の金額)],
                旧生命保険料の金額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.旧生命保険料の金額)],
                介護医療保険料の金額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.介護医療保険料の金額)],
                新個人年金保険料の金額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.新個人年金保険料の金額)],
                十六歳未満扶養親族の数 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._16歳未満扶養親族の数)],
                国民年金保険料等の金額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.国民年金保険料等の金額)],
                非居住者である親族の数 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.非居住者である親族の数)],
                提出義務者の個人番号又は法人番号 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.提出義務者の個人番号又は法人番号)],
                支払を受ける者の個人番号 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.支払を受ける者の個人番号)],
                控除対象配偶者のフリガナ = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.源泉_特別_控除対象配偶者_フリガナ)],
                控除対象配偶者の氏名 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.源泉_特別_控除対象配偶者_氏名)],
                控除対象配偶者の区分 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.源泉_特別_控除対象配偶者_区分)],
                控除対象配偶者の個人番号 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.源泉_特別_控除対象配偶者_個人番号)],
                控除対象扶養親族1のフリガナ = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族_1_フリガナ)],
                控除対象扶養親族1の氏名 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族_1_氏名)],
                控除対象扶養親族1の区分 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族_1_区分)],
                控除対象扶養親族1の個人番号 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族_1_個人番号)],
                控除対象扶養親族2のフリガナ = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族_2_フリガナ)],
                控除対象扶養親族2の氏名 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族_2_氏名)],
                控除対象扶養親族2の区分 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族_2_区分)],
                控除対象扶養親族2の個人番号 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族_2_個人番号)],
                控除対象扶養親族3のフリガナ = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族_3_フリガナ)],
                控除対象扶養親族3の氏名 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族_3_氏名)],
                控除対象扶養親族3の区分 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族_3_区分)],
                控除対象扶養親族3の個人番号 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族_3_個人番号)],
                控除対象扶養親族4のフリガナ = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族_4_フリガナ)],
                控除対象扶養親族4の氏名 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族_4_氏名)],
                控除対象扶養親族4の区分 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族_4_区分)],
                控除対象扶養親族4の個人番号 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.控除対象扶養親族_4_個人番号)],
                十六歳未満の扶養親族1のフリガナ = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_1_フリガナ)],
                十六歳未満の扶養親族1の氏名 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_1_氏名)],
                十六歳未満の扶養親族1の区分 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_1_区分)],
                十六歳未満の扶養親族1の個人番号 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_1_個人番号)],
                十六歳未満の扶養親族2のフリガナ = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_2_フリガナ)],
                十六歳未満の扶養親族2の氏名 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_2_氏名)],
                十六歳未満の扶養親族2の区分 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_2_区分)],
                十六歳未満の扶養親族2の個人番号 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_2_個人番号)],
                十六歳未満の扶養親族3のフリガナ = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_3_フリガナ)],
                十六歳未満の扶養親族3の氏名 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_3_氏名)],
                十六歳未満の扶養親族3の区分 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_3_区分)],
                十六歳未満の扶養親族3の個人番号 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_3_個人番号)],
                十六歳未満の扶養親族4のフリガナ = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_4_フリガナ)],
                十六歳未満の扶養親族4の氏名 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_4_氏名)],
                十六歳未満の扶養親族4の区分 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_4_区分)],
                十六歳未満の扶養親族4の個人番号 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_4_個人番号)],
                五人目以降の控除対象扶養親族の個人番号 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._5人目以降の控除対象扶養親族の個人番号)],
                五人目以降の16歳未満の扶養親族の個人番号 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber._5人目以降の16歳未満の扶養親族の個人番号)],

                普通徴収 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.普通徴収)],
                青色専従者 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.青色専従者)],
                条約免除 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.条約免除)],
                支払を受ける者のフリガナ = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.支払を受ける者のフリガナ)],
                受給者番号 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.受給者番号)],
                提出先市町村コード = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.提出先市町村コード)],
                指定番号 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.指定番号)],
                基礎控除の額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.基礎控除の額)],
                所得金額調整控除額 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.所得金額調整控除額)],
                ひとり親 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.ひとり親)],
                作成区分 = data[PCdeskConstant.GetCsvContentNumberForIndex(PCdeskConstant.CsvContentNumber.作成区分)]
            };
        }
    }
}
