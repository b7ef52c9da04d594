/*
 * Wraps one EmployeeModel as a bindable grid row that exposes its code, names, entry and leaving
 * dates, and the image paths for its status and label marks. Most getters read through to the
 * wrapped model on every access. Setters write into that model and then raise PropertyChanged for
 * the mark properties derived from the changed value, not for themselves. AddFusen turns a
 * collection of label filters into column images and per-column filter lists, which stay null
 * until it runs. Selection is owned by the parent view model, so changes made outside this row
 * reach bindings only through the three Notify methods at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Obtato.Kyuyo.DataContract;
using static Obtato.Kyuyo.DataContract.LabelFilterContainerData.FilteringConditionData;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.MainWindowLib.Extensions;
using System.Windows.Media;
using System.Windows;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model
{
    /// <summary>
    /// Holds no copy of employee data: apart from the check flag, the image fields and the label
    /// lists, every value is read from or written to the wrapped EmployeeModel when it is accessed.
    /// </summary>
    public class EmployeeGridItemViewModel : NotifyPropertyChangedObject
    {
        #region メンバ変数

        /// <summary>
        /// The same EmployeeModel instance handed to the constructor; the setters below change it
        /// directly, so any other holder of that instance sees the change.
        /// </summary>
        private EmployeeModel _employee;
        /// <summary>
        /// Supplies PaymentRule, whose date display format is used by NyushaDate and TaishokuDate.
        /// </summary>
        private CommonMasterModel _commonMasterModel;
        /// <summary>
        /// Asked for this row's selection state on every read of IsSelected.
        /// </summary>
        private EmployeeGridViewModel _parentViewModel;
        /// <summary>
        /// Lives only in this row and is not written to the EmployeeModel, unlike
        /// DoNenchoCalculation.
        /// </summary>
        private Boolean _isChecked;
        /// <summary>
        /// Image backing fields: null means no icon in that cell. _haigushaKojoFusenMark backs
        /// KihaishoKojoFusenMark.
        /// </summary>
        private ImageSource _nameSystemFusenMark = null;
        private ImageSource _nameUserFusenMark = null;
        private ImageSource _fuyoKojoFusenMark = null;
        private ImageSource _seimeiHokenFusenMark = null;
        private ImageSource _hokenryoKojoFusenMark = null;
        private ImageSource _haigushaKojoFusenMark = null;
        private ImageSource _jutakuLoanFusenMark = null;
        private ImageSource _zenshokuFusenMark = null;

        #endregion

        #region プロパティ

        public Boolean IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                // Returns early when the value is unchanged, so a repeated assignment raises no
                // event.
                if (_isChecked == value)
                {
                    return;
                }
                _isChecked = value;
                NotifyPropertyChanged(() => IsChecked);
            }
        }

        public Boolean IsSelected
        {
            // Has no backing field, so the value can change without this row knowing;
            // NotifySelectionChanged is what raises its change event.
            get { return _parentViewModel.IsSelected(this); }
        }

        public String Code
        {
            get { return _employee.Code; }
        }

        public String FullName
        {
            get { return _employee.FullName; }
        }

        public String FamilyNameRuby
        {
            get { return _employee.FamilyNameRuby; }
        }

        public String PersonalNameRuby
        {
            get { return _employee.PersonalNameRuby; }
        }

        public String NameRuby
        {
            // Joins the two readings with no separator. C# string concatenation treats a null part
            // as empty, so "A" and "B" give "AB", and "A" with a null personal reading gives "A".
            get { return _employee.FamilyNameRuby + _employee.PersonalNameRuby; }
        }

        public ImageSource NameSystemFusenMark
        {
            get { return _nameSystemFusenMark; }
            set
            {
                // The Equals test catches an equal but distinct image instance. The == test
                // catches both values being null, where Equals cannot be called on the null field.
                if ((_nameSystemFusenMark != null && _nameSystemFusenMark.Equals(value))
                    || _nameSystemFusenMark == value)
                {
                    return;
                }
                _nameSystemFusenMark = value;
                NotifyPropertyChanged(() => NameSystemFusenMark);
            }
        }

        public ImageSource NameUserFusenMark
        {
            get { return _nameUserFusenMark; }
            set
            {
                if ((_nameUserFusenMark != null && _nameUserFusenMark.Equals(value))
                    || _nameUserFusenMark == value)
                {
                    return;
                }
                _nameUserFusenMark = value;
                NotifyPropertyChanged(() => NameUserFusenMark);
            }
        }

        public String NyushaDate
        {
            get
            {
                // Reads the entrance date through ZenshokuInfoContainerData. A date that
                // CommonBizLogic.IsNullDate reports as empty gives an empty cell instead of a
                // formatted value.
                var date = _employee.ZenshokuInfoContainerData.EmployeeEntranceInfo.EntranceDate;
                if (CommonBizLogic.IsNullDate(date))
                {
                    return "";
                }
                // Formats the date with the payment rule's display format on every read; nothing
                // is cached.
                return CommonBizLogic.日付を文字列で表現する(date, _commonMasterModel.PaymentRule.日付の表示形式, true, true);
            }
        }

        public String TaishokuDate
        {
            get
            {
                // The employment check runs first, so a leaving date still stored for an employee
                // who counts as employed is hidden.
                if (EmployeeBizLogic.Is在籍中(_employee.EmployeeBasicInfoData.就業状況))
                {
                    return "";
                }
                var date = _employee.EmployeeBasicInfoData.退職年月日;

                // Same empty-date rule as NyushaDate, applied only to employees who are not
                // employed.
                if (CommonBizLogic.IsNullDate(date))
                {
                    return "";
                }
                return CommonBizLogic.日付を文字列で表現する(date, _commonMasterModel.PaymentRule.日付の表示形式, true, true);
            }
        }

        /// <summary>
        /// AddFusen fills this with system-label filters that name this employee, at most one per
        /// SystemCode. It stays null until AddFusen is called.
        /// </summary>
        public List<LabelFilterModel> WholeFusenDataList { get; set; }

        public ImageSource FuyoKojoFusenMark
        {
            get { return _fuyoKojoFusenMark; }
            set
            {
                // Uses only the != test, with no Equals call as in the two name marks.
                if (_fuyoKojoFusenMark != value)
                {
                    _fuyoKojoFusenMark = value;
                    NotifyPropertyChanged(() => FuyoKojoFusenMark);
                }
            }
        }

        /// <summary>
        /// AddFusen fills this with every system-label filter that names this employee with the
        /// FuyoKojo destination; user labels are never added.
        /// </summary>
        public List<LabelFilterModel> FuyoKojoFusenDataList { get; set; }

        public ImageSource SeimeiHokenFusenMark
        {
            get { return _seimeiHokenFusenMark; }
            set
            {
                if (_seimeiHokenFusenMark != value)
                {
                    _seimeiHokenFusenMark = value;
                    NotifyPropertyChanged(() => SeimeiHokenFusenMark);
                }
            }
        }

        public List<LabelFilterModel> SeimeiHokenFusenDataList { get; set; }

        public ImageSource HokenryoKojoFusenMark
        {
            get { return _hokenryoKojoFusenMark; }
            set
            {
                if (_hokenryoKojoFusenMark != value)
                {
                    _hokenryoKojoFusenMark = value;
                    NotifyPropertyChanged(() => HokenryoKojoFusenMark);
                }
            }
        }

        public List<LabelFilterModel> HokenryoKojoFusenDataList { get; set; }

        public ImageSource KihaishoKojoFusenMark
        {
            get { return _haigushaKojoFusenMark; }
            set
            {
                if (_haigushaKojoFusenMark != value)
                {
                    _haigushaKojoFusenMark = value;
                    NotifyPropertyChanged(() => KihaishoKojoFusenMark);
                }
            }
        }

        public List<LabelFilterModel> HaigushaKojoFusenDataList { get; set; }

        public ImageSource JutakuLoanFusenMark
        {
            get { return _jutakuLoanFusenMark; }
            set
            {
                if (_jutakuLoanFusenMark != value)
                {
                    _jutakuLoanFusenMark = value;
                    NotifyPropertyChanged(() => JutakuLoanFusenMark);
                }
            }
        }

        public List<LabelFilterModel> JutakuLoanFusenDataList { get; set; }

        public ImageSource ZenshokuFusenMark
        {
            get { return _zenshokuFusenMark; }
            set
            {
                if (_zenshokuFusenMark != value)
                {
                    _zenshokuFusenMark = value;
                    NotifyPropertyChanged(() => ZenshokuFusenMark);
                }
            }
        }

        public List<LabelFilterModel> ZenshokuFusenDataList { get; set; }

        /// <summary>
        /// Component resource paths into this module's Resources folder. The mark properties below
        /// return one of these strings, or "" for no image.
        /// </summary>
        public const String DoneMark = @"/Obtato.Kyuyo.Nencho.Modules.Employee;component/Resources/Done.png";
        public const String NotDoneMark = @"/Obtato.Kyuyo.Nencho.Modules.Employee;component/Resources/NotDone.png";
        public const String DoingMark = @"/Obtato.Kyuyo.Nencho.Modules.Employee;component/Resources/Doing.png";
        public const String NotRequiredMark = @"/Obtato.Kyuyo.Nencho.Modules.Employee;component/Resources/NotRequired.png";
        public const String AfterCalculationMark = @"/Obtato.Kyuyo.Nencho.Modules.Employee;component/Resources/AfterCalculation.png";
        public const String SeisanKyuyoDoneMark = @"/Obtato.Kyuyo.Nencho.Modules.Employee;component/Resources/SeisanKyuyoDone.png";
        public const String SeisanGenkinDoneMark = @"/Obtato.Kyuyo.Nencho.Modules.Employee;component/Resources/SeisanGenkinDone.png";
        public const String SeisanShoyoDoneMark = @"/Obtato.Kyuyo.Nencho.Modules.Employee;component/Resources/SeisanShoyoDone.png";

        public String SeisanHouhoStatusString
        {
            // The text comes from EmployeeBizLogic on each read; this class raises no change event
            // for it.
            get { return EmployeeBizLogic.精算形態ToString(_employee); }
        }

        public Int64 Id
        {
            get { return _employee.Id; }
        }

        /// <summary>
        /// 年調対象フラグ。
        /// 借入金一覧で表示。
        /// Employee.NenchoCalculationStatus = 処理対象　の場合のみ変更可。
        /// 
        /// 2010/12/09 これを操作するのはGrid上のチェックボックスだけなので
        /// Grid上のチェックボックス -> この年調対象フラグ
        /// この年調対象フラグ -> DB
        /// で必要。借入金一覧で操作しても反映されない。
        /// </summary>
        public Boolean DoNenchoCalculation
        {
            // Reads and writes the model's flag directly; the grid checkbox is the only path
            // described for changing it.
            get { return _employee.DoNenchoCalculation; }
            set
            {
                if (_employee.DoNenchoCalculation == value)
                {
                    return;
                }
                _employee.DoNenchoCalculation = value;
                // Raises changes for the two marks instead of for DoNenchoCalculation itself, so a
                // binding to this property's own value is not refreshed by this setter. Re-reading
                // NenchoCalculationMark after this event also runs its load and save on the model.
                NotifyPropertyChanged(() => NenchoCalculationMark);
                NotifyPropertyChanged(() => SeisanHouhoStatusMark);
            }
        }

        /// <summary>
        /// それぞれの申告書CSVを設定した時点でDB保存するか
        /// （保存する場合はLoad()するか）
        /// </summary>
        public Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus FuyoKojoStatus
        {
            // Write-only. The value is shown through FuyoKojoStatusMark, which is the only
            // property notified, and nothing here persists it.
            set
            {
                if (_employee.FuyoKojoStatus == value)
                {
                    return;
                }
                _employee.FuyoKojoStatus = value;
                NotifyPropertyChanged(() => FuyoKojoStatusMark);
            }
        }

        /// <summary>
        /// それぞれの申告書CSVを設定した時点でDB保存するか
        /// （保存する場合はLoad()するか）
        /// </summary>
        public Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus HokenryoKojoStatus
        {
            // Write-only like FuyoKojoStatus; only HokenryoKojoStatusMark is notified.
            set
            {
                if (_employee.HokenryoKojoStatus == value)
                {
                    return;
                }
                _employee.HokenryoKojoStatus = value;
                NotifyPropertyChanged(() => HokenryoKojoStatusMark);
            }
        }

        /// <summary>
        /// それぞれの申告書CSVを設定した時点でDB保存するか
        /// （保存する場合はLoad()するか）
        /// </summary>
        public Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus HaigushaKojoStatus
        {
            set
            {
                if (_employee.HaigushaKojoStatus == value)
                {
                    return;
                }
                _employee.HaigushaKojoStatus = value;
                // Notifies KihaishoKojoStatusMark, the property that reads HaigushaKojoStatus back
                // from the model.
                NotifyPropertyChanged(() => KihaishoKojoStatusMark);
            }
        }

        /// <summary>
        /// それぞれの申告書CSVを設定した時点でDB保存するか
        /// （保存する場合はLoad()するか）
        /// </summary>
        public Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus JutakuLoanStatus
        {
            set
            {
                if (_employee.JutakuLoanStatus == value)
                {
                    return;
                }
                _employee.JutakuLoanStatus = value;
                NotifyPropertyChanged(() => JutakuLoanStatusMark);
            }
        }

        /// <summary>
        /// それぞれの申告書CSVを設定した時点でDB保存するか
        /// （保存する場合はLoad()するか）
        /// </summary>
        public Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus ZenshokuStatus
        {
            set
            {
                if (_employee.ZenshokuStatus == value)
                {
                    return;
                }
                _employee.ZenshokuStatus = value;
                NotifyPropertyChanged(() => ZenshokuStatusMark);
            }
        }

        public Boolean HasCalculated
        {
            get { return _employee.HasCalculated; }
            set
            {
                if (_employee.HasCalculated == value)
                {
                    return;
                }

                // Only HasCalculatedMark is notified. A binding to HasCalculated itself refreshes
                // through NotifyShinkokushoStatusMarkChanged.
                _employee.HasCalculated = value;
                NotifyPropertyChanged(() => HasCalculatedMark);
            }
        }

        public Boolean SeisanHouho
        {
            // Backed by the model's HasHasAdjusted.
            get { return _employee.HasHasAdjusted; }
            set
            {
                if (_employee.HasHasAdjusted == value)
                {
                    return;
                }

                _employee.HasHasAdjusted = value;
                // SeisanHouhoStatusMark reads 精算形態 rather than HasHasAdjusted, so this event
                // repaints the mark from whatever 精算形態 currently holds.
                NotifyPropertyChanged(() => SeisanHouhoStatusMark);
            }
        }

        /// <summary>
        /// 年調対象状態を変更できるかどうか
        /// </summary>
        public virtual Boolean IsNenchoTaishoChangable
        {
            // Worked out by EmployeeBizLogic on each read; NotifyNenchoTaishoMarkChanged raises
            // its change event.
            get { return EmployeeBizLogic.Is年調対象状態を変更できる(_employee); }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EmployeeGridItemViewModel(CommonMasterModel commonMasterModel, EmployeeModel employee, EmployeeGridViewModel parentViewModel)
        {
            // Stores references only and checks nothing for null; a null employee or parent fails
            // at the first property read that uses it. The images start null and the label lists
            // stay null until AddFusen runs.
            _commonMasterModel = commonMasterModel;
            _employee = employee;
            _parentViewModel = parentViewModel;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// Rebuilds the label icons and lists from scratch in two passes: system labels, then user
        /// labels. A system label that names this employee with Whole and FuyoKojo adds itself to
        /// WholeFusenDataList and FuyoKojoFusenDataList, sets the FuyoKojo system image and later
        /// the name system image. A user label with FuyoKojo and Zenshoku then leaves FuyoKojo
        /// unchanged, sets the Zenshoku user image and sets the name user image.
        /// </summary>
        public void AddFusen(LabelFilterModelCollection labelFilterModelCollection)
        {
            // Clears the name marks and five column marks first, so icons from an earlier call do
            // not survive. Each clear raises PropertyChanged only if a mark was set.
            NameSystemFusenMark = null;
            NameUserFusenMark = null;
            FuyoKojoFusenMark = null;
            HokenryoKojoFusenMark = null;
            KihaishoKojoFusenMark = null;
            JutakuLoanFusenMark = null;
            ZenshokuFusenMark = null;
            // New list instances on every call; lists returned earlier are replaced, not cleared.
            WholeFusenDataList = new List<LabelFilterModel>();
            FuyoKojoFusenDataList = new List<LabelFilterModel>();
            HokenryoKojoFusenDataList = new List<LabelFilterModel>();
            HaigushaKojoFusenDataList = new List<LabelFilterModel>();
            JutakuLoanFusenDataList = new List<LabelFilterModel>();
            ZenshokuFusenDataList = new List<LabelFilterModel>();
            // Set by the user-label pass when this employee appears under any of the six checked
            // destinations; it decides NameUserFusenMark at the end.
            bool Is社員システム付箋 = false;
            // The system-label counterpart of the flag above; it decides NameSystemFusenMark.
            bool Foundazu = false;

            // Filters with null ConditionDetails are dropped here, so the inner Where below always
            // has a sequence to scan.
            var systemLabelList = labelFilterModelCollection.LabelFilterModels.Where(x =>
                x.Kind == ConditionKind.SystemLabel && x.ConditionDetails != null
                                                    );
            if (systemLabelList != null)
                foreach (var systemLabelFilter in systemLabelList)
                {
                    // A detail matches when it is of the EmployeeID kind and its ItemKey equals
                    // this row's Id.
                    var list = systemLabelFilter.ConditionDetails.Where(x =>
                            x.Kind == FilteringConditionAttachedItemData.ItemKind.EmployeeID
                            && x.ItemKey == Id
                                );
                    // A label that does not name this employee is skipped whole: it is neither
                    // listed nor counted.
                    if (list == null || list.Count() == 0)
                        continue;
                    // Deduplicates by SystemCode. If two filters share a code, only the first
                    // enters WholeFusenDataList, but both still enter the destination lists below.
                    if (WholeFusenDataList.FindAll(x => x.SystemCode == systemLabelFilter.SystemCode).Count == 0)
                    {
                        WholeFusenDataList.Add(systemLabelFilter);
                    }

                    {
                        // The Whole destination only sets the name flag; it has no column image or
                        // list of its own.
                        var destList = list.Where(x => x.Destination == FilteringConditionAttachedItemData.AttachDestination.Whole);
                        if (destList != null && destList.Count() > 0)
                        {
                            Foundazu = true;
                        }
                    }
                    {
                        var destList = list.Where(x => x.Destination == FilteringConditionAttachedItemData.AttachDestination.FuyoKojo);
                        if (destList != null && destList.Count() > 0)
                        {
                            Foundazu = true;
                            // Each match assigns the system image again; the setter raises an
                            // event only when the stored instance differs.
                            FuyoKojoFusenMark = ApplicationExtension.GetSystemFusenImage(Application.Current);

                            // One entry per matching filter, however many details of that filter
                            // carry this destination.
                            FuyoKojoFusenDataList.Add(systemLabelFilter);
                        }
                    }
                    {
                        var destList = list.Where(x => x.Destination == FilteringConditionAttachedItemData.AttachDestination.HokenryoKojo);
                        if (destList != null && destList.Count() > 0)
                        {
                            Foundazu = true;
                            HokenryoKojoFusenMark = ApplicationExtension.GetSystemFusenImage(Application.Current);

                            HokenryoKojoFusenDataList.Add(systemLabelFilter);
                        }
                    }
                    {
                        var destList = list.Where(x => x.Destination == FilteringConditionAttachedItemData.AttachDestination.HaigushaKojo);
                        if (destList != null && destList.Count() > 0)
                        {
                            Foundazu = true;
                            KihaishoKojoFusenMark = ApplicationExtension.GetSystemFusenImage(Application.Current);

                            HaigushaKojoFusenDataList.Add(systemLabelFilter);
                        }
                    }
                    {
                        var destList = list.Where(x => x.Destination == FilteringConditionAttachedItemData.AttachDestination.JutakuLoan);
                        if (destList != null && destList.Count() > 0)
                        {
                            Foundazu = true;
                            JutakuLoanFusenMark = ApplicationExtension.GetSystemFusenImage(Application.Current);

                            JutakuLoanFusenDataList.Add(systemLabelFilter);
                        }
                    }
                    {
                        var destList = list.Where(x => x.Destination == FilteringConditionAttachedItemData.AttachDestination.Zenshoku);
                        if (destList != null && destList.Count() > 0)
                        {
                            Foundazu = true;
                            ZenshokuFusenMark = ApplicationExtension.GetSystemFusenImage(Application.Current);

                            ZenshokuFusenDataList.Add(systemLabelFilter);
                        }
                    }
                }

            // Matches details the same way as the system pass. Its results go into the flags and
            // images only, never into any list.
            var userLabelList = labelFilterModelCollection.LabelFilterModels.Where(x =>
                x.Kind == ConditionKind.UserLabel && x.ConditionDetails != null
                                                    );
            if (userLabelList != null)
                foreach (var systemLabelFilter in userLabelList)
                {
                    var list = systemLabelFilter.ConditionDetails.Where(x =>
                            x.Kind == FilteringConditionAttachedItemData.ItemKind.EmployeeID
                            && x.ItemKey == Id
                                );
                    if (list == null || list.Count() == 0)
                        continue;
                    {
                        var destList = list.Where(x => x.Destination == FilteringConditionAttachedItemData.AttachDestination.Whole);
                        if (destList != null && destList.Count() > 0)
                        {
                            // Whole again affects only the name flag.
                            Is社員システム付箋 = true;
                        }
                    }
                    {
                        var destList = list.Where(x => x.Destination == FilteringConditionAttachedItemData.AttachDestination.FuyoKojo);
                        if (destList != null && destList.Count() > 0)
                        {
                            Is社員システム付箋 = true;
                            // Sets the user image only when the column is still empty, so a system
                            // image from the first pass always takes precedence.
                            if (FuyoKojoFusenMark == null)
                            {
                                FuyoKojoFusenMark = ApplicationExtension.GetUserFusenImage(Application.Current);
                            }
                        }
                    }
                    {
                        var destList = list.Where(x => x.Destination == FilteringConditionAttachedItemData.AttachDestination.HokenryoKojo);
                        if (destList != null && destList.Count() > 0)
                        {
                            Is社員システム付箋 = true;
                            if (HokenryoKojoFusenMark == null)
                            {
                                HokenryoKojoFusenMark = ApplicationExtension.GetUserFusenImage(Application.Current);
                            }
                        }
                    }
                    {
                        var destList = list.Where(x => x.Destination == FilteringConditionAttachedItemData.AttachDestination.HaigushaKojo);
                        if (destList != null && destList.Count() > 0)
                        {
                            Is社員システム付箋 = true;
                            if (KihaishoKojoFusenMark == null)
                            {
                                KihaishoKojoFusenMark = ApplicationExtension.GetUserFusenImage(Application.Current);
                            }
                        }
                    }
                    {
                        var destList = list.Where(x => x.Destination == FilteringConditionAttachedItemData.AttachDestination.JutakuLoan);
                        if (destList != null && destList.Count() > 0)
                        {
                            Is社員システム付箋 = true;
                            if (JutakuLoanFusenMark == null)
                            {
                                JutakuLoanFusenMark = ApplicationExtension.GetUserFusenImage(Application.Current);
                            }
                        }
                    }
                    {
                        var destList = list.Where(x => x.Destination == FilteringConditionAttachedItemData.AttachDestination.Zenshoku);
                        if (destList != null && destList.Count() > 0)
                        {
                            Is社員システム付箋 = true;
                            if (ZenshokuFusenMark == null)
                            {
                                ZenshokuFusenMark = ApplicationExtension.GetUserFusenImage(Application.Current);
                            }
                        }
                    }
                }
            // Both name marks can be set at once when the employee carries both kinds of label.
            if (Foundazu)
            {
                NameSystemFusenMark = ApplicationExtension.GetSystemFusenImage(Application.Current);
            }
            // If no user label names the employee, NameUserFusenMark keeps the null set at the
            // start.
            if (Is社員システム付箋)
            {
                NameUserFusenMark = ApplicationExtension.GetUserFusenImage(Application.Current);
            }
        }

        /// <summary>
        /// Returns the wrapped instance itself, so changes made through it bypass this row's change
        /// events.
        /// </summary>
        public EmployeeModel GetEmployee()
        {
            return _employee;
        }

        public String NenchoCalculationMark
        {
            get
            {
                // The text is taken before the load and save below, so it reflects the model's
                // state at the moment of the read.
                string ret = EmployeeBizLogic.年調対象ToString(GetEmployee());

                //社員一覧で処理対象にすることどこで行った場合「年調対象の状態」を処理対象としたときは申告書等を作成する
                //借入金一覧とかと作成等する画面とちがって、
                //扶養控除一覧を見ずにいきなり社員一覧画面で
                //年調対象にすると画像が埋まらなかったので追加しました
                #region Fix
                
                _employee.LoadKihaishoKojoShinkokusho();
                // Every read loads the KihaishoKojo form data and then saves it. Any binding
                // refresh of this property, including the ones raised by DoNenchoCalculation and
                // NotifyNenchoTaishoMarkChanged, repeats both calls.
                _employee.SaveKihaishoKojoShinkokusho();
                #endregion

                return ret;
            }
        }

        /// <summary>
        /// Maps the model's current status through GetShinkokushoStatusMark on each read.
        /// </summary>
        public String FuyoKojoStatusMark
        {
            get { return GetShinkokushoStatusMark(GetEmployee().FuyoKojoStatus); }
        }

        public String HokenryoKojoStatusMark
        {
            get { return GetShinkokushoStatusMark(GetEmployee().HokenryoKojoStatus); }
        }

        public String KihaishoKojoStatusMark
        {
            get { return GetShinkokushoStatusMark(GetEmployee().HaigushaKojoStatus); }
        }

        public String JutakuLoanStatusMark
        {
            get { return GetShinkokushoStatusMark(GetEmployee().JutakuLoanStatus); }
        }

        public String ZenshokuStatusMark
        {
            get { return GetShinkokushoStatusMark(GetEmployee().ZenshokuStatus); }
        }

        /// <summary>
        /// Returns "" when the employee has not been calculated, which leaves the cell blank.
        /// </summary>
        public String HasCalculatedMark
        {
            get
            {
                if (HasCalculated)
                {
                    return AfterCalculationMark;
                }
                return "";
            }
        }

        public String SeisanHouhoStatusMark
        {
            get
            {
                // 給与精算 gives SeisanKyuyoDoneMark. なし gives "" for an employee who is a year-end
                // target and NotRequiredMark for one who is not. Any value not listed falls to
                // NotRequiredMark.
                switch (GetEmployee().EmployeeNenchoStatusData.精算形態)
                {
                    case AdjustmentType.現金精算:
                        return SeisanGenkinDoneMark;
                    case AdjustmentType.給与精算:
                        return SeisanKyuyoDoneMark;
                    case AdjustmentType.賞与精算:
                        return SeisanShoyoDoneMark;
                    case AdjustmentType.なし:
                        // Evaluated on every read, so the なし result can change without 精算形態
                        // changing.
                        if (EmployeeBizLogic.Is年調対象(GetEmployee()))
                        {
                            return "";
                        }
                        return NotRequiredMark;
                    default:
                        return NotRequiredMark;
                }
            }
        }

        /// <summary>
        /// 各申告書No的な物のステータスを引数として、マークを返す
        /// </summary>
        /// <param name="shinkokushoStatus">ステータス</param>
        /// <returns>マークのURI</returns>
        private String GetShinkokushoStatusMark(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus shinkokushoStatus)
        {
            // Maps the four known statuses to their images: 完了 to Done, 未処理 to NotDone, 途中 to
            // Doing and 不要 to NotRequired.
            switch (shinkokushoStatus)
            {
                case Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.完了:
                    return DoneMark;
                case Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.未処理:
                    return NotDoneMark;
                case Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.途中:
                    return DoingMark;
                case Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.不要:
                    return NotRequiredMark;
                // Any other value yields "", which means no image rather than an error.
                default:
                    return "";
            }
        }

        /// <summary>
        /// 選択状態が変更された通知を受け取る
        /// 2010/12/21 PropertyChanged("IsSelected")する
        /// </summary>
        public void NotifySelectionChanged()
        {
            // Only raises the event; IsSelected then asks the parent again.
            NotifyPropertyChanged(() => IsSelected);
        }

        /// <summary>
        /// 申告書作成状態が変更された通知を受け取る
        /// </summary>
        public void NotifyShinkokushoStatusMarkChanged()
        {
            // Needed after the model has changed by some route other than this row's setters,
            // because each setter notifies only its own mark.
            NotifyPropertyChanged(() => FuyoKojoStatusMark);
            NotifyPropertyChanged(() => HokenryoKojoStatusMark);
            NotifyPropertyChanged(() => KihaishoKojoStatusMark);
            NotifyPropertyChanged(() => JutakuLoanStatusMark);
            NotifyPropertyChanged(() => ZenshokuStatusMark);

            // Also covers HasCalculated and SeisanHouho, which their setters do not notify.
            // NenchoCalculationMark is excluded because NotifyNenchoTaishoMarkChanged handles it.
            NotifyPropertyChanged(() => HasCalculated);
            NotifyPropertyChanged(() => HasCalculatedMark);
            NotifyPropertyChanged(() => SeisanHouho);
            NotifyPropertyChanged(() => SeisanHouhoStatusMark);
        }

        /// <summary>
        /// 年調対象者かどうかの状態が変更された通知を受け取る
        /// </summary>
        public void NotifyNenchoTaishoMarkChanged()
        {
            // The refresh of NenchoCalculationMark triggered here re-runs that getter's load and
            // save on the model.
            NotifyPropertyChanged(() => NenchoCalculationMark);
            NotifyPropertyChanged(() => IsNenchoTaishoChangable);
        }

        #endregion
    }
}
