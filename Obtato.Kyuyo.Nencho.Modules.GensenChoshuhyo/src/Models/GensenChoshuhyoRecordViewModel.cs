/*
 * Presents one employee's row on the withholding-slip list. Id, name and submission municipality
 * are set directly, while the slip data arrives later as a GensenChoshuhyoInfoData object assigned
 * through the GensenChoshuhyoInfoData property. Until that object is set, IsLoaded is false,
 * data-backed getters return null or false, and their setters do nothing. Assigning the object
 * also hands it to the wrapped EmployeeModel. Each 摘要 setter, on a real change, turns on its
 * matching 手入力 flag.
 */
using System;
using System.Linq.Expressions;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models
{
    /// <summary>
    /// エンティティ 従業員RecordViewModelクラス
    /// </summary>
    public class GensenChoshuhyoRecordViewModel : NotifyPropertyChangedObject
    {
        /// <summary>
        /// The employee model must not be null: the GensenChoshuhyoInfoData setter writes through
        /// it, so a null here fails on the first data assignment.
        /// </summary>
        public GensenChoshuhyoRecordViewModel(EmployeeModel employeeModel)
        {
            EmployeeModel = employeeModel;
        }

        public EmployeeModel EmployeeModel { get; private set; }

        

        /// <summary>
        /// Stays -1 until a caller sets EmployeeId. LoadDetail in the list view model matches
        /// fetched slip data to rows by this value, so a row still at -1 finds no data.
        /// </summary>
        private long _EmployeeId = -1;
        private GensenChoshuhyoInfoData gensenChoshuhyoInfoData;
        private bool _IsChecked;
        private string _氏名;
        private string _提出先市区町村;

        public GensenChoshuhyoInfoData GensenChoshuhyoInfoData
        {
            get
            {
                return gensenChoshuhyoInfoData;
            }
            set
            {
                // Stored here and on the employee model before any notification, so bound views
                // re-read from the new object. The notifications cover the submission flag, the
                // type, and the four 摘要 lines with their 手入力 flags.
                gensenChoshuhyoInfoData = value;
                EmployeeModel.GensenChoshuhyoInfoData = value;

                NotifyPropertyChanged(() => 源泉徴収票提出);
                NotifyPropertyChanged(() => Is源泉徴収票提出手入力);
                NotifyPropertyChanged(() => 種別);

                NotifyPropertyChanged(() => 摘要1);
                NotifyPropertyChanged(() => Is摘要1手入力);
                NotifyPropertyChanged(() => 摘要2);
                NotifyPropertyChanged(() => Is摘要2手入力);
                NotifyPropertyChanged(() => 摘要3);
                NotifyPropertyChanged(() => Is摘要3手入力);
                NotifyPropertyChanged(() => 摘要4);
                NotifyPropertyChanged(() => Is摘要4手入力);
            }
        }


        /// <summary>
        /// データロードされているか。
        /// </summary>
        public bool IsLoaded
        {
            // Rows built by the list load start unloaded and become loaded once detail data is
            // attached to them.
            get { return gensenChoshuhyoInfoData != null; }
        }

        /// <summary>
        /// 印刷対象に選択されているかどうか取得設定
        /// </summary>
        public bool IsChecked
        {
            get { return _IsChecked; }
            set
            {
                // An equal value returns early, so no change event is raised. The list view model
                // listens for this event to refresh its select-all and checked-row state.
                if (_IsChecked == value)
                    return;

                _IsChecked = value;
                NotifyPropertyChanged(() => IsChecked);
            }
        }

        /// <summary>
        /// ID取得設定
        /// </summary>
        public long EmployeeId
        {
            get { return _EmployeeId; }
            set
            {
                if (_EmployeeId == value)
                    return;

                _EmployeeId = value;
                NotifyPropertyChanged(() => EmployeeId);
            }
        }


        /// <summary>
        /// 氏名取得設定
        /// </summary>
        public string 氏名
        {
            get { return _氏名; }
            set
            {
                if (_氏名 == value)
                    return;

                _氏名 = value;
                NotifyPropertyChanged(() => 氏名);
            }
        }

        public string 提出先市区町村
        {
            get { return _提出先市区町村; }
            set
            {
                if (_提出先市区町村 == value)
                    return;

                _提出先市区町村 = value;
                NotifyPropertyChanged(() => 提出先市区町村);
            }
        }


        /* ***********************************
        * 　源泉徴収票提出
        ************************************* */
        public bool? 源泉徴収票提出
        {
            // Null when no data is loaded, so a bound three-state control can show no choice;
            // otherwise the stored 税務署提出有無 value.
            get { return !IsLoaded ? new Nullable<bool>() : new Nullable<bool>(gensenChoshuhyoInfoData != null ? gensenChoshuhyoInfoData.税務署提出有無 : false); }
            set
            {
                // A null coming back from the binding is ignored, so the stored flag is only ever
                // set to true or false. Unlike the 摘要 setters, this does not touch Is源泉徴収票提出手入力.
                if (!value.HasValue)
                    return;

                if (gensenChoshuhyoInfoData == null)
                    return;

                if (gensenChoshuhyoInfoData.税務署提出有無 != value.Value)
                {
                    gensenChoshuhyoInfoData.税務署提出有無 = value.Value;
                    NotifyPropertyChanged(() => 源泉徴収票提出);
                }
            }
        }

        public bool Is源泉徴収票提出手入力
        {
            get
            {
                // With no data the flag reads false and writes are dropped, the same as the other
                // data-backed properties.
                if (gensenChoshuhyoInfoData == null)
                    return false;

                return gensenChoshuhyoInfoData.税務署提出有無手入力フラグ;
            }
            set
            {
                if (gensenChoshuhyoInfoData == null)
                    return;

                if (gensenChoshuhyoInfoData.税務署提出有無手入力フラグ == value)
                    return;
                gensenChoshuhyoInfoData.税務署提出有無手入力フラグ = value;

                NotifyPropertyChanged(() => Is源泉徴収票提出手入力);
            }
        }

        public string 種別
        {
            get
            {
                if (gensenChoshuhyoInfoData == null)
                    return null;

                return gensenChoshuhyoInfoData.給与等支給種別;
            }
            set
            {
                if (gensenChoshuhyoInfoData == null)
                    return;

                // Ordinal string comparison. Null and an empty string count as different, so
                // switching between them still stores and notifies.
                if (gensenChoshuhyoInfoData.給与等支給種別 != value)
                {
                    gensenChoshuhyoInfoData.給与等支給種別 = value;
                    NotifyPropertyChanged(() => 種別);
                }
            }
        }

        public string 摘要1
        {
            get
            {
                if (gensenChoshuhyoInfoData == null)
                    return null;

                // 摘要List must hold at least four entries: the four 摘要 properties read indexes 0 to
                // 3, and a shorter list throws on access.
                return gensenChoshuhyoInfoData.摘要List[0];
            }
            set
            {
                if (gensenChoshuhyoInfoData == null)
                    return;

                // Only a real change marks the line as hand-entered; writing the value it already
                // holds leaves Is摘要1手入力 as it was.
                if (gensenChoshuhyoInfoData.摘要List[0] != value)
                {
                    gensenChoshuhyoInfoData.摘要List[0] = value;
                    // Going through the property raises the flag's own change event, and only if
                    // it was false. Because this runs before 摘要1 is notified, both are already
                    // updated when the text notification fires.
                    Is摘要1手入力 = true;
                    NotifyPropertyChanged(() => 摘要1);
                }
            }
        }

        public bool Is摘要1手入力
        {
            get
            {
                if (gensenChoshuhyoInfoData == null)
                    return false;

                // 摘要欄手入力フラグList is indexed in step with 摘要List, so index 0 here pairs with 摘要1.
                return gensenChoshuhyoInfoData.摘要欄手入力フラグList[0];
            }
            set
            {
                if (gensenChoshuhyoInfoData == null)
                    return;

                // A caller may set this back to false; the next change to 摘要1 sets it true again.
                if (gensenChoshuhyoInfoData.摘要欄手入力フラグList[0] == value)
                    return;

                gensenChoshuhyoInfoData.摘要欄手入力フラグList[0] = value;

                NotifyPropertyChanged(() => Is摘要1手入力);
            }
        }

        public string 摘要2
        {
            get
            {
                if (gensenChoshuhyoInfoData == null)
                    return null;

                return gensenChoshuhyoInfoData.摘要List[1];
            }
            set
            {
                if (gensenChoshuhyoInfoData == null)
                    return;

                if (gensenChoshuhyoInfoData.摘要List[1] != value)
                {
                    // Same pattern as 摘要1 at index 1: a changed value marks Is摘要2手入力 true before
                    // 摘要2 is notified.
                    gensenChoshuhyoInfoData.摘要List[1] = value;
                    Is摘要2手入力 = true;
                    NotifyPropertyChanged(() => 摘要2);
                }
            }
        }

        public bool Is摘要2手入力
        {
            get
            {
                if (gensenChoshuhyoInfoData == null)
                    return false;

                return gensenChoshuhyoInfoData.摘要欄手入力フラグList[1];
            }
            set
            {
                if (gensenChoshuhyoInfoData == null)
                    return;

                if (gensenChoshuhyoInfoData.摘要欄手入力フラグList[1] == value)
                    return;

                gensenChoshuhyoInfoData.摘要欄手入力フラグList[1] = value;

                NotifyPropertyChanged(() => Is摘要2手入力);
            }
        }

        public string 摘要3
        {
            get
            {
                if (gensenChoshuhyoInfoData == null)
                    return null;

                return gensenChoshuhyoInfoData.摘要List[2];
            }
            set
            {
                if (gensenChoshuhyoInfoData == null)
                    return;

                if (gensenChoshuhyoInfoData.摘要List[2] != value)
                {
                    gensenChoshuhyoInfoData.摘要List[2] = value;
                    // Same pattern at index 2, marking Is摘要3手入力.
                    Is摘要3手入力 = true;
                    NotifyPropertyChanged(() => 摘要3);
                }
            }
        }

        public bool Is摘要3手入力
        {
            get
            {
                if (gensenChoshuhyoInfoData == null)
                    return false;

                return gensenChoshuhyoInfoData.摘要欄手入力フラグList[2];
            }
            set
            {
                if (gensenChoshuhyoInfoData == null)
                    return;

                if (gensenChoshuhyoInfoData.摘要欄手入力フラグList[2] == value)
                    return;

                gensenChoshuhyoInfoData.摘要欄手入力フラグList[2] = value;

                NotifyPropertyChanged(() => Is摘要3手入力);
            }
        }

        public string 摘要4
        {
            get
            {
                if (gensenChoshuhyoInfoData == null)
                    return null;

                return gensenChoshuhyoInfoData.摘要List[3];
            }
            set
            {
                if (gensenChoshuhyoInfoData == null)
                    return;

                if (gensenChoshuhyoInfoData.摘要List[3] != value)
                {
                    gensenChoshuhyoInfoData.摘要List[3] = value;
                    // Same pattern at index 3, marking Is摘要4手入力.
                    Is摘要4手入力 = true;
                    NotifyPropertyChanged(() => 摘要4);
                }
            }
        }

        public bool Is摘要4手入力
        {
            get
            {
                if (gensenChoshuhyoInfoData == null)
                    return false;

                return gensenChoshuhyoInfoData.摘要欄手入力フラグList[3];
            }
            set
            {
                if (gensenChoshuhyoInfoData == null)
                    return;

                if (gensenChoshuhyoInfoData.摘要欄手入力フラグList[3] == value)
                    return;

                gensenChoshuhyoInfoData.摘要欄手入力フラグList[3] = value;

                NotifyPropertyChanged(() => Is摘要4手入力);
            }
        }

        #region オブジェクト メソッド

        public override String ToString()
        {
            // The label says EmployeeCode but the value is EmployeeId; for id 12 and a null name
            // this gives "EmployeeCode=12,氏名=".
            return string.Format("EmployeeCode={0},氏名={1}", EmployeeId, 氏名);
        }
        #endregion
    }
}
