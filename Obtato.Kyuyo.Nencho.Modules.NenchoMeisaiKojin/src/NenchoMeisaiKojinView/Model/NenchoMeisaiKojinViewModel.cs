/*
 * Adapts one employee's year-end adjustment detail model for two-way data binding in a report
 * screen that can also be printed. The view model builds its NenchoMeisaiKojinModel lazily from
 * the constructor's services and the base class's EmployeeModel, and Load fills it for the current
 * employee. Every bound property reads from or writes to that model. A setter changes the model
 * only when the new value differs, then calls NotifyAllValues so the totals and deductions that
 * depend on the change are re-read by the view. The report's name and print availability are
 * exposed to the toolbar through the two implemented interfaces.
 */
using System;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Microsoft.Practices.Composite.Events;
using System.Linq.Expressions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.NenchoMeisaiKojinView.Model
{
    /// <summary>
    /// 個人年調コントロールのModelクラス
    /// </summary>
    public class NenchoMeisaiKojinViewModel : ShinkokushoModelBase, INenchoMeisaiKojinToolbarModel, IPrintableToolBarModel
    {
        /// <summary>DIコンテナ</summary>
        private IUnityContainer _container;
        /// <summary>イベント集約</summary>
        private IEventAggregator _eventAggregator;
        /// <summary>マスタ</summary>
        private CommonMasterModel _commonMasterModel;
        /// <summary>帳票制御</summary>
        private LabelFilterModelCollection _labelFilterModelCollection;
        /// <summary>個人年調明細Model</summary>
        private NenchoMeisaiKojinModel _dataSource;

        /// <summary>
        /// 個人年調明細Model取得
        /// </summary>
        public NenchoMeisaiKojinModel DataSource
        {
            // Builds the model on first access rather than in the constructor, so whatever
            // EmployeeModel the base class holds at that moment is what it is created with.
            get
            {
                // The null check is the only guard: assigning null through the setter makes the
                // next read build a fresh model from the current EmployeeModel and the stored
                // services.
                if (_dataSource == null)
                    _dataSource = new NenchoMeisaiKojinModel(EmployeeModel, _container, _eventAggregator, _commonMasterModel, _labelFilterModelCollection);
                return _dataSource;
            }
            set
            {
                // Replacing the model raises no change notification; call NotifyAllValues
                // afterwards if the view must show the new model's values.
                _dataSource = value;
            }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">DIコンテナ</param>
        /// <param name="employModel">社員</param>
        /// <param name="eventAggregator">イベント集約</param>
        /// <param name="commonMasterModel">マスタ</param>
        /// <param name="labelFilterModelCollection">帳票制御</param>
        public NenchoMeisaiKojinViewModel(IUnityContainer container, EmployeeModel employModel, IEventAggregator eventAggregator, CommonMasterModel commonMasterModel, LabelFilterModelCollection labelFilterModelCollection)
            : base(eventAggregator, employModel, commonMasterModel, labelFilterModelCollection)
        {
            // These four are also passed to the base constructor but are kept here as well,
            // because the lazy DataSource getter needs all of them to build the model.
            this._container = container;
            this._eventAggregator = eventAggregator;
            this._commonMasterModel = commonMasterModel;
            this._labelFilterModelCollection = labelFilterModelCollection;
            //通常保存モードで開始する
            IsDirty = false;
        }

        /// <summary>
        /// 個人年調Modelをロード
        /// </summary>
        public void Load()
        {
            // Re-assigns the employee before loading, because a model created by an earlier
            // DataSource access keeps the EmployeeModel it was built with, and without this step
            // it could load the wrong person.
            DataSource.EmployeeModel = EmployeeModel;
            // Must run before NotifyAllValues so that the view reads the freshly loaded amounts
            // rather than the previous ones.
            DataSource.Load();
            // Load changes nearly every value at once, so every listed property is announced
            // instead of tracking which ones moved.
            NotifyAllValues();
        }

        /// <summary>
        /// データベースに保存
        /// </summary>
        public void Save()
        {
        }

        /// <summary>
        /// 年調対象のBindingに使います
        /// </summary>
        public bool 年調対象
        {
            get
            {
                // Unlike Is年調対象変更, this property ignores the two exclusion flags and always
                // exposes and accepts the model's raw value.
                return this.DataSource.年調対象;
            }
            set
            {
                // The comparison skips redundant writes, so a binding that echoes the same value
                // back does not trigger a full refresh of every property.
                if (value != DataSource.年調対象)
                {
                    DataSource.年調対象 = value;
                    // Refreshes everything, including Is年調対象変更, which reads the same underlying
                    // flag, so two controls bound to these two properties stay in step.
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 年調対象のBindingに使います
        /// </summary>
        public bool Is年調対象変更
        {
            get
            {
                // When either exclusion flag is set, the checkbox always shows unchecked
                // regardless of the stored flag. For example, a stored true with Is乙欄該当 true
                // displays false.
                if (Is課税支給額の合計が2000万円超 || Is乙欄該当)
                    return false;
                return this.DataSource.年調対象;
            }
            set
            {
                // Edits are silently dropped while an exclusion applies, so the stored flag cannot
                // be changed through this binding in that state; Is年調対象変更可能 lets the view disable
                // the control as well.
                if (Is課税支給額の合計が2000万円超 || Is乙欄該当)
                    return;
                // Same no-op-on-equal rule as the 年調対象 setter, so both paths write the model in
                // the same way.
                if (value != DataSource.年調対象)
                {
                    DataSource.年調対象 = value;
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 年調対象変更ENAのBindingに使います
        /// </summary>
        public bool Is年調対象変更可能
        {
            get
            {
                // Mirrors the getter and setter guards of Is年調対象変更 exactly; change these three
                // conditions together or the enabled state and the accepted edits will disagree.
                if (Is課税支給額の合計が2000万円超 || Is乙欄該当)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// 乙欄該当
        /// </summary>
        public bool Is乙欄該当
        {
            // Read-only and computed in the model; it is re-announced by NotifyAllValues, so the
            // view sees it change after any edit or load.
            get { return DataSource.Is乙欄該当; }
        }

        /// <summary>
        /// 課税支給額の合計が2000万円超
        /// </summary>
        public bool Is課税支給額の合計が2000万円超
        {
            // Read-only and re-read after every edit, so the lock on Is年調対象変更 can appear or
            // disappear as soon as an amount entered here changes the model's totals.
            get { return DataSource.Is課税支給額の合計が2000万円超; }
        }

        /// <summary>
        /// 給料_手当等_課税支給額
        /// </summary>
        public decimal? 給料_手当等_課税支給額
        {
            get
            {
                return this.DataSource.課税支給額_給与TA;
            }
            set
            {
                // The operands are decimal?, so null equals null and null differs from any number:
                // clearing an already empty field writes nothing, while clearing a filled one
                // writes null and refreshes.
                if (value != DataSource.課税支給額_給与TA)
                {
                    DataSource.課税支給額_給与TA = value;
                    // Refreshing all properties, and not only this one, is what lets the view pick
                    // up totals such as 給料_手当等_支給額総計 and the 合計額 values that depend on this
                    // amount.
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 給料_手当等_非課税支給額
        /// </summary>
        public decimal? 給料_手当等_非課税支給額
        {
            get
            {
                return this.DataSource.非課税支給額_給与TA;
            }
            set
            {
                if (value != DataSource.非課税支給額_給与TA)
                {
                    DataSource.非課税支給額_給与TA = value;
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 給料_手当等_支給額総計
        /// </summary>
        public decimal? 給料_手当等_支給額総計
        {
            get
            {
                // The total is null unless both parts are present. For example, 300000 and 20000
                // give 320000, but 300000 with a null non-taxable amount gives null rather than
                // 300000.
                if (給料_手当等_課税支給額 != null && 給料_手当等_非課税支給額 != null)
                    return 給料_手当等_課税支給額 + 給料_手当等_非課税支給額;
                else
                    return null;
            }
        }

        /// <summary>
        /// 給料_手当等_社会保険料_うち確定拠出年金の額
        /// </summary>
        public decimal? 給料_手当等_社会保険料_うち確定拠出年金の額
        {
            get
            {
                return this.DataSource.うち確定拠出年金TA;
            }
            set
            {
                // Kept separately from 給料_手当等_社会保険料 in the model; editing either one refreshes the
                // other through NotifyAllValues.
                if (value != DataSource.うち確定拠出年金TA)
                {
                    DataSource.うち確定拠出年金TA = value;
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 給料_手当等_社会保険料
        /// </summary>
        public decimal? 給料_手当等_社会保険料
        {
            get
            {
                return this.DataSource.社会保険料給与控除分_給与TA;
            }
            set
            {
                if (value != DataSource.社会保険料給与控除分_給与TA)
                {
                    DataSource.社会保険料給与控除分_給与TA = value;
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 給料_手当等_源泉徴収額
        /// </summary>
        public decimal? 給料_手当等_源泉徴収額
        {
            get
            {
                return this.DataSource.源泉徴収額_給与TA;
            }
            set
            {
                if (value != DataSource.源泉徴収額_給与TA)
                {
                    DataSource.源泉徴収額_給与TA = value;
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 賞与等_課税支給額
        /// </summary>
        public decimal? 賞与等_課税支給額
        {
            get
            {
                return this.DataSource.課税支給額_賞与TA;
            }
            set
            {
                if (value != DataSource.課税支給額_賞与TA)
                {
                    DataSource.課税支給額_賞与TA = value;
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 賞与等_非課税支給額
        /// </summary>
        public decimal? 賞与等_非課税支給額
        {
            get
            {
                return this.DataSource.非課税支給額_賞与TA;
            }
            set
            {
                if (value != DataSource.非課税支給額_賞与TA)
                {
                    DataSource.非課税支給額_賞与TA = value;
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 賞与等_支給額総計
        /// </summary>
        public decimal? 賞与等_支給額総計
        {
            get
            {
                // Same null rule as the salary total: 500000 and 0 give 500000, while a null on
                // either side gives null.
                if (賞与等_課税支給額 != null && 賞与等_非課税支給額 != null)
                    return 賞与等_課税支給額 + 賞与等_非課税支給額;
                else
                    return null;
            }
        }

        /// <summary>
        /// 賞与等_社会保険料
        /// </summary>
        public decimal? 賞与等_社会保険料
        {
            get
            {
                return this.DataSource.社会保険料給与控除分_賞与TA;
            }
            set
            {
                if (value != DataSource.社会保険料給与控除分_賞与TA)
                {
                    DataSource.社会保険料給与控除分_賞与TA = value;
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 賞与等_源泉徴収額
        /// </summary>
        public decimal? 賞与等_源泉徴収額
        {
            get
            {
                return this.DataSource.源泉徴収額_賞与TA;
            }
            set
            {
                if (value != DataSource.源泉徴収額_賞与TA)
                {
                    DataSource.源泉徴収額_賞与TA = value;
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 前職等_課税支給額
        /// </summary>
        public decimal? 前職等_課税支給額
        {
            get
            {
                // Previous-employer values have no setter here, so this screen can only display
                // them; they change only through DataSource or Load.
                return this.DataSource.課税支給額_前職分Amt;
            }
        }

        /// <summary>
        /// 前職等_支給額総計
        /// </summary>
        public decimal? 前職等_支給額総計
        {
            get
            {
                // There is no non-taxable figure for this row, so the row total is just the
                // taxable amount, including when that amount is null.
                return 前職等_課税支給額;
            }
        }

        /// <summary>
        /// 前職等_社会保険料
        /// </summary>
        public decimal? 前職等_社会保険料
        {
            get
            {
                return this.DataSource.社会保険料給与控除分_前職分Amt;
            }
        }

        /// <summary>
        /// 前職等_源泉徴収額
        /// </summary>
        public decimal? 前職等_源泉徴収額
        {
            get
            {
                return this.DataSource.源泉徴収額_前職分Amt;
            }
        }

        /// <summary>
        /// 現物_課税支給額
        /// </summary>
        public decimal? 現物_課税支給額
        {
            get
            {
                return this.DataSource.課税支給額_現物TA;
            }
            set
            {
                // Same no-op-on-equal rule as the other editable amounts, followed by a full
                // refresh.
                if (value != DataSource.課税支給額_現物TA)
                {
                    DataSource.課税支給額_現物TA = value;
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 現物_支給額総計
        /// </summary>
        public decimal? 現物_支給額総計
        {
            get
            {
                // Like the previous-employer row, this total equals the taxable amount alone, so a
                // null amount yields a null total.
                return 現物_課税支給額;
            }
        }

        /// <summary>
        /// 合計額_課税支給額
        /// </summary>
        public decimal? 合計額_課税支給額
        {
            get
            {
                // The totals row is taken from the model rather than summed here, so it can differ
                // from adding the rows shown in this class; any combining of the rows happens in
                // DataSource.
                return this.DataSource.課税支給額_合計TA;
            }
        }

        /// <summary>
        /// 合計額_非課税支給額
        /// </summary>
        public decimal? 合計額_非課税支給額
        {
            get
            {
                return this.DataSource.非課税支給額_合計TA;
            }
        }

        /// <summary>
        /// 合計額_支給額総計
        /// </summary>
        public decimal? 合計額_支給額総計
        {
            get
            {
                // Unlike the row totals above, this grand total is not built from 合計額_課税支給額 and
                // 合計額_非課税支給額 in this class; it comes straight from the model.
                return this.DataSource.支給額総計TA;
            }
        }

        /// <summary>
        /// 合計額_社会保険料
        /// </summary>
        public decimal? 合計額_社会保険料
        {
            get
            {
                return this.DataSource.社会保険料給与控除分_合計TA;
            }
        }

        /// <summary>
        /// 合計額_源泉徴収額
        /// </summary>
        public decimal? 合計額_源泉徴収額
        {
            get
            {
                return this.DataSource.源泉徴収額_合計TA;
            }
        }

        /// <summary>
        /// 給与所得控除後の金額
        /// </summary>
        public decimal? 給与所得控除後の金額
        {
            get
            {
                // This and every read-only value below are pass-throughs; the view model performs
                // no rounding or calculation on them.
                return this.DataSource.給与所得控除後の金額Amt;
            }
        }

        /// <summary>
        /// 所得金額調整控除額
        /// </summary>
        public decimal? 所得金額調整控除額
        {
            get
            {
                // Read-only; re-announced together with the amounts before and after adjustment,
                // so the three related values always refresh together.
                return this.DataSource.所得金額調整控除額Amt;
            }
        }

        /// <summary>
        /// 給与所得控除後の金額_調整控除後
        /// </summary>
        public decimal? 給与所得控除後の金額_調整控除後
        {
            get
            {
                return this.DataSource.給与所得控除後の金額_調整控除後Amt;
            }
        }

        /// <summary>
        /// 配偶者合計所得
        /// </summary>
        public decimal? 配偶者合計所得
        {
            get
            {
                return this.DataSource.配偶者_合計所得TA;
            }
        }

        /// <summary>
        /// 配偶者特別控除額
        /// </summary>
        public decimal? 配偶者特別控除額
        {
            get
            {
                return this.DataSource.配偶者_特別控除額DA;
            }
        }

        /// <summary>
        /// 一般の生命保険料_旧契約の保険料額
        /// </summary>
        public decimal? 一般の生命保険料_旧契約の保険料額
        {
            get
            {
                // The insurance figures from here down to 生命保険料控除額 can be displayed but not edited
                // on this screen; they have no setter in this class.
                return this.DataSource.一般の生命保険料_旧契約TA;
            }
        }

        /// <summary>
        /// 一般の生命保険料_新契約の保険料額
        /// </summary>
        public decimal? 一般の生命保険料_新契約の保険料額
        {
            get
            {
                return this.DataSource.一般の生命保険料_新契約TA;
            }
        }

        /// <summary>
        /// 一般の生命保険料_控除額
        /// </summary>
        public decimal? 一般の生命保険料_控除額
        {
            get
            {
                return this.DataSource.一般の生命保険料_控除額DA;
            }
        }

        /// <summary>
        /// 介護医療保険料_保険料額
        /// </summary>
        public decimal? 介護医療保険料_保険料額
        {
            get
            {
                return this.DataSource.介護医療保険料_合計額TA;
            }
        }

        /// <summary>
        /// 介護医療保険料_控除額
        /// </summary>
        public decimal? 介護医療保険料_控除額
        {
            get
            {
                return this.DataSource.介護医療保険料_控除額DA;
            }
        }

        /// <summary>
        /// 個人年金保険料_旧契約の保険料額
        /// </summary>
        public decimal? 個人年金保険料_旧契約の保険料額
        {
            get
            {
                return this.DataSource.個人年金保険料_旧契約TA;
            }
        }

        /// <summary>
        /// 個人年金保険料_新契約の保険料額
        /// </summary>
        public decimal? 個人年金保険料_新契約の保険料額
        {
            get
            {
                return this.DataSource.個人年金保険料_新契約TA;
            }
        }

        /// <summary>
        /// 個人年金保険料_控除額
        /// </summary>
        public decimal? 個人年金保険料_控除額
        {
            get
            {
                return this.DataSource.個人年金保険料_控除額DA;
            }
        }

        /// <summary>
        /// 生命保険料控除額
        /// </summary>
        public decimal? 生命保険料控除額
        {
            get
            {
                // Read from the model as is; not summed here from the three component deduction
                // amounts above.
                return this.DataSource.生命保険料控除額DA;
            }
        }

        /// <summary>
        /// 旧長期損害保険料額
        /// </summary>
        public decimal? 旧長期損害保険料額
        {
            get
            {
                return this.DataSource.旧長期損害保険料額TA;
            }
        }

        /// <summary>
        /// 旧長期損害保険料控除額
        /// </summary>
        public decimal? 旧長期損害保険料控除額
        {
            get
            {
                return this.DataSource.旧長期損害保険料控除額DA;
            }
        }

        /// <summary>
        /// 地震保険料額
        /// </summary>
        public decimal? 地震保険料額
        {
            get
            {
                return this.DataSource.地震保険料額TA;
            }
        }

        /// <summary>
        /// 地震保険料控除額
        /// </summary>
        public decimal? 地震保険料控除額
        {
            get
            {
                return this.DataSource.地震保険料控除額DA;
            }
        }

        /// <summary>
        /// 地震保険料等控除額
        /// </summary>
        public decimal? 地震保険料等控除額
        {
            get
            {
                return this.DataSource.地震保険料等控除額DA;
            }
        }

        /// <summary>
        /// 社会保険料申告控除分
        /// </summary>
        public decimal? 社会保険料申告控除分
        {
            get
            {
                // The source member has a different suffix from most others (TDA); it is used by
                // its name as it stands.
                return this.DataSource.社会保険料申告控除分合計TDA;
            }
        }

        /// <summary>
        /// 社会保険料申告控除分_うち国民年金保険料等の金額
        /// </summary>
        public decimal? 社会保険料申告控除分_うち国民年金保険料等の金額
        {
            get
            {
                return this.DataSource.うち国民年金保険料等の金額Amt;
            }
        }

        /// <summary>
        /// 小規模企業共済等掛金
        /// </summary>
        public decimal? 小規模企業共済等掛金
        {
            get
            {
                return this.DataSource.小規模企業共済等掛金合計TDA;
            }
        }

        /// <summary>
        /// 配偶者の控除額
        /// </summary>
        public decimal? 配偶者の控除額
        {
            get
            {
                // Read-only. When the model's values change, the view sees them only after the
                // next NotifyAllValues call.
                return this.DataSource.配偶者の控除額DA;
            }
        }

        /// <summary>
        /// 扶養控除額
        /// </summary>
        public decimal? 扶養控除額
        {
            get
            {
                return this.DataSource.扶養控除額DA;
            }
        }

        /// <summary>
        /// 障害者保険料額
        /// </summary>
        public decimal? 障害者保険料額
        {
            get
            {
                return this.DataSource.障害者控除額DA;
            }
        }

        /// <summary>
        /// 寡婦_夫_控除額
        /// </summary>
        public decimal? 寡婦_夫_控除額
        {
            get
            {
                return this.DataSource.寡婦夫控除額DA;
            }
        }

        /// <summary>
        /// 勤労学生控除額
        /// </summary>
        public decimal? 勤労学生控除額
        {
            get
            {
                return this.DataSource.勤労学生控除額DA;
            }
        }

        /// <summary>
        /// 基礎控除額
        /// </summary>
        public decimal? 基礎控除額
        {
            get
            {
                return this.DataSource.基礎控除額DA;
            }
        }

        /// <summary>
        /// 配偶者_扶養_障害者_寡婦_勤労学生_基礎_控除額小計
        /// </summary>
        public decimal? 配偶者_扶養_障害者_寡婦_勤労学生_基礎_控除額小計
        {
            get
            {
                // The subtotal comes from a single model member rather than being added up in this
                // class from the individual deductions listed above.
                return this.DataSource.配偶者基礎扶養障害者等の合計TDA;
            }
        }

        /// <summary>
        /// 所得控除の合計額
        /// </summary>
        public decimal? 所得控除の合計額
        {
            get
            {
                // Read-only; like the other model totals, it is refreshed in the view only through
                // NotifyAllValues.
                return this.DataSource.所得控除額の合計額TDA;
            }
        }

        /// <summary>
        /// 差引課税給与所得
        /// </summary>
        public decimal? 差引課税給与所得
        {
            get
            {
                return this.DataSource.差引課税給与所得Amt;
            }
        }

        /// <summary>
        /// 年税額
        /// </summary>
        public decimal? 年税額
        {
            get
            {
                // Annual tax as held by the model; the tax values from here to 差引過不足税額 are all
                // read-only pass-throughs.
                return this.DataSource.年税額TxA;
            }
        }

        /// <summary>
        /// 住宅借入金特別控除_適用数
        /// </summary>
        public int? 住宅借入金特別控除_適用数
        {
            // Nullable int, so an unset count reaches the view as null rather than zero.
            get { return this.DataSource.住宅借入金特別控除_適用数; }
        }

        /// <summary>
        /// 居住開始年月日_1回目
        /// </summary>
        public DateTime? 居住開始年月日_1回目
        {
            // Both move-in dates are nullable, and a date that is not set reaches the view as
            // null.
            get { return this.DataSource.住宅借入金特別控除_居住開始年月日_1回目; }
        }

        /// <summary>
        /// 居住開始年月日_2回目
        /// </summary>
        public DateTime? 居住開始年月日_2回目
        {
            get { return this.DataSource.住宅借入金特別控除_居住開始年月日_2回目; }
        }

        /// <summary>
        /// 住宅借入金特別控除額_合計
        /// </summary>
        public decimal? 住宅借入金特別控除額_合計
        {
            get
            {
                // Read-only; the same suffix convention as the other model totals is kept, under
                // the name the model uses.
                return this.DataSource.住宅借入金特別控除額_合計_TDA;
            }
        }

        /// <summary>
        /// 差引年税額
        /// </summary>
        public decimal? 差引年税額
        {
            get
            {
                return this.DataSource.差引年税額TxA;
            }
        }

        /// <summary>
        /// 確定年税額
        /// </summary>
        public decimal? 確定年税額
        {
            get
            {
                return this.DataSource.確定年税額TxA;
            }
        }

        /// <summary>
        /// 差引過不足税額
        /// </summary>
        public decimal? 差引過不足税額
        {
            get
            {
                // The last value refreshed by NotifyAllValues; any new bound property must be
                // added to that list as well as here.
                return this.DataSource.差引過不足_税額TxA;
            }
        }

        /// <summary>
        /// 日付書式
        /// </summary>
        public string 日付書式
        {
            // Not included in NotifyAllValues, so the view reads the format when the binding first
            // evaluates and gets no later notification of a change from this class.
            get { return this.DataSource.日付書式; }
        }

        /// <summary>
        /// プロパティ値変化通知プロパティを全プロパティ
        /// </summary>
        public void NotifyAllValues()
        {
            // Each line names one bound property through a lambda. A property that is not listed
            // here is never refreshed by edits or Load, so add a line whenever a bound value is
            // added.
            NotifyPropertyChanged(() => 年調対象);
            NotifyPropertyChanged(() => Is乙欄該当);
            NotifyPropertyChanged(() => Is課税支給額の合計が2000万円超);
            // Both checkbox-related flags are refreshed right after the two exclusion flags they
            // depend on, so their values reflect the current exclusion state.
            NotifyPropertyChanged(() => Is年調対象変更);
            NotifyPropertyChanged(() => Is年調対象変更可能);
            NotifyPropertyChanged(() => 給料_手当等_課税支給額);
            NotifyPropertyChanged(() => 給料_手当等_非課税支給額);
            // Derived totals computed in this class appear in the list beside their inputs;
            // without these lines the row totals would go stale after an edit.
            NotifyPropertyChanged(() => 給料_手当等_支給額総計);
            NotifyPropertyChanged(() => 給料_手当等_社会保険料_うち確定拠出年金の額);
            NotifyPropertyChanged(() => 給料_手当等_社会保険料);
            NotifyPropertyChanged(() => 給料_手当等_源泉徴収額);
            NotifyPropertyChanged(() => 賞与等_課税支給額);
            NotifyPropertyChanged(() => 賞与等_非課税支給額);
            NotifyPropertyChanged(() => 賞与等_支給額総計);
            NotifyPropertyChanged(() => 賞与等_社会保険料);
            NotifyPropertyChanged(() => 賞与等_源泉徴収額);
            NotifyPropertyChanged(() => 前職等_課税支給額);
            NotifyPropertyChanged(() => 前職等_支給額総計);
            NotifyPropertyChanged(() => 前職等_社会保険料);
            NotifyPropertyChanged(() => 前職等_源泉徴収額);
            NotifyPropertyChanged(() => 現物_課税支給額);
            NotifyPropertyChanged(() => 現物_支給額総計);
            NotifyPropertyChanged(() => 合計額_課税支給額);
            NotifyPropertyChanged(() => 合計額_非課税支給額);
            NotifyPropertyChanged(() => 合計額_支給額総計);
            NotifyPropertyChanged(() => 合計額_社会保険料);
            NotifyPropertyChanged(() => 合計額_源泉徴収額);
            NotifyPropertyChanged(() => 給与所得控除後の金額);
            NotifyPropertyChanged(() => 所得金額調整控除額);
            NotifyPropertyChanged(() => 給与所得控除後の金額_調整控除後);
            NotifyPropertyChanged(() => 配偶者合計所得);
            NotifyPropertyChanged(() => 配偶者特別控除額);
            NotifyPropertyChanged(() => 一般の生命保険料_旧契約の保険料額);
            NotifyPropertyChanged(() => 一般の生命保険料_新契約の保険料額);
            NotifyPropertyChanged(() => 一般の生命保険料_控除額);
            NotifyPropertyChanged(() => 介護医療保険料_保険料額);
            NotifyPropertyChanged(() => 介護医療保険料_控除額);
            NotifyPropertyChanged(() => 個人年金保険料_旧契約の保険料額);
            NotifyPropertyChanged(() => 個人年金保険料_新契約の保険料額);
            NotifyPropertyChanged(() => 個人年金保険料_控除額);
            NotifyPropertyChanged(() => 生命保険料控除額);
            NotifyPropertyChanged(() => 旧長期損害保険料額);
            NotifyPropertyChanged(() => 旧長期損害保険料控除額);
            NotifyPropertyChanged(() => 地震保険料額);
            NotifyPropertyChanged(() => 地震保険料控除額);
            NotifyPropertyChanged(() => 地震保険料等控除額);
            NotifyPropertyChanged(() => 社会保険料申告控除分);
            NotifyPropertyChanged(() => 社会保険料申告控除分_うち国民年金保険料等の金額);
            NotifyPropertyChanged(() => 小規模企業共済等掛金);
            NotifyPropertyChanged(() => 配偶者の控除額);
            NotifyPropertyChanged(() => 扶養控除額);
            NotifyPropertyChanged(() => 障害者保険料額);
            NotifyPropertyChanged(() => 寡婦_夫_控除額);
            NotifyPropertyChanged(() => 勤労学生控除額);
            NotifyPropertyChanged(() => 基礎控除額);
            NotifyPropertyChanged(() => 配偶者_扶養_障害者_寡婦_勤労学生_基礎_控除額小計);
            NotifyPropertyChanged(() => 所得控除の合計額);
            NotifyPropertyChanged(() => 差引課税給与所得);
            NotifyPropertyChanged(() => 年税額);
            NotifyPropertyChanged(() => 住宅借入金特別控除_適用数);
            NotifyPropertyChanged(() => 居住開始年月日_1回目);
            NotifyPropertyChanged(() => 居住開始年月日_2回目);
            NotifyPropertyChanged(() => 住宅借入金特別控除額_合計);
            NotifyPropertyChanged(() => 差引年税額);
            NotifyPropertyChanged(() => 確定年税額);
            NotifyPropertyChanged(() => 差引過不足税額);
        }

        #region 帳票に関する項目
        /// <summary>
        /// 印刷可能であるかどうかを返す
        /// </summary>
        public bool CanPrint
        {
            // A constant: the toolbar is always told that printing is available, whatever the
            // loaded data.
            get { return true; }
        }

        /// <summary>
        /// 帳票名を返す
        /// </summary>
        public string ReportName
        {
            // A fixed report name handed to the toolbar through IPrintableToolBarModel; it is
            // independent of the employee or the values loaded.
            get { return "年調明細個人別#"; }
        }
        #endregion
    }
}
