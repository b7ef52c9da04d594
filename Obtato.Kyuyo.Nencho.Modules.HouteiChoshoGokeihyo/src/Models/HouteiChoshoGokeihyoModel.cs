/*
 * Holds the editable state behind the statutory report summary table screen and moves it between
 * the screen, the stored container data and the company master. Initialize loads the container
 * from IKyuyoService and CommonMasterModel from the Unity container. It then copies phone numbers,
 * flags, submission codes, multi-line remarks and the payer's number into properties the view
 * binds to. Submission category and medium are kept as enums internally but exposed as int codes,
 * through forward and reverse lookup tables built in the constructor. SaveCommonMasterModel and
 * SaveHouteiChoshoGokeihyoContainerData write edits back through the service and publish
 * DataModifiedEvent. 集計 recomputes the salary summary section, saves it and refreshes every
 * binding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Properties;
using Obtato.Kyuyo.DataContract;

using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System.Linq.Expressions;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Models
{
    /// <summary>
    /// Before most properties are read, the model must be built with the container constructor and
    /// Initialize must be called, because those properties dereference CommonMasterModel,
    /// ContractContainer or _container.
    /// </summary>
    public class HouteiChoshoGokeihyoModel : NullModelForPrint, INotifyPropertyChanged
    {
        /// <summary>
        /// Used to resolve the service, the event aggregator, the employee manager and the print
        /// view model on demand; it stays null when the parameterless constructor is used.
        /// </summary>
        public IUnityContainer _container;

        private HouteiChoshoGokeiHyoContainerData _contractContainer;
        /// <summary>
        /// Created in Initialize from the container and 0; in this class it is used only to ask
        /// whether a payer number is registered and to read that number.
        /// </summary>
        protected MynumberIchiranContainerModel mynumberContainer;
        private CommonMasterModel _commonMasterModel;
        /// <summary>
        /// The setter only stores a new reference and raises no notification; the parameterless
        /// NotifyPropertyChanged announces this property instead.
        /// </summary>
        public HouteiChoshoGokeiHyoContainerData ContractContainer
        {
            get { return this._contractContainer; }
            set
            {
                if (this._contractContainer != value)
                {
                    this._contractContainer = value;
                }
            }
        }

        public CommonMasterModel CommonMasterModel
        {
            get { return this._commonMasterModel; }
            set
            {
                if (this._commonMasterModel != value)
                {
                    this._commonMasterModel = value;
                }
            }
        }


        /// <summary>
        /// Era year for 31 December of NenchoYear, read through JapaneseCalendarBindHelper;
        /// CommonMasterModel must already be set and NenchoYear must cast to a valid year.
        /// </summary>
        public int 年調年度_和暦
        {
            get
            {
                return new JapaneseCalendarBindHelper(new DateTime((int)CommonMasterModel.NenchoYear, 12, 31)).年;
            }
        }

        public string 年調年度_和暦_文字列
        {
            get
            {
                // D2 pads to at least two digits, so era year 5 becomes "05" while 31 stays "31".
                return 年調年度_和暦.ToString("D2");
            }
        }

        private string _個人番号又は法人番号 = string.Empty;
        /// <summary>
        /// Returns the corporate or personal number, masked by MynumberVisibility only when
        /// IsRegisterPayerMynumber is true; when a corporate number was loaded that flag stays
        /// false, so the number is returned as stored whatever the visibility setting.
        /// </summary>
        public string 個人番号又は法人番号
        {
            get
            {
                if (IsRegisterPayerMynumber)
                {
                    switch (this.MynumberVisibility)
                    {
                        case MynumberVisibilityType.Show: return _個人番号又は法人番号;
                        case MynumberVisibilityType.Asterisk: return " ************";//通知カード印刷の時だけ先頭に空白を入れる
                        case MynumberVisibilityType.Hidden: return string.Empty;
                        // Catches any value outside the three named members, such as one produced
                        // by a cast, and hides the number.
                        default: return string.Empty;
                    }
                }
                else
                {
                    return _個人番号又は法人番号;
                }
            }
            set
            {
                // Null is stored as empty, so the getter never returns null; the notification
                // fires on every set, even when the value is unchanged.
                _個人番号又は法人番号 = value != null ? value : string.Empty;
                this.NotifyPropertyChanged(() => 個人番号又は法人番号);
            }
        }

        /// <summary>
        /// Defaults to Asterisk, so a registered personal number is masked until a caller chooses
        /// Show.
        /// </summary>
        private MynumberVisibilityType _MynumberVisibility = MynumberVisibilityType.Asterisk;
        public MynumberVisibilityType MynumberVisibility
        {
            get { return _MynumberVisibility; }
            set
            {
                if (_MynumberVisibility != value)
                {
                    _MynumberVisibility = value;
                    this.NotifyPropertyChanged(() => MynumberVisibility);
                }
            }
        }



        /// <summary>
        /// Show returns the stored number, Asterisk a fixed mask and Hidden an empty string; the
        /// choice applies only while IsRegisterPayerMynumber is true.
        /// </summary>
        public enum MynumberVisibilityType
        {
            Show
            , Asterisk
            , Hidden
        }



        /// <summary>
        /// Resolves the named print view model on every read and returns true when either the print
        /// flag or test mode is set on its ParentModel.
        /// </summary>
        public bool IsPrintMynumber
        {
            get
            {
                var viewModel = _container.Resolve<HouteiChoshoGokeihyoPrintViewModel>("法定調書合計表#");
                return viewModel.ParentModel.IsPrintMynumber || viewModel.ParentModel.IsTestMode;
            }
        }
        /// <summary>
        /// Reads only test mode from the same named view model, again resolved on each access.
        /// </summary>
        public bool IsTestPrint
        {
            get
            {
                var viewModel = _container.Resolve<HouteiChoshoGokeihyoPrintViewModel>("法定調書合計表#");
                return viewModel.ParentModel.IsTestMode;
            }
        }


        /// <summary>
        /// Both constructors build the four code tables, so the int and enum conversions work even
        /// before Initialize runs.
        /// </summary>
        public HouteiChoshoGokeihyoModel() { Initialize提出区分媒体Table(); }

        /// <summary>
        /// Chains to the parameterless constructor first, then keeps the container that Initialize
        /// and the save methods need.
        /// </summary>
        public HouteiChoshoGokeihyoModel(IUnityContainer container) : this() { this._container = container; }

        /// <summary>
        /// Builds forward and reverse lookups for submission category (1 to 4) and medium (11, 12,
        /// 14 to 18, 30, 99 and 0); each reverse table mirrors its forward table, so a code set
        /// through a property reads back as the same code.
        /// </summary>
        void Initialize提出区分媒体Table()
        {
            this.提出区分TypeTable = new Dictionary<int, HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type>()
            {
                { 1 , HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.原本 }
                ,{ 2, HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.追加 }
                , {3, HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.訂正 }
                , {4, HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.無効 }
            };

            this.提出区分TypeReverseTable = new Dictionary<HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type, int>()
            {
                { HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.原本 , 1 }
                ,{ HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.追加 , 2}
                , {HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.訂正 , 3}
                , {HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.無効 , 4}
            };
            // Code 13 has no entry, so setting a medium property to 13 falls through to NONE and
            // reads back as 0; 0 maps to NONE explicitly, so an unset medium round-trips as 0.
            this.提出媒体TypeTable = new Dictionary<int, HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type>()
            {
                {11, HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.書面 }
                ,{12, HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.FD }
                ,{14, HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.光ディスク }
                ,{15, HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.バッチ伝送 }
                ,{16, HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.j_flat_専用回線 }
                ,{17, HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.公衆LAN回線 }
                ,{18, HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.CD }
                ,{30, HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.無し }
                ,{99, HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.二以上 }
                ,{0, HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.NONE}
            };

            this.提出媒体TypeReverseTable = new Dictionary<HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type, int>()
            {
                {HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.書面, 11 }
                ,{HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.FD, 12 }
                ,{HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.光ディスク, 14 }
                ,{HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.バッチ伝送, 15 }
                ,{HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.j_flat_専用回線, 16 }
                ,{HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.公衆LAN回線, 17 }
                ,{HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.CD, 18 }
                ,{HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.無し, 30 }
                ,{HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.二以上 , 99 }
                ,{HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.NONE, 0}

            };
        }

        /// <summary>
        /// Writes three edited values into the shared CompanyInfo, persists it through
        /// IKyuyoService, then publishes DataModifiedEvent tagged DataKind.CompanyInfo so other
        /// parts of the program can react.
        /// </summary>
        internal void SaveCommonMasterModel()
        {
            CommonMasterModel.CompanyInfo.税理士_電話番号 = this.作成税理士_電話番号;
            CommonMasterModel.CompanyInfo.本店等一括提出有無 = this.本店等一括提出必要;
            CommonMasterModel.CompanyInfo.翌年以降送付要否 = this.翌年以降送付必要_要;
            IKyuyoService service = _container.Resolve<IKyuyoService>();
            service.SetCompanyInfoData(CommonMasterModel.CompanyInfo);

            _container.Resolve<IEventAggregator>()
            .GetEvent<DataModifiedEvent>()
            .Publish(new DataModifiedEventArgs("HouteiChoshoGokeihyoView",DataKind.CompanyInfo));
        }

        /// <summary>
        /// Copies the backing enums rather than the int properties into 全般, so any unknown code
        /// entered on screen has already been normalized to 原本 or NONE before it is stored.
        /// </summary>
        internal void SaveHouteiChoshoGokeihyoContainerData()
        {
            ContractContainer.全般.調書の提出区分 = this._提出区分;
            ContractContainer.全般.提出媒体_給与 = this._提出媒体_給与;
            ContractContainer.全般.提出媒体_退職 = this._提出媒体_退職;
            ContractContainer.全般.提出媒体_報酬 = this._提出媒体_報酬;
            ContractContainer.全般.提出媒体_使用 = this._提出媒体_使用;
            ContractContainer.全般.提出媒体_譲受 = this._提出媒体_譲受;
            ContractContainer.全般.提出媒体_斡旋 = this._提出媒体_斡旋;
            // Remarks are rebuilt from their per-line properties just before the service call,
            // replacing whatever 摘要 text the container held.
            SetAll摘要ToContainer();

            IKyuyoService service = _container.Resolve<IKyuyoService>();
            service.SetHouteiChoshoGokeiHyoContainerData(ContractContainer);

            // Published only after the container has been handed to the service, tagged
            // DataKind.GensenChoshuhyoGokeihyo.
            _container.Resolve<IEventAggregator>()
            .GetEvent<DataModifiedEvent>()
            .Publish(new DataModifiedEventArgs("HouteiChoshoGokeihyoView", DataKind.GensenChoshuhyoGokeihyo));
        }

        /// <summary>
        /// すべての画面以外で変更される可能性のあるプロパティ群をセーブする。
        /// </summary>
        private void SetAll摘要ToContainer()
        {
            // Each ConcatMultiLineString call rejoins the lines that Initialize摘要 split; the line
            // counts here (two, three, three, two, two, two) match those used when splitting.
            ContractContainer.給与所得の源泉徴収票合計表.摘要 = StringUtil.ConcatMultiLineString(this.給与所得源泉徴収票摘要_First, 給与所得源泉徴収票摘要_Second);
            ContractContainer.退職所得の源泉徴収票合計表.摘要 = StringUtil.ConcatMultiLineString(this.退職所得源泉徴収票摘要_First, 退職所得源泉徴収票摘要_Second, 退職所得源泉徴収票摘要_Third);
            ContractContainer.報酬_料金_契約金及び賞金の支払調書合計表.摘要 = StringUtil.ConcatMultiLineString(this.報酬料金摘要_First, 報酬料金摘要_Second, 報酬料金摘要_Third);
            ContractContainer.不動産の使用料等の支払調書合計表.摘要 = StringUtil.ConcatMultiLineString(this.不動産使用摘要_First, 不動産使用摘要_Second);
            ContractContainer.不動産等の譲受けの対価の支払調書合計表.摘要 = StringUtil.ConcatMultiLineString(this.不動産譲受摘要_First, 不動産譲受摘要_Second);
            ContractContainer.不動産等の売買又は貸付けのあっせん手数料の支払調書合計表.摘要 = StringUtil.ConcatMultiLineString(this.不動産売買摘要_First, 不動産売買摘要_Second);
        }
       


        /// <summary>
        /// Raises change notifications for every bound property at once; 集計 calls it after
        /// replacing the salary section, and a newly added bound property needs its own line here
        /// to be refreshed by this call.
        /// </summary>
        public void NotifyPropertyChanged()
        {
            NotifyPropertyChanged(() => CommonMasterModel);
            NotifyPropertyChanged(() => ContractContainer);
            NotifyPropertyChanged(() => 給与所得源泉徴収票摘要_First);
            NotifyPropertyChanged(() => 給与所得源泉徴収票摘要_Second);
            NotifyPropertyChanged(() => 給与所得源泉徴収票摘要Limit);
            NotifyPropertyChanged(() => 計_源泉徴収税額);
            NotifyPropertyChanged(() => 計_支払金額);
            NotifyPropertyChanged(() => 作成税理士_電話番号);
            NotifyPropertyChanged(() => 作成税理士_電話番号_加入者番号);
            NotifyPropertyChanged(() => 作成税理士_電話番号_市外局番);
            NotifyPropertyChanged(() => 作成税理士_電話番号_市内局番);
            NotifyPropertyChanged(() => 退職所得源泉徴収票摘要_First);
            NotifyPropertyChanged(() => 退職所得源泉徴収票摘要_Second);
            NotifyPropertyChanged(() => 退職所得源泉徴収票摘要_Third);
            NotifyPropertyChanged(() => 退職所得源泉徴収票摘要Limit);
            NotifyPropertyChanged(() => 提出区分);
            NotifyPropertyChanged(() => 提出者_電話番号);
            NotifyPropertyChanged(() => 提出媒体_斡旋);
            NotifyPropertyChanged(() => 提出媒体_給与);
            NotifyPropertyChanged(() => 提出媒体_使用);
            NotifyPropertyChanged(() => 提出媒体_譲受);
            NotifyPropertyChanged(() => 提出媒体_退職);
            NotifyPropertyChanged(() => 提出媒体_報酬);
            NotifyPropertyChanged(() => 電話番号_加入者番号);
            NotifyPropertyChanged(() => 電話番号_市外局番);
            NotifyPropertyChanged(() => 電話番号_市内局番);
            NotifyPropertyChanged(() => 年調年度_和暦);
            NotifyPropertyChanged(() => 年調年度_和暦_文字列);
            NotifyPropertyChanged(() => 不動産使用摘要_First);
            NotifyPropertyChanged(() => 不動産使用摘要_Second);
            NotifyPropertyChanged(() => 不動産使用摘要Limit);
            NotifyPropertyChanged(() => 不動産譲受摘要_First);
            NotifyPropertyChanged(() => 不動産譲受摘要_Second);
            NotifyPropertyChanged(() => 不動産譲受摘要Limit);
            NotifyPropertyChanged(() => 不動産売買摘要_First);
            NotifyPropertyChanged(() => 不動産売買摘要_Second);
            NotifyPropertyChanged(() => 不動産売買摘要Limit);
            NotifyPropertyChanged(() => 報酬料金摘要_First);
            NotifyPropertyChanged(() => 報酬料金摘要_Second);
            NotifyPropertyChanged(() => 報酬料金摘要_Third);
            NotifyPropertyChanged(() => 報酬料金摘要Limit);
            NotifyPropertyChanged(() => 本店等一括提出必要);
            NotifyPropertyChanged(() => 翌年以降送付必要_否);
            NotifyPropertyChanged(() => 翌年以降送付必要_要);
            NotifyPropertyChanged(() => 個人番号又は法人番号);
            NotifyPropertyChanged(() => MynumberVisibility);
            
        }

        /// <summary>
        /// Order matters: ContractContainer, CommonMasterModel and mynumberContainer are set first
        /// because each later step reads one of them, and the 報酬 totals are computed last from the
        /// freshly loaded section.
        /// </summary>
        public void Initialize()
        {
            IKyuyoService service = _container.Resolve<IKyuyoService>();
            this.ContractContainer = service.GetHouteiChoshoGokeiHyoContainerData();
            this.CommonMasterModel = _container.Resolve<CommonMasterModel>();
            // Recreated on every Initialize, so a second call reads the current registration
            // state.
            mynumberContainer = new MynumberIchiranContainerModel(this._container,0);  
            // The following steps mostly assign through public setters, so phone numbers are split
            // into parts and notifications fire during loading.
            Initialize電話番号();
            Initialize本店等一括提出必要();
            Initialize翌年以降送付必要();
            Initialize提出区分と提出媒体();
            Initialize摘要();
            Initialize個人番号又は法人番号();
            Update報酬_料金_契約金及び賞金の支払調書合計表_計_支払金額と源泉徴収税額();
        }

        void Initialize電話番号()
        {
            this.提出者_電話番号 = CommonMasterModel.CompanyInfo.電話番号;
            // Going through the setter splits the accountant number into its three parts here as
            // well.
            this.作成税理士_電話番号 = CommonMasterModel.CompanyInfo.税理士_電話番号;
        }

        void Initialize本店等一括提出必要()
        {
            this.本店等一括提出必要 = CommonMasterModel.CompanyInfo.本店等一括提出有無;
        }

        void Initialize翌年以降送付必要()
        {
            this.翌年以降送付必要_要 = CommonMasterModel.CompanyInfo.翌年以降送付要否;
            // The two flags start as exact opposites; Update翌年以降送付必要 depends on that to keep them
            // opposite when it flips both.
            this.翌年以降送付必要_否 = !CommonMasterModel.CompanyInfo.翌年以降送付要否;
        }

        /// <summary>
        /// Assigns the backing fields directly, bypassing the int conversions and raising no
        /// notifications; the parameterless NotifyPropertyChanged includes these properties.
        /// </summary>
        void Initialize提出区分と提出媒体()
        {
            _提出区分 = this.ContractContainer.全般.調書の提出区分;
            _提出媒体_給与 = this.ContractContainer.全般.提出媒体_給与;
            _提出媒体_退職 = this.ContractContainer.全般.提出媒体_退職;
            _提出媒体_報酬 = this.ContractContainer.全般.提出媒体_報酬;
            _提出媒体_使用 = this.ContractContainer.全般.提出媒体_使用;
            _提出媒体_譲受 = this.ContractContainer.全般.提出媒体_譲受;
            _提出媒体_斡旋 = this.ContractContainer.全般.提出媒体_斡旋;
        }



        /// <summary>
        /// Splits each stored remark into lines, passing the section's Limit once per line; the
        /// inner braces give each section its own 摘要配列. The code indexes one element per limit
        /// passed, so the split result is expected to hold that many entries.
        /// </summary>
        private void Initialize摘要()
        {
            {
                var 摘要配列 = StringUtil.SplitMulitLineString(ContractContainer.給与所得の源泉徴収票合計表.摘要,
                    給与所得源泉徴収票摘要Limit, 給与所得源泉徴収票摘要Limit);
                this.給与所得源泉徴収票摘要_First = 摘要配列[0];
                this.給与所得源泉徴収票摘要_Second = 摘要配列[1];
            }
            {
                var 摘要配列 = StringUtil.SplitMulitLineString(ContractContainer.退職所得の源泉徴収票合計表.摘要,
                    退職所得源泉徴収票摘要Limit, 退職所得源泉徴収票摘要Limit, 退職所得源泉徴収票摘要Limit);
                this.退職所得源泉徴収票摘要_First = 摘要配列[0];
                this.退職所得源泉徴収票摘要_Second = 摘要配列[1];
                this.退職所得源泉徴収票摘要_Third = 摘要配列[2];
            }
            {
                var 摘要配列 = StringUtil.SplitMulitLineString(ContractContainer.報酬_料金_契約金及び賞金の支払調書合計表.摘要,
                    報酬料金摘要Limit, 報酬料金摘要Limit, 報酬料金摘要Limit);
                this.報酬料金摘要_First = 摘要配列[0];
                this.報酬料金摘要_Second = 摘要配列[1];
                this.報酬料金摘要_Third = 摘要配列[2];
            }
            {
                var 摘要配列 = StringUtil.SplitMulitLineString(ContractContainer.不動産の使用料等の支払調書合計表.摘要,
                    不動産使用摘要Limit, 不動産使用摘要Limit);
                this.不動産使用摘要_First = 摘要配列[0];
                this.不動産使用摘要_Second = 摘要配列[1];
            }
            {
                var 摘要配列 = StringUtil.SplitMulitLineString(ContractContainer.不動産等の譲受けの対価の支払調書合計表.摘要,
                    不動産譲受摘要Limit, 不動産譲受摘要Limit);
                this.不動産譲受摘要_First = 摘要配列[0];
                this.不動産譲受摘要_Second = 摘要配列[1];
            }
            {
                var 摘要配列 = StringUtil.SplitMulitLineString(ContractContainer.不動産等の売買又は貸付けのあっせん手数料の支払調書合計表.摘要,
                    不動産売買摘要Limit, 不動産売買摘要Limit);
                this.不動産売買摘要_First = 摘要配列[0];
                this.不動産売買摘要_Second = 摘要配列[1];
            }
        }

        /// <summary>
        /// Prefers the corporate number from MynumberInfo and returns at once, leaving
        /// IsRegisterPayerMynumber false; only when no corporate number exists does it ask
        /// mynumberContainer whether a payer personal number is registered and read it.
        /// </summary>
        void Initialize個人番号又は法人番号()
        {
            string 法人番号 = CommonMasterModel.MynumberInfo.法人番号;
            if (!string.IsNullOrEmpty(法人番号))
            {
                this.個人番号又は法人番号 = 法人番号;
                return;
            }
            IsRegisterPayerMynumber = mynumberContainer.IsRegisterPayerMynumber();
            this.個人番号又は法人番号 = mynumberContainer.GetSalaryPayerMynumber();
            
            if (string.IsNullOrEmpty(this.個人番号又は法人番号))
            {
                this.個人番号又は法人番号 = string.Empty;
                return;
            }

        }

        /// <summary>
        /// Public field, false by default; this class sets it only in Initialize個人番号又は法人番号 and
        /// reads it only in the 個人番号又は法人番号 getter to decide whether masking applies.
        /// </summary>
        public bool IsRegisterPayerMynumber;

        /// <summary>
        /// Needs ContractContainer loaded; each setter raises a notification only when its total
        /// actually changes.
        /// </summary>
        public void Update報酬_料金_契約金及び賞金の支払調書合計表_計_支払金額と源泉徴収税額()
        {
            this.計_支払金額 = Calc計_支払金額();
            this.計_源泉徴収税額 = Calc計_源泉徴収税額();
        }

        /// <summary>
        /// Sums payment amounts over the eight categories 1号 to 8号 of the 報酬 section; for example,
        /// 100000 under 1号, 50000 under 2号 and zero elsewhere give 150000.
        /// </summary>
        decimal Calc計_支払金額()
        {
            return ContractContainer.報酬_料金_契約金及び賞金の支払調書合計表.原稿料_講演料等の報酬又は料金_１号該当_支払金額
                + ContractContainer.報酬_料金_契約金及び賞金の支払調書合計表.弁護士_税理士等の報酬又は料金_２号該当_支払金額
                + ContractContainer.報酬_料金_契約金及び賞金の支払調書合計表.診療報酬_３号該当_支払金額
                + ContractContainer.報酬_料金_契約金及び賞金の支払調書合計表.職業野球選手_騎手_外交員等の報酬又は料金_４号該当_支払金額
                + ContractContainer.報酬_料金_契約金及び賞金の支払調書合計表.芸能等に係る出演_演出等の報酬又は料金_５号該当_支払金額
                + ContractContainer.報酬_料金_契約金及び賞金の支払調書合計表.ホステス等の報酬又は料金_６号該当_支払金額
                + ContractContainer.報酬_料金_契約金及び賞金の支払調書合計表.契約金_７号該当_支払金額
                + ContractContainer.報酬_料金_契約金及び賞金の支払調書合計表.賞金_８号該当_支払金額;
        }


        /// <summary>
        /// Uses the same eight categories as Calc計_支払金額 but sums withheld tax; keep both lists in
        /// step when a category changes.
        /// </summary>
        decimal Calc計_源泉徴収税額()
        {
            return ContractContainer.報酬_料金_契約金及び賞金の支払調書合計表.原稿料_講演料等の報酬又は料金_１号該当_源泉徴収税額
                + ContractContainer.報酬_料金_契約金及び賞金の支払調書合計表.弁護士_税理士等の報酬又は料金_２号該当_源泉徴収税額
                + ContractContainer.報酬_料金_契約金及び賞金の支払調書合計表.診療報酬_３号該当_源泉徴収税額
                + ContractContainer.報酬_料金_契約金及び賞金の支払調書合計表.職業野球選手_騎手_外交員等の報酬又は料金_４号該当_源泉徴収税額
                + ContractContainer.報酬_料金_契約金及び賞金の支払調書合計表.芸能等に係る出演_演出等の報酬又は料金_５号該当_源泉徴収税額
                + ContractContainer.報酬_料金_契約金及び賞金の支払調書合計表.ホステス等の報酬又は料金_６号該当_源泉徴収税額
                + ContractContainer.報酬_料金_契約金及び賞金の支払調書合計表.契約金_７号該当_源泉徴収税額
                + ContractContainer.報酬_料金_契約金及び賞金の支払調書合計表.賞金_８号該当_源泉徴収税額;
        }

        /// <summary>
        /// Takes a freshly calculated salary summary section from the service and overrides its
        /// three submitted-slip figures with values computed from employees filed with the tax
        /// office. It then swaps the section into ContractContainer, saves everything and refreshes
        /// bindings. Because saving runs SetAll摘要ToContainer, the new section's remark is replaced
        /// by the lines this model currently holds.
        /// </summary>
        internal void 集計()
        {
            IKyuyoService service = _container.Resolve<IKyuyoService>();
            HouteiChoshoGokeiHyoContainerData.給与所得の源泉徴収票合計表Type data = service.CalculateGensenChoshuhyoGokeihyo();

            // The calculator sums payments and tax over the same 提出者 list used for the head count,
            // so all three figures cover the same employees.
            var calc = new HouteiChoshoGokeihyoCalculator();
            var 提出者 = Get源泉源泉徴収票提出従業員();
            // An empty list gives a head count of 0.
            data.源泉徴収票を提出するもの_人員 = 提出者.Count();
            data.源泉徴収票を提出するもの_支払金額 = calc.Calc課税支給額合計(提出者);
            data.源泉徴収票を提出するもの_源泉徴収税額 = calc.Calc源泉徴収税額(提出者);

            // Replaces the whole section object rather than updating fields, so any reference held
            // to the old section no longer matches the container.
            ContractContainer.給与所得の源泉徴収票合計表 = data;
            SaveHouteiChoshoGokeihyoContainerData();
            NotifyPropertyChanged();
        }

        /// <summary>
        /// Builds withholding slip data for NenchoYear across all employees, then keeps each
        /// employee with at least one slip entry that has 税務署提出有無 set and a matching 従業員ID;
        /// employees without such an entry are excluded from the totals.
        /// </summary>
        List<EmployeeModel> Get源泉源泉徴収票提出従業員()
        {
            EmployeeModelManager manager = _container.Resolve<EmployeeModelManager>();

            GensenChoshuhyoContainerData GCHData = GensenChoshuhyoBizLogic.GetGensenChoshuhyoContainerData(
                        _container.Resolve<IKyuyoService>()
                        , manager.GetEmployeeModelsAll()
                        , CommonMasterModel.NenchoYear);

            // GetEmployeeModelsAll is called again as the filter source; matching is by Id, so it
            // depends only on both calls returning the same employee Ids.
            return manager.GetEmployeeModelsAll().Where(
                                emp => GCHData.源泉徴収票情報List.Exists(
                                    info => info.税務署提出有無 && info.従業員ID == emp.Id)).ToList();
        }

        /// <summary>
        /// Splits a phone number on '-', '(' and ')' into area code, local exchange and subscriber
        /// number. Parts are taken from the end, so "(03)1234-5678" splits to {"", "03", "1234",
        /// "5678"} and yields 03, 1234, 5678; with more than three parts the leading ones are
        /// dropped.
        /// </summary>
        private string[] SeparateTelNo(string telNo)
        {
            string[] tels = new string[3];
            char[] seps = { '-', '(', ')' };
            string[] sepedTelNo = telNo.Split(seps);
            if (sepedTelNo.Length >= 3)
            {
                //342-1112-1111-0
                tels[2] = sepedTelNo[sepedTelNo.Length - 1];
                tels[1] = sepedTelNo[sepedTelNo.Length - 2];
                tels[0] = sepedTelNo[sepedTelNo.Length - 3];
            }
            else if (sepedTelNo.Length == 2)
            {
                //342-1112-0
                tels[2] = sepedTelNo[sepedTelNo.Length - 1];
                tels[1] = sepedTelNo[sepedTelNo.Length - 2];
                // Two parts, such as "1234-5678", leave the area code empty.
                tels[0] = "";
            }
            else if (sepedTelNo.Length == 1)
            {
                //121-0
                tels[2] = sepedTelNo[sepedTelNo.Length - 1];
                // One part, such as "12345678", is treated entirely as the subscriber number;
                // String.Split returns at least one element, so one branch always fills all three
                // slots.
                tels[1] = "";
                tels[0] = "";
            }
            return tels;
        }

        /// <summary>
        /// Full submitter number plus its three parts; the part fields are written only by the
        /// 提出者_電話番号 setter, so they always come from the last full value set.
        /// </summary>
        private string _提出者_電話番号;
        private string _提出者_電話番号_市外局番;
        private string _提出者_電話番号_市内局番;
        private string _提出者_電話番号_加入者番号;

        /// <summary>
        /// Per-line character limits used when splitting stored remarks in Initialize摘要; for
        /// example, 退職 allows three lines of 14 characters and 報酬 three lines of 38.
        /// </summary>
        public int 給与所得源泉徴収票摘要Limit { get { return 60; } }
        public int 退職所得源泉徴収票摘要Limit { get { return 14; } }
        public int 報酬料金摘要Limit { get { return 38; } }
        public int 不動産使用摘要Limit { get { return 50; } }
        public int 不動産譲受摘要Limit { get { return 50; } }
        public int 不動産売買摘要Limit { get { return 50; } }

        /// <summary>
        /// Plain auto-properties that raise no notification; their edits reach the stored container
        /// only when SetAll摘要ToContainer runs during a save.
        /// </summary>
        public string 給与所得源泉徴収票摘要_First { get; set; }
        public string 給与所得源泉徴収票摘要_Second { get; set; }
        public string 退職所得源泉徴収票摘要_First { get; set; }
        public string 退職所得源泉徴収票摘要_Second { get; set; }
        public string 退職所得源泉徴収票摘要_Third { get; set; }
        public string 報酬料金摘要_First { get; set; }
        public string 報酬料金摘要_Second { get; set; }
        public string 報酬料金摘要_Third { get; set; }
        public string 不動産使用摘要_First { get; set; }
        public string 不動産使用摘要_Second { get; set; }
        public string 不動産譲受摘要_First { get; set; }
        public string 不動産譲受摘要_Second { get; set; }
        public string 不動産売買摘要_First { get; set; }
        public string 不動産売買摘要_Second { get; set; }

        public string 提出者_電話番号
        {
            get
            {
                return _提出者_電話番号;
            }
            set
            {
                // Unchanged values return early so no notification repeats; otherwise the parts
                // are recomputed before the full number is stored, and the three part properties
                // are notified before the full number.
                if (_提出者_電話番号 == value) return;

                string[] sepedTelNo = SeparateTelNo(value);

                _提出者_電話番号_市外局番 = sepedTelNo[0];
                _提出者_電話番号_市内局番 = sepedTelNo[1];
                _提出者_電話番号_加入者番号 = sepedTelNo[2];

                _提出者_電話番号 = value;


                NotifyPropertyChanged(() => 電話番号_市外局番);
                NotifyPropertyChanged(() => 電話番号_市内局番);
                NotifyPropertyChanged(() => 電話番号_加入者番号);
                NotifyPropertyChanged(() => 提出者_電話番号);

            }
        }

        /// <summary>
        /// Read-only views of the submitter number's parts; they change only through the 提出者_電話番号
        /// setter.
        /// </summary>
        public string 電話番号_市外局番
        {
            get { return this._提出者_電話番号_市外局番; }

        }

        public string 電話番号_市内局番
        {
            get { return this._提出者_電話番号_市内局番; }

        }

        public string 電話番号_加入者番号
        {
            get { return this._提出者_電話番号_加入者番号; }

        }


        private string _作成税理士_電話番号;
        private string _作成税理士_電話番号_市外局番;
        private string _作成税理士_電話番号_市内局番;
        private string _作成税理士_電話番号_加入者番号;
        /// <summary>
        /// Same split-and-notify pattern as 提出者_電話番号, applied to the accountant number that
        /// SaveCommonMasterModel writes back.
        /// </summary>
        public string 作成税理士_電話番号
        {
            get
            {
                return _作成税理士_電話番号;
            }
            set
            {
                if (_作成税理士_電話番号 == value) return;

                string[] sepedTelNo = SeparateTelNo(value);

                _作成税理士_電話番号_市外局番 = sepedTelNo[0];
                _作成税理士_電話番号_市内局番 = sepedTelNo[1];
                _作成税理士_電話番号_加入者番号 = sepedTelNo[2];

                _作成税理士_電話番号 = value;

                NotifyPropertyChanged(() => 作成税理士_電話番号_市外局番);
                NotifyPropertyChanged(() => 作成税理士_電話番号_市内局番);
                NotifyPropertyChanged(() => 作成税理士_電話番号_加入者番号);
                NotifyPropertyChanged(() => 作成税理士_電話番号);


            }
        }
        
        public string 作成税理士_電話番号_市外局番
        {
            get { return this._作成税理士_電話番号_市外局番; }

        }

        public string 作成税理士_電話番号_市内局番
        {
            get { return this._作成税理士_電話番号_市内局番; }

        }

        public string 作成税理士_電話番号_加入者番号
        {
            get { return this._作成税理士_電話番号_加入者番号; }

        }
        
        private Dictionary<int, HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type> 提出区分TypeTable;
        private Dictionary<HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type, int> 提出区分TypeReverseTable;

        private HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type _提出区分;
        /// <summary>
        /// Exposed as an int code for binding: the getter maps through the reverse table and the
        /// setter through the forward table, so setting 9 stores 原本 and reads back as 1.
        /// </summary>
        public int 提出区分
        {
            get { return Convert提出区分EnumToInt(this._提出区分); }
            set
            {
                HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type typeValue = ConvertIntTo提出区分Enum(value);
                // Enums are compared, so setting an unknown code while already 原本 raises no
                // notification.
                if (this._提出区分 != typeValue)
                {
                    this._提出区分 = typeValue;
                    NotifyPropertyChanged(() => 提出区分);
                }
            }
        }

        /// <summary>
        /// Any number outside 1 to 4 falls back to 原本.
        /// </summary>
        HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type ConvertIntTo提出区分Enum(int num)
        {
            HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type returnType;
            if (提出区分TypeTable.TryGetValue(num, out returnType))
            {
                return returnType;
            }

            return HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.原本;
        }

        int Convert提出区分EnumToInt(HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type type)
        {
            int returnNum;
            if (提出区分TypeReverseTable.TryGetValue(type, out returnNum))
            {
                return returnNum;
            }

            // An enum value missing from the reverse table reads as 1, the code for 原本.
            return 1;
        }

        private Dictionary<int, HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type> 提出媒体TypeTable;
        private Dictionary<HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type, int> 提出媒体TypeReverseTable;
        private HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type _提出媒体_給与;
        /// <summary>
        /// Each of the six medium properties follows this pattern: an int code goes in, the enum is
        /// stored and an int code comes out, and a notification fires only when the mapped enum
        /// changes.
        /// </summary>
        public int 提出媒体_給与
        {
            get { return Convert提出媒体EnumToInt(this._提出媒体_給与); }
            set
            {
                HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type typeValue = ConvertIntTo提出媒体Enum(value);
                if (this._提出媒体_給与 != typeValue)
                {
                    this._提出媒体_給与 = typeValue;
                    NotifyPropertyChanged(() => 提出媒体_給与);
                }
            }
        }

        private HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type _提出媒体_退職;
        public int 提出媒体_退職
        {
            get { return Convert提出媒体EnumToInt(this._提出媒体_退職); }
            set
            {
                HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type typeValue = ConvertIntTo提出媒体Enum(value);
                if (this._提出媒体_退職 != typeValue)
                {
                    this._提出媒体_退職 = typeValue;
                    NotifyPropertyChanged(() => 提出媒体_退職);
                }
            }
        }

        private HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type _提出媒体_報酬;
        public int 提出媒体_報酬
        {
            get { return Convert提出媒体EnumToInt(this._提出媒体_報酬); }
            set
            {
                HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type typeValue = ConvertIntTo提出媒体Enum(value);
                if (this._提出媒体_報酬 != typeValue)
                {
                    this._提出媒体_報酬 = typeValue;
                    NotifyPropertyChanged(() => 提出媒体_報酬);
                }
            }
        }

        private HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type _提出媒体_使用;
        public int 提出媒体_使用
        {
            get { return Convert提出媒体EnumToInt(this._提出媒体_使用); }
            set
            {
                HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type typeValue = ConvertIntTo提出媒体Enum(value);
                if (this._提出媒体_使用 != typeValue)
                {
                    this._提出媒体_使用 = typeValue;
                    NotifyPropertyChanged(() => 提出媒体_使用);
                }
            }
        }

        private HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type _提出媒体_譲受;
        public int 提出媒体_譲受
        {
            get { return Convert提出媒体EnumToInt(this._提出媒体_譲受); }
            set
            {
                HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type typeValue = ConvertIntTo提出媒体Enum(value);
                if (this._提出媒体_譲受 != typeValue)
                {
                    this._提出媒体_譲受 = typeValue;
                    NotifyPropertyChanged(() => 提出媒体_譲受);
                }
            }
        }

        private HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type _提出媒体_斡旋;
        public int 提出媒体_斡旋
        {
            get { return Convert提出媒体EnumToInt(this._提出媒体_斡旋); }
            set
            {
                HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type typeValue = ConvertIntTo提出媒体Enum(value);
                if (this._提出媒体_斡旋 != typeValue)
                {
                    this._提出媒体_斡旋 = typeValue;
                    NotifyPropertyChanged(() => 提出媒体_斡旋);
                }
            }
        }

        /// <summary>
        /// Unknown codes, including 13, become NONE, which reads back as 0.
        /// </summary>
        HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type ConvertIntTo提出媒体Enum(int num)
        {
            HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type returnType;
            if (提出媒体TypeTable.TryGetValue(num, out returnType))
            {
                return returnType;
            }

            return HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.NONE;
        }

        int Convert提出媒体EnumToInt(HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type type)
        {
            int returnNum;
            if (提出媒体TypeReverseTable.TryGetValue(type, out returnNum))
            {
                return returnNum;
            }

            return 0;
        }




        private bool _本店等一括提出必要;
        public bool 本店等一括提出必要
        {
            get
            {
                return _本店等一括提出必要;
            }
            set
            {
                if (_本店等一括提出必要 != value)
                {
                    _本店等一括提出必要 = value;
                    NotifyPropertyChanged(() => 本店等一括提出必要);
                }
            }
        }

        /// <summary>
        /// Flips the flag through its setter, so a notification fires on every call.
        /// </summary>
        public void Update本店等一括提出必要()
        {
            this.本店等一括提出必要 = !this.本店等一括提出必要;
        }


        private bool _翌年以降送付必要_要;
        public bool 翌年以降送付必要_要
        {
            get
            {
                return _翌年以降送付必要_要;
            }
            set
            {
                if (_翌年以降送付必要_要 != value)
                {
                    _翌年以降送付必要_要 = value;
                    NotifyPropertyChanged(() => 翌年以降送付必要_要);
                }
            }
        }

        private bool _翌年以降送付必要_否;
        public bool 翌年以降送付必要_否
        {
            get
            {
                return _翌年以降送付必要_否;
            }
            set
            {
                if (_翌年以降送付必要_否 != value)
                {
                    _翌年以降送付必要_否 = value;
                    NotifyPropertyChanged(() => 翌年以降送付必要_否);
                }
            }
        }

        /// <summary>
        /// Flips both flags; they stay opposite only if they were opposite before, as
        /// Initialize翌年以降送付必要 sets them.
        /// </summary>
        public void Update翌年以降送付必要()
        {
            this.翌年以降送付必要_要 = !this.翌年以降送付必要_要;
            this.翌年以降送付必要_否 = !this.翌年以降送付必要_否;
        }

        /// <summary>
        /// Total for the 報酬 section, filled by Update報酬_料金_契約金及び賞金の支払調書合計表_計_支払金額と源泉徴収税額 rather
        /// than by the user.
        /// </summary>
        private decimal _計_支払金額;
        public decimal 計_支払金額
        {
            get
            {
                return _計_支払金額;
            }
            set
            {
                if (_計_支払金額 != value)
                {
                    _計_支払金額 = value;
                    NotifyPropertyChanged(() => 計_支払金額);
                }
            }
        }

        private decimal _計_源泉徴収税額;
        public decimal 計_源泉徴収税額
        {
            get
            {
                return _計_源泉徴収税額;
            }
            set
            {
                if (_計_源泉徴収税額 != value)
                {
                    _計_源泉徴収税額 = value;
                    NotifyPropertyChanged(() => 計_源泉徴収税額);
                }
            }
        }




    }
}
