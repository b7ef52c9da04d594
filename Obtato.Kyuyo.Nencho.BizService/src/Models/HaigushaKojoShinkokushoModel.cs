/*
 * Backs the spouse-deduction declaration screen by keeping an editable copy of its input in a
 * nested 配偶者控除Model and syncing that copy with the container data held by EmployeeModel. The
 * constructor loads the declaration and snapshots its input. Load then fills the nested model with
 * spouse details from the dependent-deduction declaration and with the container's input and
 * calculated figures. Edits made through the nested model stay in its own InputData until
 * UpdateContainer copies them back, asks EmployeeModel to recalculate and reloads the results.
 * CheckUpdate, IsUpdated and UpdateContainerIfValueChanged compare those edits with the snapshot
 * or with the container, and 基本情報Model supplies the employer, employee and year fields for the
 * form.
 */
using System;
using System.Collections.Generic;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// 配偶者控除申告書Model
    /// </summary>
    public class HaigushaKojoShinkokushoModel
    {
        /// <summary>
        /// 配偶者控除申告書コンテナデータ
        /// </summary>
        public HaigushaKojoShinkokushoContainerData HaigushaKojoShinkokushoContainerData
        {
            // This, inputData and calcData are read through EmployeeModel on every access. They
            // follow whatever container EmployeeModel holds at the moment of the call rather than
            // one captured at construction.
            get
            {
                return EmployeeModel.HaigushaKojoShinkokushoContainerData;
            }
        }
        /// <summary>
        /// 従業員Model
        /// </summary>
        public EmployeeModel EmployeeModel { get; set; }
        /// <summary>
        /// 共通マスタModel
        /// </summary>
        public CommonMasterModel CommonMasterModel { get; set; }
        /// <summary>
        /// 収集データ
        /// </summary>
        public HaigushaKojoShinkokushoContainerData.InputData originalInputData { get; set; }

        /// <summary>
        /// 入力データ
        /// </summary>
        public HaigushaKojoShinkokushoContainerData.InputData inputData { get { return EmployeeModel.HaigushaKojoShinkokushoContainerData.input; } }
        /// <summary>
        /// 計算データ
        /// </summary>
        public HaigushaKojoShinkokushoContainerData.CalcData calcData { get { return EmployeeModel.HaigushaKojoShinkokushoContainerData.calc; } }
        /// <summary>
        /// 配偶者控除Model
        /// </summary>
        private 配偶者控除Model _配偶者控除;
        public HaigushaKojoShinkokushoModel(EmployeeModel employeeModel, CommonMasterModel commonMasterModel)
        {
            // Both models are stored before anything else because the constructor's later steps
            // and every container property read through EmployeeModel.
            EmployeeModel = employeeModel;
            CommonMasterModel = commonMasterModel;
            this._配偶者控除 = new 配偶者控除Model();

            // The declaration must be loaded before the snapshot below, or originalInputData would
            // capture input that has not been loaded yet.
            EmployeeModel.LoadHaigushaKojoShinkokusho(); 
           // originalInputData is a separate InputData instance filled through LoadData. IsUpdated
           // compares it with the nested model's edits, so it stands for the input as it was at
           // construction.
           this.originalInputData = new HaigushaKojoShinkokushoContainerData.InputData();
            this.originalInputData.LoadData(this.EmployeeModel.HaigushaKojoShinkokushoContainerData.input);
        }
        /// <summary>
        /// 読み込み処理
        /// </summary>
        public void Load()
        {
            // Personal details must load first. Load配偶者控除情報 branches on Has配偶者, and only
            // Load配偶者個人情報 sets it, so swapping the calls would choose the spouse branch from the
            // previous state.
            Load配偶者個人情報();
            Load配偶者控除情報();
        }
        /// <summary>
        /// [配偶者情報]読み込み処理
        /// </summary>
        public void Load配偶者個人情報()
        {
            // Both declarations are reloaded so the spouse flags and details come from current
            // data. Has配偶者 also requires the dependent declaration's DoDependDeductConfig, so a
            // spouse recorded while that setting is false counts as no spouse here.
            EmployeeModel.LoadFuyoKojoShinkokusho();
            EmployeeModel.LoadHaigushaKojoShinkokusho();

            _配偶者控除.Has扶養親族 = EmployeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig;
            _配偶者控除.Has配偶者 = _配偶者控除.Has扶養親族 && EmployeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.HasHaigusha;
            if (_配偶者控除.Has配偶者)
            {
                _配偶者控除.配偶者_フリガナ = this.EmployeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo.Kana;
                _配偶者控除.配偶者_氏名 = this.EmployeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo.Name;
                _配偶者控除.配偶者_生年月日 = this.EmployeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo.BirthDay;
                // The elderly flag comes from this declaration's own input, not from the dependent
                // declaration's spouse info.
                _配偶者控除.Is老人 = this.inputData.Is配偶者老人;
                _配偶者控除.Is非居住者である配偶者 = this.EmployeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo.IsNonResident;

            }
            else
            {
                // Without a spouse the name fields are blanked, but the stored birth date is left
                // as it was. The era and date-part getters hide that date by returning false or
                // empty while Has配偶者 is false.
                _配偶者控除.配偶者_フリガナ = String.Empty;
                _配偶者控除.配偶者_氏名 = String.Empty;
                _配偶者控除.Is老人 = false;
                _配偶者控除.Is非居住者である配偶者 = false;

                // Has配偶者 is a plain auto-property that raises no notification. This call makes
                // bound views re-read the birth-date fields, which now come back false or empty.
                _配偶者控除.ForceUpdateMateBirthdayIfNotHasMate();
            }
        }
        /// <summary>
        /// [配偶者控除]読み込み処理
        /// </summary>
        public void Load配偶者控除情報()
        {
            //入力
            _配偶者控除.inputData.LoadData(this.inputData);
            //計算
            	_配偶者控除.あなたの給与所得_所得金額 = this.calcData.あなたの所得.給与所得;
		// These assignments go through the nested model's setters and store any null as 0. For
		// salary, business, miscellaneous, dividend and real-estate income they write into the
		// nested calcData. For retirement and other income they write into the nested inputData,
		// replacing the amounts just taken from the container input with the calculated ones.
		_配偶者控除.あなたの事業所得_所得金額 = this.calcData.あなたの所得.事業所得;
		_配偶者控除.あなたの雑所得_所得金額 = this.calcData.あなたの所得.雑所得;
		_配偶者控除.あなたの配当所得_所得金額 = this.calcData.あなたの所得.配当所得;
		_配偶者控除.あなたの不動産所得_所得金額 = this.calcData.あなたの所得.不動産所得;
		_配偶者控除.あなたの退職所得_所得金額 = this.calcData.あなたの所得.退職所得;
		_配偶者控除.あなたの一から六以外の所得_所得金額 = this.calcData.あなたの所得.その他所得;
                        // The totals are plain auto-properties, so bound views see them only when
                        // Notify控除 runs, as UpdateContainer does right after calling this method.
                        _配偶者控除.あなたの合計所得金額 = this.calcData.あなたの合計所得;
                    
		_配偶者控除.配偶者の給与所得_所得金額 = this.calcData.配偶者の所得.給与所得;
		_配偶者控除.配偶者の事業所得_所得金額 = this.calcData.配偶者の所得.事業所得;
		_配偶者控除.配偶者の雑所得_所得金額 = this.calcData.配偶者の所得.雑所得;
		_配偶者控除.配偶者の配当所得_所得金額 = this.calcData.配偶者の所得.配当所得;
		_配偶者控除.配偶者の不動産所得_所得金額 = this.calcData.配偶者の所得.不動産所得;
		_配偶者控除.配偶者の退職所得_所得金額 = this.calcData.配偶者の所得.退職所得;
		_配偶者控除.配偶者の一から六以外の所得_所得金額 = this.calcData.配偶者の所得.その他所得;
                        _配偶者控除.配偶者の合計所得金額 = this.calcData.配偶者の合計所得;
                    
		// 区分1 and its flags are copied whether or not there is a spouse; only 区分2 and the
		// deduction amounts depend on Has配偶者.
		_配偶者控除.Str区分1 = this.calcData.Str区分1;
		_配偶者控除.Is区分1_A = this.calcData.Is区分1_A();
		_配偶者控除.Is区分1_B = this.calcData.Is区分1_B();
		_配偶者控除.Is区分1_C = this.calcData.Is区分1_C();

            if (_配偶者控除.Has配偶者)
            {
		                // 区分2 and its four flags are taken from the calculation only when a spouse
		                // exists.
		                _配偶者控除.Str区分2 = this.calcData.Str区分2;
		            _配偶者控除.Is区分2_1 = this.calcData.Is区分2_1();
		_配偶者控除.Is区分2_2 = this.calcData.Is区分2_2();
		_配偶者控除.Is区分2_3 = this.calcData.Is区分2_3();
		_配偶者控除.Is区分2_4 = this.calcData.Is区分2_4();
		
                // 配偶者控除額、配偶者特別控除額は区分2確定後でないと配偶者の有無により変わってしまう
                _配偶者控除.配偶者控除額 = this.calcData.配偶者控除額;
                _配偶者控除.配偶者特別控除額 = this.calcData.配偶者特別控除額;
                // In this method the working amounts and the _申告書表示用 amounts receive the same
                // calculated figures.
                _配偶者控除.配偶者控除額_申告書表示用 = this.calcData.配偶者控除額;
                _配偶者控除.配偶者特別控除額_申告書表示用 = this.calcData.配偶者特別控除額;
            }
            else
            {
		                // Without a spouse, 区分2 becomes a single space and all four flags false,
		                // so the form shows a blank mark rather than a value left over from an
		                // earlier load.
		                _配偶者控除.Str区分2 = " ";
		            _配偶者控除.Is区分2_1 = false;
		_配偶者控除.Is区分2_2 = false;
		_配偶者控除.Is区分2_3 = false;
		_配偶者控除.Is区分2_4 = false;
		
                // 配偶者控除額、配偶者特別控除額は区分2確定後でないと配偶者の有無により変わってしまう
                _配偶者控除.配偶者控除額 = 0;
                // The amounts are zeroed instead of read from calcData, so no calculated deduction
                // is shown while Has配偶者 is false.
                _配偶者控除.配偶者特別控除額 = 0;
                _配偶者控除.配偶者控除額_申告書表示用 = 0;
                _配偶者控除.配偶者特別控除額_申告書表示用 = 0;
            }
        }
        /// <summary>
        /// Returns true at the first compared field where data differs from the nested model,
        /// checking the employee's income entries first and then the spouse's. Returns false when
        /// every compared field matches. The nested side is read from 配偶者控除.inputData, so unpushed
        /// edits count. Before Load runs, that side is a newly constructed InputData.
        /// </summary>
        public bool CheckUpdate(HaigushaKojoShinkokushoContainerData.InputData data)
        {
            if ((data.あなた_所得入力.給与所得_収入 != this._配偶者控除.あなたの給与所得_収入金額等)) { return true; }
            if ((data.あなた_所得入力.事業所得_収入 != this._配偶者控除.あなたの事業所得_収入金額等)) { return true; }
            if ((data.あなた_所得入力.事業所得_経費 != this._配偶者控除.あなたの事業所得_必要経費等)) { return true; }
            if ((data.あなた_所得入力.雑所得_収入 != this._配偶者控除.あなたの雑所得_収入金額等)) { return true; }
            if ((data.あなた_所得入力.雑所得_経費 != this._配偶者控除.あなたの雑所得_必要経費等)) { return true; }
            if ((data.あなた_所得入力.配当所得_収入 != this._配偶者控除.あなたの配当所得_収入金額等)) { return true; }
            if ((data.あなた_所得入力.配当所得_経費 != this._配偶者控除.あなたの配当所得_必要経費等)) { return true; }
            if ((data.あなた_所得入力.不動産所得_収入 != this._配偶者控除.あなたの不動産所得_収入金額等)) { return true; }
            if ((data.あなた_所得入力.不動産所得_経費 != this._配偶者控除.あなたの不動産所得_必要経費等)) { return true; }
            if ((data.あなた_所得入力.退職所得_収入 != this._配偶者控除.あなたの退職所得_収入金額等)) { return true; }
            if ((data.あなた_所得入力.退職所得_経費 != this._配偶者控除.あなたの退職所得_必要経費等)) { return true; }
            // For retirement and other income, the income amount and the manual-entry flag are
            // compared as well, because in the nested model these amounts are held in the input
            // rather than in calcData.
            if ((data.あなた_所得入力.退職所得 != this._配偶者控除.あなたの退職所得_所得金額)) { return true; }
            if ((data.あなた_所得入力.退職所得手入力区分 != this._配偶者控除.あなたの退職所得_手入力区分)) { return true; }
            if ((data.あなた_所得入力.その他所得_収入 != this._配偶者控除.あなたの一から六以外の所得_収入金額等)) { return true; }
            if ((data.あなた_所得入力.その他所得_経費 != this._配偶者控除.あなたの一から六以外の所得_必要経費等)) { return true; }
            if ((data.あなた_所得入力.その他所得 != this._配偶者控除.あなたの一から六以外の所得_所得金額)) { return true; }
            if ((data.あなた_所得入力.その他所得_経費内 != this._配偶者控除.あなたの一から六以外の所得_必要経費等_うち特別控除額)) { return true; }
            if ((data.あなた_所得入力.その他所得手入力区分 != this._配偶者控除.あなたの一から六以外の所得_手入力区分)) { return true; }
            
            if ((data.配偶者_所得入力.給与所得_収入 != this._配偶者控除.配偶者の給与所得_収入金額等)) { return true; }
            if ((data.配偶者_所得入力.事業所得_収入 != this._配偶者控除.配偶者の事業所得_収入金額等)) { return true; }
            if ((data.配偶者_所得入力.事業所得_経費 != this._配偶者控除.配偶者の事業所得_必要経費等)) { return true; }
            if ((data.配偶者_所得入力.雑所得_収入 != this._配偶者控除.配偶者の雑所得_収入金額等)) { return true; }
            if ((data.配偶者_所得入力.雑所得_経費 != this._配偶者控除.配偶者の雑所得_必要経費等)) { return true; }
            if ((data.配偶者_所得入力.配当所得_収入 != this._配偶者控除.配偶者の配当所得_収入金額等)) { return true; }
            if ((data.配偶者_所得入力.配当所得_経費 != this._配偶者控除.配偶者の配当所得_必要経費等)) { return true; }
            if ((data.配偶者_所得入力.不動産所得_収入 != this._配偶者控除.配偶者の不動産所得_収入金額等)) { return true; }
            if ((data.配偶者_所得入力.不動産所得_経費 != this._配偶者控除.配偶者の不動産所得_必要経費等)) { return true; }
            if ((data.配偶者_所得入力.退職所得_収入 != this._配偶者控除.配偶者の退職所得_収入金額等)) { return true; }
            if ((data.配偶者_所得入力.退職所得_経費 != this._配偶者控除.配偶者の退職所得_必要経費等)) { return true; }
            if ((data.配偶者_所得入力.退職所得 != this._配偶者控除.配偶者の退職所得_所得金額)) { return true; }
            if ((data.配偶者_所得入力.退職所得手入力区分 != this._配偶者控除.配偶者の退職所得_手入力区分)) { return true; }
            if ((data.配偶者_所得入力.その他所得_収入 != this._配偶者控除.配偶者の一から六以外の所得_収入金額等)) { return true; }
            if ((data.配偶者_所得入力.その他所得_経費 != this._配偶者控除.配偶者の一から六以外の所得_必要経費等)) { return true; }
            if ((data.配偶者_所得入力.その他所得 != this._配偶者控除.配偶者の一から六以外の所得_所得金額)) { return true; }
            if ((data.配偶者_所得入力.その他所得_経費内 != this._配偶者控除.配偶者の一から六以外の所得_必要経費等_うち特別控除額)) { return true; }
            if ((data.配偶者_所得入力.その他所得手入力区分 != this._配偶者控除.配偶者の一から六以外の所得_手入力区分)) { return true; }

            return false;
        }

        /// <summary>
        /// Compares the constructor's snapshot with the nested model's current input. The result
        /// stays true once a compared field differs from what was loaded, even after
        /// UpdateContainer has written the change into the container.
        /// </summary>
        public bool IsUpdated()
        {
            return CheckUpdate(originalInputData);
        }
        /// <summary>
        /// コンテナ(inputData)を配偶者控除情報一覧の値で更新
        /// </summary>
        public void UpdateContainer()
        {

            // 入力
            inputData.LoadData(_配偶者控除.inputData);
            // 計算
            EmployeeModel.CalcHaigushaKojoShinkokusho();
            // The container input has just taken the nested edits, and EmployeeModel has
            // recalculated. Reloading pulls the new income amounts, 区分 values and deduction
            // figures back into the nested model and refills its input from the container.
            Load配偶者控除情報();

            // The figures set by the reload are auto-properties without notifications. This call
            // is what makes bound views refresh the totals, deductions, 区分 marks and manual-entry
            // flags.
            _配偶者控除.Notify控除();
        }

        /// <summary>
        /// コンテナ(inputData)を配偶者控除情報一覧の値で更新
        /// </summary>
        public bool UpdateContainerIfValueChanged()
        {
            // Compares with the container's input, not the constructor snapshot, so the
            // recalculation runs only when the nested edits differ from what the container already
            // holds. For example, right after an UpdateContainer with no further edits this
            // returns false.
            if (!CheckUpdate(this.inputData))
            {
                return false;
            }
            // 更新を実施
            this.UpdateContainer();
            return true;
        }

        /// <summary>
        /// Writes a taxable pay amount into the employee's salary receipts and recalculates. For
        /// example, with 3,000,000 already held, passing 3,000,000 returns false and does nothing.
        /// Passing 3,100,000 stores it, runs UpdateContainer and returns true. The check reads the
        /// nested input, so an edit not yet pushed still counts as the current value.
        /// </summary>
        public bool 課税支給額転記(decimal amount)
        {
            if (_配偶者控除.あなたの給与所得_収入金額等 == amount)
            {
                // 更新を実施しない
                return false;
            }
            _配偶者控除.あなたの給与所得_収入金額等 = amount;

            this.UpdateContainer();
            return true;
        }


        /// <summary>
        /// 保存処理
        /// </summary>
        public void Save()
        {
            // Only asks EmployeeModel to save. Edits held in the nested model reach the container
            // through UpdateContainer, which this method does not call.
            EmployeeModel.SaveHaigushaKojoShinkokusho();
        }

        private 基本情報Model _基本情報;
        /// <summary>
        /// 基本情報Model
        /// </summary>
        public 基本情報Model 基本情報
        {
            get
            {
                // The instance is created on first read from the current EmployeeModel and
                // CommonMasterModel and then reused. Assigning null through the setter makes the
                // next read build a fresh one.
                if (_基本情報 == null)
                {
                    _基本情報 = new 基本情報Model(this.EmployeeModel, this.CommonMasterModel);
                }
                return _基本情報;
            }
            set
            {
                _基本情報 = value;
            }
        }
        /// <summary>
        /// Exposes the nested model that Load fills and that UpdateContainer and CheckUpdate read.
        /// A replacement set here is what those methods act on from then on.
        /// </summary>
        public 配偶者控除Model 配偶者控除 { get { return this._配偶者控除; } set { this._配偶者控除 = value; } }

        /// <summary>
        /// 基本情報Model
        /// </summary>
        public class 基本情報Model : NotifyPropertyChangedObject
        {
            /// <summary>
            /// 共通マスタModel
            /// </summary>
            public CommonMasterModel CommonMasterModel { get; set; }
            /// <summary>
            /// 従業員Model
            /// </summary>
            public EmployeeModel EmployeeModel { get; set; }
            public 基本情報Model(EmployeeModel employeeModel, CommonMasterModel commonMasterModel)
            {
                // Only references are held. Every field below reads these models on each access,
                // and the Load methods here reload the underlying data and then notify views.
                EmployeeModel = employeeModel;
                CommonMasterModel = commonMasterModel;
            }
            public string 所轄税務署 { get { return CommonMasterModel.CompanyInfo.税務署名; } }
            public string 給与支払者の名称_氏名 { get { return CommonMasterModel.CompanyInfo.社名; } }
            public string 給与の支払者の所在地_住所 { get { return CommonMasterModel.CompanyInfo.所在地; } }
            public string 給与の支払者の法人番号 { get { return CommonMasterModel.MynumberInfo.法人番号; } }

            /// <summary>
            /// Returns the single character at index. Returns a single space when the number is
            /// null or too short, so every box on the form gets a value. For example, with a 法人番号
            /// of "12345", index 2 gives "3" and index 7 gives " ".
            /// </summary>
            private string Get法人番号指定桁(string src, int index)
            {
                if (src == null || src.Length <= index)
                {
                    return " ";
                }

                return src.Substring(index, 1);
            }
            /// <summary>
            /// Thirteen boxes read indices 0 to 12. A shorter number leaves the trailing boxes as
            /// spaces, and characters past the thirteenth are not shown.
            /// </summary>
            public string 給与の支払者の法人番号_01桁目 { get { return Get法人番号指定桁(CommonMasterModel.MynumberInfo.法人番号, 0); } }
            public string 給与の支払者の法人番号_02桁目 { get { return Get法人番号指定桁(CommonMasterModel.MynumberInfo.法人番号, 1); } }
            public string 給与の支払者の法人番号_03桁目 { get { return Get法人番号指定桁(CommonMasterModel.MynumberInfo.法人番号, 2); } }
            public string 給与の支払者の法人番号_04桁目 { get { return Get法人番号指定桁(CommonMasterModel.MynumberInfo.法人番号, 3); } }
            public string 給与の支払者の法人番号_05桁目 { get { return Get法人番号指定桁(CommonMasterModel.MynumberInfo.法人番号, 4); } }
            public string 給与の支払者の法人番号_06桁目 { get { return Get法人番号指定桁(CommonMasterModel.MynumberInfo.法人番号, 5); } }
            public string 給与の支払者の法人番号_07桁目 { get { return Get法人番号指定桁(CommonMasterModel.MynumberInfo.法人番号, 6); } }
            public string 給与の支払者の法人番号_08桁目 { get { return Get法人番号指定桁(CommonMasterModel.MynumberInfo.法人番号, 7); } }
            public string 給与の支払者の法人番号_09桁目 { get { return Get法人番号指定桁(CommonMasterModel.MynumberInfo.法人番号, 8); } }
            public string 給与の支払者の法人番号_10桁目 { get { return Get法人番号指定桁(CommonMasterModel.MynumberInfo.法人番号, 9); } }
            public string 給与の支払者の法人番号_11桁目 { get { return Get法人番号指定桁(CommonMasterModel.MynumberInfo.法人番号, 10); } }
            public string 給与の支払者の法人番号_12桁目 { get { return Get法人番号指定桁(CommonMasterModel.MynumberInfo.法人番号, 11); } }
            public string 給与の支払者の法人番号_13桁目 { get { return Get法人番号指定桁(CommonMasterModel.MynumberInfo.法人番号, 12); } }

            /// <summary>
            /// 会社情報を読み込む
            /// </summary>
            public void LoadCompanyInfo()
            {
                // The reload comes first so that views reacting to the notifications below read
                // the refreshed company info.
                CommonMasterModel.LoadCompanyInfo();
                NotifyPropertyChanged(() => 所轄税務署);
                NotifyPropertyChanged(() => 給与支払者の名称_氏名);
                NotifyPropertyChanged(() => 給与の支払者の所在地_住所);
                NotifyPropertyChanged(() => 給与の支払者の法人番号);
            }

            public string あなたの氏名のフリガナ
            {
                get
                {
                    StringUtil stringUtil = new StringUtil();
                    // A new StringUtil joins the family and given parts on each read. The furigana
                    // and name getters differ only in which EmployeeModel fields they pass.
                    return stringUtil.CombineName(EmployeeModel.FamilyNameRuby, EmployeeModel.PersonalNameRuby, false);
                }
            }

            public string あなたの氏名
            {
                get
                {
                    StringUtil stringUtil = new StringUtil();
                    return stringUtil.CombineName(EmployeeModel.FamilyName, EmployeeModel.PersonalName, false);
                }
            }

            public string あなたの住所又は居所
            {
                get
                {
                    // Read from the declaration employee-info container, which
                    // LoadShinkokushoEmployeeInfo reloads before notifying this property.
                    return EmployeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.Address;
                }
            }

            /// <summary>
            /// 申告書用社員情報を読み込む
            /// </summary>
            public void LoadShinkokushoEmployeeInfo()
            {
                // Reload first, then notify, so views re-reading the three properties see the
                // refreshed employee info.
                EmployeeModel.LoadShinkokushoEmployeeInfo();
                NotifyPropertyChanged(() => あなたの氏名のフリガナ);
                NotifyPropertyChanged(() => あなたの氏名);
                NotifyPropertyChanged(() => あなたの住所又は居所);
            }

            public int 年度
            {
                get
                {
                    // The era year is taken for 31 December of ModuleInfo.対応年調年度. A year in which
                    // the era changes is therefore reckoned by the date at its end.
                    JapaneseCalendarBindHelper j = new JapaneseCalendarBindHelper(new DateTime((int)ModuleInfo.対応年調年度, 12, 31));
                    return j.年;
                }
            }

            public string gg年度
            {
                get
                {
                    // An era's first year is written 元 on the form instead of 1. Every other value
                    // is its plain number; for example, 6 becomes "6".
                    if (年度 == 1)
                    {
                        return "元";
                    }

                    return 年度.ToString();
                }
            }
        }

        /// <summary>
        /// 配偶者控除Model
        /// </summary>
        public class 配偶者控除Model : NotifyPropertyChangedObject
        {
            /// <summary>
            /// Used when no spouse exists. The stored birth date is not cleared, so instead of
            /// setting it this raises notifications for the era flags and date parts, whose getters
            /// return false or empty while Has配偶者 is false. A present spouse's fields are refreshed
            /// by the birth-date setter instead.
            /// </summary>
            public void ForceUpdateMateBirthdayIfNotHasMate()
            {
                // 配偶者がいる場合は何もしないで抜ける
                if (this.Has配偶者)
                {
                    return;
                }
                this.NotifyPropertyChanged(() => Is配偶者の生年月日の年号_明);
                this.NotifyPropertyChanged(() => Is配偶者の生年月日の年号_大);
                this.NotifyPropertyChanged(() => Is配偶者の生年月日の年号_昭);
                this.NotifyPropertyChanged(() => Is配偶者の生年月日の年号_平);
                this.NotifyPropertyChanged(() => Is配偶者の生年月日の年号_令);
                this.NotifyPropertyChanged(() => 配偶者_生年月日_年);
                this.NotifyPropertyChanged(() => 配偶者_生年月日_月);
                this.NotifyPropertyChanged(() => 配偶者_生年月日_日);
            }

            private string _配偶者_氏名;
            public string 配偶者_氏名
            {
                get
                {
                    return _配偶者_氏名;
                }
                set
                {
                    _配偶者_氏名 = value;
                    NotifyPropertyChanged(() => 配偶者_氏名);
                }
            }

            private string _配偶者_フリガナ;
            public string 配偶者_フリガナ
            {
                get
                {
                    return _配偶者_フリガナ;
                }
                set
                {
                    _配偶者_フリガナ = value;
                    NotifyPropertyChanged(() => 配偶者_フリガナ);
                }
            }

            private DateTime _配偶者_生年月日;
            /// <summary>
            /// Setting the date notifies the date itself and every derived era flag and date part.
            /// Those getters compute from the stored value on each read and have no setters of
            /// their own.
            /// </summary>
            public DateTime 配偶者_生年月日
            {
                get
                {
                    return _配偶者_生年月日;
                }
                set
                {
                    _配偶者_生年月日 = value;
                    NotifyPropertyChanged(() => 配偶者_生年月日);
                    NotifyPropertyChanged(() => Is配偶者の生年月日の年号_明);
                    NotifyPropertyChanged(() => Is配偶者の生年月日の年号_大);
                    NotifyPropertyChanged(() => Is配偶者の生年月日の年号_昭);
                    NotifyPropertyChanged(() => Is配偶者の生年月日の年号_平);
                    NotifyPropertyChanged(() => Is配偶者の生年月日の年号_令);
                    NotifyPropertyChanged(() => 配偶者_生年月日_年);
                    NotifyPropertyChanged(() => 配偶者_生年月日_月);
                    NotifyPropertyChanged(() => 配偶者_生年月日_日);
                }
            }

            /// <summary>
            /// Returns false when there is no spouse or when CommonBizLogic.IsNullDate treats the
            /// stored date as unset. Otherwise it returns the helper's 明治 flag for that date.
            /// </summary>
            public bool Is配偶者の生年月日の年号_明
            {
                get
                {
                    if (!this.Has配偶者) { return false; }
                    if (CommonBizLogic.IsNullDate(_配偶者_生年月日)) { return false; }
                    JapaneseCalendarBindHelper jcbh = new JapaneseCalendarBindHelper(this._配偶者_生年月日);
                    return jcbh.明治;
                }
            }

            public bool Is配偶者の生年月日の年号_大
            {
                get
                {
                    // Returns false when there is no spouse; otherwise it returns the helper's
                    // flag for this era, computed from the stored date.
                    if (!this.Has配偶者) { return false; }
                    JapaneseCalendarBindHelper jcbh = new JapaneseCalendarBindHelper(this._配偶者_生年月日);
                    return jcbh.大正;
                }
            }

            public bool Is配偶者の生年月日の年号_昭
            {
                get
                {
                    if (!this.Has配偶者) { return false; }
                    JapaneseCalendarBindHelper jcbh = new JapaneseCalendarBindHelper(this._配偶者_生年月日);
                    return jcbh.昭和;
                }
            }

            public bool Is配偶者の生年月日の年号_平
            {
                get
                {
                    if (!this.Has配偶者) { return false; }
                    JapaneseCalendarBindHelper jcbh = new JapaneseCalendarBindHelper(this._配偶者_生年月日);
                    return jcbh.平成;
                }
            }

            public bool Is配偶者の生年月日の年号_令
            {
                get
                {
                    if (!this.Has配偶者) { return false; }
                    JapaneseCalendarBindHelper jcbh = new JapaneseCalendarBindHelper(this._配偶者_生年月日);
                    return jcbh.令和;
                }
            }

            public string 配偶者_生年月日_年
            {
                get
                {
                    // Blank when there is no spouse or the date is unset. Otherwise it is the
                    // helper's era year, month or day formatted with {0}, so no padding is added;
                    // for example, an era year of 5 gives "5".
                    if (!this.Has配偶者) { return string.Empty; }
                    if (CommonBizLogic.IsNullDate(_配偶者_生年月日)) { return string.Empty; }

                    JapaneseCalendarBindHelper jcbh = new JapaneseCalendarBindHelper(this._配偶者_生年月日);
                    return string.Format("{0}", jcbh.年);
                }
            }

            public string 配偶者_生年月日_月
            {
                get
                {
                    if (!this.Has配偶者) { return string.Empty; }
                    if (CommonBizLogic.IsNullDate(_配偶者_生年月日)) { return string.Empty; }
                    JapaneseCalendarBindHelper jcbh = new JapaneseCalendarBindHelper(this._配偶者_生年月日);
                    return string.Format("{0}", jcbh.月);
                }
            }

            public string 配偶者_生年月日_日
            {
                get
                {
                    if (!this.Has配偶者) { return string.Empty; }
                    if (CommonBizLogic.IsNullDate(_配偶者_生年月日)) { return string.Empty; }

                    JapaneseCalendarBindHelper jcbh = new JapaneseCalendarBindHelper(this._配偶者_生年月日);
                    return string.Format("{0}", jcbh.日);
                }
            }

            private bool _Is非居住者である配偶者;
            /// <summary>
            /// 非居住者である配偶者であるか
            /// </summary>
            public bool Is非居住者である配偶者
            {
                get
                {
                    return _Is非居住者である配偶者;
                }
                set
                {
                    _Is非居住者である配偶者 = value;
                    NotifyPropertyChanged(() => Is非居住者である配偶者);
                }
            }

            /// <summary>
            /// 老人
            /// </summary>
            public bool Is老人 { get; set; }

            /// <summary>
            /// 老人控除対象配偶者
            /// </summary>
            public string Str老人控除対象配偶者
            {
                get
                {
                    // A circle mark when Is老人 is true and a single space otherwise, so the form
                    // box is never an empty string. Is老人 raises no notification, so views pick up
                    // a change only when this is read again.
                    string str老人控除対象配偶者 = " ";
                    if (Is老人)
                    {
                        str老人控除対象配偶者 = "○";
                    }
                    return str老人控除対象配偶者;
                }
            }

            /// <summary>
            /// 個人番号
            /// </summary>
            public string 配偶者_個人番号 { get; set; }

            /// <summary>
            /// Twelve boxes read indices 0 to 11 of 配偶者_個人番号. Each box holds a single character or
            /// a space.
            /// </summary>
            public string 配偶者_個人番号_1 { get { return Get指定桁個人番号(this.配偶者_個人番号, 0); } }
            public string 配偶者_個人番号_2 { get { return Get指定桁個人番号(this.配偶者_個人番号, 1); } }
            public string 配偶者_個人番号_3 { get { return Get指定桁個人番号(this.配偶者_個人番号, 2); } }
            public string 配偶者_個人番号_4 { get { return Get指定桁個人番号(this.配偶者_個人番号, 3); } }
            public string 配偶者_個人番号_5 { get { return Get指定桁個人番号(this.配偶者_個人番号, 4); } }
            public string 配偶者_個人番号_6 { get { return Get指定桁個人番号(this.配偶者_個人番号, 5); } }
            public string 配偶者_個人番号_7 { get { return Get指定桁個人番号(this.配偶者_個人番号, 6); } }
            public string 配偶者_個人番号_8 { get { return Get指定桁個人番号(this.配偶者_個人番号, 7); } }
            public string 配偶者_個人番号_9 { get { return Get指定桁個人番号(this.配偶者_個人番号, 8); } }
            public string 配偶者_個人番号_10 { get { return Get指定桁個人番号(this.配偶者_個人番号, 9); } }
            public string 配偶者_個人番号_11 { get { return Get指定桁個人番号(this.配偶者_個人番号, 10); } }
            public string 配偶者_個人番号_12 { get { return Get指定桁個人番号(this.配偶者_個人番号, 11); } }

            /// <summary>
            /// 指定桁の個人番号を取得する
            /// </summary>
            private string Get指定桁個人番号(string 個人番号, int index)
            {
                // Starts as a single space. The null check is on the property and the lookup is on
                // the parameter; every caller here passes that same property. For example, with
                // "1234567", index 3 gives "4" and index 9 gives " ".
                string str個人番号 = " ";
                if (this.配偶者_個人番号 != null)
                {
                    if (index < 個人番号.Length)
                    {
                        str個人番号 = 個人番号[index].ToString();
                    }
                }
                return str個人番号;
            }

            /// <summary>
            /// 配偶者がいるか
            /// </summary>
            public bool Has配偶者 { get; set; }
            /// <summary>
            /// 扶養控除申告書に情報が登録されているか
            /// </summary>
            public bool Has扶養親族 { get; set; }

            /// <summary>
            /// Each income property reads and writes the nested inputData or calcData instead of
            /// holding its own field. Writing stores value.GetValueOrDefault(), so clearing a box
            /// to null saves 0 and reads back as 0.
            /// </summary>
            public decimal? あなたの給与所得_収入金額等
            {
                get
                {
                    return inputData.あなた_所得入力.給与所得_収入;
                }

                set
                {
                    inputData.あなた_所得入力.給与所得_収入 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの給与所得_収入金額等);
                }
            }

            public decimal? あなたの給与所得_必要経費等
            {
                get
                {
                    return inputData.あなた_所得入力.給与所得_経費;
                }

                set
                {
                    inputData.あなた_所得入力.給与所得_経費 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの給与所得_必要経費等);
                }
            }

            /// <summary>
            /// The salary, business, miscellaneous, dividend and real-estate income amounts live in
            /// calcData. Load配偶者控除情報 fills them from the container's calculation, and CheckUpdate
            /// does not compare them.
            /// </summary>
            public decimal? あなたの給与所得_所得金額
            {
                get
                {
                    return calcData.あなたの所得.給与所得;
                }

                set
                {
                    calcData.あなたの所得.給与所得 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの給与所得_所得金額);
                }
            }

            public decimal? あなたの事業所得_収入金額等
            {
                get
                {
                    return inputData.あなた_所得入力.事業所得_収入;
                }

                set
                {
                    inputData.あなた_所得入力.事業所得_収入 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの事業所得_収入金額等);
                }
            }

            public decimal? あなたの事業所得_必要経費等
            {
                get
                {
                    return inputData.あなた_所得入力.事業所得_経費;
                }

                set
                {
                    inputData.あなた_所得入力.事業所得_経費 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの事業所得_必要経費等);
                }
            }

            public decimal? あなたの事業所得_所得金額
            {
                get
                {
                    return calcData.あなたの所得.事業所得;
                }

                set
                {
                    calcData.あなたの所得.事業所得 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの事業所得_所得金額);
                }
            }

            public decimal? あなたの雑所得_収入金額等
            {
                get
                {
                    return inputData.あなた_所得入力.雑所得_収入;
                }

                set
                {
                    inputData.あなた_所得入力.雑所得_収入 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの雑所得_収入金額等);
                }
            }

            public decimal? あなたの雑所得_必要経費等
            {
                get
                {
                    return inputData.あなた_所得入力.雑所得_経費;
                }

                set
                {
                    inputData.あなた_所得入力.雑所得_経費 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの雑所得_必要経費等);
                }
            }

            public decimal? あなたの雑所得_所得金額
            {
                get
                {
                    return calcData.あなたの所得.雑所得;
                }

                set
                {
                    calcData.あなたの所得.雑所得 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの雑所得_所得金額);
                }
            }

            public decimal? あなたの配当所得_収入金額等
            {
                get
                {
                    return inputData.あなた_所得入力.配当所得_収入;
                }

                set
                {
                    inputData.あなた_所得入力.配当所得_収入 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの配当所得_収入金額等);
                }
            }

            public decimal? あなたの配当所得_必要経費等
            {
                get
                {
                    return inputData.あなた_所得入力.配当所得_経費;
                }

                set
                {
                    inputData.あなた_所得入力.配当所得_経費 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの配当所得_必要経費等);
                }
            }

            public decimal? あなたの配当所得_所得金額
            {
                get
                {
                    return calcData.あなたの所得.配当所得;
                }

                set
                {
                    calcData.あなたの所得.配当所得 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの配当所得_所得金額);
                }
            }

            public decimal? あなたの不動産所得_収入金額等
            {
                get
                {
                    return inputData.あなた_所得入力.不動産所得_収入;
                }

                set
                {
                    inputData.あなた_所得入力.不動産所得_収入 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの不動産所得_収入金額等);
                }
            }

            public decimal? あなたの不動産所得_必要経費等
            {
                get
                {
                    return inputData.あなた_所得入力.不動産所得_経費;
                }

                set
                {
                    inputData.あなた_所得入力.不動産所得_経費 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの不動産所得_必要経費等);
                }
            }

            public decimal? あなたの不動産所得_所得金額
            {
                get
                {
                    return calcData.あなたの所得.不動産所得;
                }

                set
                {
                    calcData.あなたの所得.不動産所得 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの不動産所得_所得金額);
                }
            }

            public decimal? あなたの退職所得_収入金額等
            {
                get
                {
                    return inputData.あなた_所得入力.退職所得_収入;
                }

                set
                {
                    // Changing retirement receipts or expenses also notifies the manual-entry flag
                    // so views re-read it; the flag's value itself is not changed here.
                    inputData.あなた_所得入力.退職所得_収入 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの退職所得_収入金額等);
                    NotifyPropertyChanged(() => あなたの退職所得_手入力区分);
                }
            }

            public decimal? あなたの退職所得_必要経費等
            {
                get
                {
                    return inputData.あなた_所得入力.退職所得_経費;
                }

                set
                {
                    inputData.あなた_所得入力.退職所得_経費 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの退職所得_必要経費等);
                    NotifyPropertyChanged(() => あなたの退職所得_手入力区分);
                }
            }

            public decimal? あなたの退職所得_所得金額
            {
                get
                {
                    // Unlike the income types above, the retirement income amount is read from and
                    // written to the input, next to its manual-entry flag. CheckUpdate compares
                    // both, and Load配偶者控除情報 writes the calculated 退職所得 here after loading the
                    // input.
                    return inputData.あなた_所得入力.退職所得;
                }

                set
                {
                    inputData.あなた_所得入力.退職所得 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの退職所得_所得金額);
                }
            }

            public bool あなたの退職所得_手入力区分
            {
                get
                {
                    return inputData.あなた_所得入力.退職所得手入力区分;
                }

                set
                {
                    inputData.あなた_所得入力.退職所得手入力区分 = value;
                    NotifyPropertyChanged(() => あなたの退職所得_手入力区分);
                }
            }

            public decimal? あなたの一から六以外の所得_収入金額等
            {
                get
                {
                    return inputData.あなた_所得入力.その他所得_収入;
                }

                set
                {
                    // As with retirement income, changes to other-income receipts, expenses or the
                    // special-deduction portion also notify the manual-entry flag.
                    inputData.あなた_所得入力.その他所得_収入 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの一から六以外の所得_収入金額等);
                    NotifyPropertyChanged(() => あなたの一から六以外の所得_手入力区分);
                }
            }

            public decimal? あなたの一から六以外の所得_必要経費等
            {
                get
                {
                    return inputData.あなた_所得入力.その他所得_経費;
                }

                set
                {
                    inputData.あなた_所得入力.その他所得_経費 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの一から六以外の所得_必要経費等);
                    NotifyPropertyChanged(() => あなたの一から六以外の所得_手入力区分);
                }
            }

            public decimal? あなたの一から六以外の所得_所得金額
            {
                get
                {
                    // The other-income amount is also held in the input. Load配偶者控除情報 overwrites it
                    // with the calculated その他所得 each time it runs.
                    return inputData.あなた_所得入力.その他所得;
                }

                set
                {
                    inputData.あなた_所得入力.その他所得 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの一から六以外の所得_所得金額);
                }
            }

            public decimal? あなたの一から六以外の所得_必要経費等_うち特別控除額
            {
                get
                {
                    return inputData.あなた_所得入力.その他所得_経費内;
                }

                set
                {
                    inputData.あなた_所得入力.その他所得_経費内 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => あなたの一から六以外の所得_必要経費等_うち特別控除額);
                    NotifyPropertyChanged(() => あなたの一から六以外の所得_手入力区分);
                }
            }

            public bool あなたの一から六以外の所得_手入力区分
            {
                get
                {
                    return inputData.あなた_所得入力.その他所得手入力区分;
                }

                set
                {
                    inputData.あなた_所得入力.その他所得手入力区分 = value;
                    NotifyPropertyChanged(() => あなたの一から六以外の所得_手入力区分);
                }
            }

            /// <summary>
            /// 合計所得金額
            /// </summary>
            public decimal? あなたの合計所得金額 { get; set; }

            /// <summary>
            /// 入力データ
            /// </summary>
            public HaigushaKojoShinkokushoContainerData.InputData inputData;

            /// <summary>
            /// 計算データ
            /// </summary>
            public HaigushaKojoShinkokushoContainerData.CalcData calcData;

            public decimal? 配偶者の給与所得_収入金額等
            {
                get
                {
                    // The spouse properties mirror the employee ones field for field. They read
                    // 配偶者_所得入力 and calcData.配偶者の所得 instead and apply the same null-to-0 rule on
                    // write.
                    return inputData.配偶者_所得入力.給与所得_収入;
                }

                set
                {
                    inputData.配偶者_所得入力.給与所得_収入 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の給与所得_収入金額等);
                }
            }

            public decimal? 配偶者の給与所得_必要経費等
            {
                get
                {
                    return inputData.配偶者_所得入力.給与所得_経費;
                }

                set
                {
                    inputData.配偶者_所得入力.給与所得_経費 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の給与所得_必要経費等);
                }
            }

            public decimal? 配偶者の給与所得_所得金額
            {
                get
                {
                    return calcData.配偶者の所得.給与所得;
                }

                set
                {
                    calcData.配偶者の所得.給与所得 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の給与所得_所得金額);
                }
            }

            public decimal? 配偶者の事業所得_収入金額等
            {
                get
                {
                    return inputData.配偶者_所得入力.事業所得_収入;
                }

                set
                {
                    inputData.配偶者_所得入力.事業所得_収入 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の事業所得_収入金額等);
                }
            }

            public decimal? 配偶者の事業所得_必要経費等
            {
                get
                {
                    return inputData.配偶者_所得入力.事業所得_経費;
                }

                set
                {
                    inputData.配偶者_所得入力.事業所得_経費 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の事業所得_必要経費等);
                }
            }

            public decimal? 配偶者の事業所得_所得金額
            {
                get
                {
                    return calcData.配偶者の所得.事業所得;
                }

                set
                {
                    calcData.配偶者の所得.事業所得 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の事業所得_所得金額);
                }
            }

            public decimal? 配偶者の雑所得_収入金額等
            {
                get
                {
                    return inputData.配偶者_所得入力.雑所得_収入;
                }

                set
                {
                    inputData.配偶者_所得入力.雑所得_収入 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の雑所得_収入金額等);
                }
            }

            public decimal? 配偶者の雑所得_必要経費等
            {
                get
                {
                    return inputData.配偶者_所得入力.雑所得_経費;
                }

                set
                {
                    inputData.配偶者_所得入力.雑所得_経費 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の雑所得_必要経費等);
                }
            }

            public decimal? 配偶者の雑所得_所得金額
            {
                get
                {
                    return calcData.配偶者の所得.雑所得;
                }

                set
                {
                    calcData.配偶者の所得.雑所得 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の雑所得_所得金額);
                }
            }

            public decimal? 配偶者の配当所得_収入金額等
            {
                get
                {
                    return inputData.配偶者_所得入力.配当所得_収入;
                }

                set
                {
                    inputData.配偶者_所得入力.配当所得_収入 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の配当所得_収入金額等);
                }
            }

            public decimal? 配偶者の配当所得_必要経費等
            {
                get
                {
                    return inputData.配偶者_所得入力.配当所得_経費;
                }

                set
                {
                    inputData.配偶者_所得入力.配当所得_経費 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の配当所得_必要経費等);
                }
            }

            public decimal? 配偶者の配当所得_所得金額
            {
                get
                {
                    return calcData.配偶者の所得.配当所得;
                }

                set
                {
                    calcData.配偶者の所得.配当所得 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の配当所得_所得金額);
                }
            }

            public decimal? 配偶者の不動産所得_収入金額等
            {
                get
                {
                    return inputData.配偶者_所得入力.不動産所得_収入;
                }

                set
                {
                    inputData.配偶者_所得入力.不動産所得_収入 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の不動産所得_収入金額等);
                }
            }

            public decimal? 配偶者の不動産所得_必要経費等
            {
                get
                {
                    return inputData.配偶者_所得入力.不動産所得_経費;
                }

                set
                {
                    inputData.配偶者_所得入力.不動産所得_経費 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の不動産所得_必要経費等);
                }
            }

            public decimal? 配偶者の不動産所得_所得金額
            {
                get
                {
                    return calcData.配偶者の所得.不動産所得;
                }

                set
                {
                    calcData.配偶者の所得.不動産所得 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の不動産所得_所得金額);
                }
            }

            public decimal? 配偶者の退職所得_収入金額等
            {
                get
                {
                    return inputData.配偶者_所得入力.退職所得_収入;
                }

                set
                {
                    inputData.配偶者_所得入力.退職所得_収入 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の退職所得_収入金額等);
                    NotifyPropertyChanged(() => 配偶者の退職所得_手入力区分);
                }
            }

            public decimal? 配偶者の退職所得_必要経費等
            {
                get
                {
                    return inputData.配偶者_所得入力.退職所得_経費;
                }

                set
                {
                    inputData.配偶者_所得入力.退職所得_経費 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の退職所得_必要経費等);
                    NotifyPropertyChanged(() => 配偶者の退職所得_手入力区分);
                }
            }

            public decimal? 配偶者の退職所得_所得金額
            {
                get
                {
                    // As on the employee side, the spouse retirement amount is an input value that
                    // Load配偶者控除情報 replaces with the calculated figure.
                    return inputData.配偶者_所得入力.退職所得;
                }

                set
                {
                    inputData.配偶者_所得入力.退職所得 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の退職所得_所得金額);
                }
            }

            public bool 配偶者の退職所得_手入力区分
            {
                get
                {
                    return inputData.配偶者_所得入力.退職所得手入力区分;
                }

                set
                {
                    inputData.配偶者_所得入力.退職所得手入力区分 = value;
                    NotifyPropertyChanged(() => 配偶者の退職所得_手入力区分);
                }
            }

            public decimal? 配偶者の一から六以外の所得_収入金額等
            {
                get
                {
                    return inputData.配偶者_所得入力.その他所得_収入;
                }

                set
                {
                    inputData.配偶者_所得入力.その他所得_収入 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の一から六以外の所得_収入金額等);
                    NotifyPropertyChanged(() => 配偶者の一から六以外の所得_手入力区分);
                }
            }

            public decimal? 配偶者の一から六以外の所得_必要経費等
            {
                get
                {
                    return inputData.配偶者_所得入力.その他所得_経費;
                }

                set
                {
                    inputData.配偶者_所得入力.その他所得_経費 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の一から六以外の所得_必要経費等);
                    NotifyPropertyChanged(() => 配偶者の一から六以外の所得_手入力区分);
                }
            }

            public decimal? 配偶者の一から六以外の所得_所得金額
            {
                get
                {
                    return inputData.配偶者_所得入力.その他所得;
                }

                set
                {
                    inputData.配偶者_所得入力.その他所得 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の一から六以外の所得_所得金額);
                }
            }

            public decimal? 配偶者の一から六以外の所得_必要経費等_うち特別控除額
            {
                get
                {
                    return inputData.配偶者_所得入力.その他所得_経費内;
                }

                set
                {
                    inputData.配偶者_所得入力.その他所得_経費内 = value.GetValueOrDefault();
                    NotifyPropertyChanged(() => 配偶者の一から六以外の所得_必要経費等_うち特別控除額);
                    NotifyPropertyChanged(() => 配偶者の一から六以外の所得_手入力区分);
                }
            }

            public bool 配偶者の一から六以外の所得_手入力区分
            {
                get
                {
                    return inputData.配偶者_所得入力.その他所得手入力区分;
                }

                set
                {
                    inputData.配偶者_所得入力.その他所得手入力区分 = value;
                    NotifyPropertyChanged(() => 配偶者の一から六以外の所得_手入力区分);
                }
            }

            /// <summary>
            /// 合計所得金額
            /// </summary>
            public decimal? 配偶者の合計所得金額 { get; set; }

            /// <summary>
            /// 区分1
            /// </summary>
            public string Str区分1 { get; set; }

            /// <summary>
            /// 区分2
            /// </summary>
            public string Str区分2 { get; set; }

            /// <summary>
            /// 区分1_A
            /// </summary>
            public bool Is区分1_A { get; set; }

            /// <summary>
            /// 区分1_B
            /// </summary>
            public bool Is区分1_B { get; set; }

            /// <summary>
            /// 区分1_C
            /// </summary>
            public bool Is区分1_C { get; set; }

            /// <summary>
            /// 区分2_1
            /// </summary>
            public bool Is区分2_1 { get; set; }

            /// <summary>
            /// 区分2_2
            /// </summary>
            public bool Is区分2_2 { get; set; }

            /// <summary>
            /// 区分2_3
            /// </summary>
            public bool Is区分2_3 { get; set; }

            /// <summary>
            /// 区分2_4
            /// </summary>
            public bool Is区分2_4 { get; set; }

            /// <summary>
            /// 同一生計配偶者
            /// </summary>
            public bool Is同一生計配偶者 { get; set; }

            /// <summary>
            /// 配偶者控除対象
            /// </summary>
            public bool Is配偶者控除対象 { get; set; }

            /// <summary>
            /// 配偶者特別控除対象
            /// </summary>
            public bool Is配偶者特別控除対象 { get; set; }

            /// <summary>
            /// 源泉控除対象配偶者
            /// </summary>
            public bool Is源泉控除対象配偶者 { get; set; }

            /// <summary>
            /// 控除対象
            /// </summary>
            public bool Is控除対象 { get { return (this.Is配偶者控除対象 || this.Is配偶者特別控除対象); } }

            /// <summary>
            /// Load配偶者控除情報 sets this working amount from calcData when there is a spouse and to 0
            /// otherwise. It raises no notification, so Notify控除 must follow before views update.
            /// </summary>
            public decimal? 配偶者控除額 { get; set; }

            public decimal? 配偶者控除額_申告書表示用 { get; set; }

            public decimal? 配偶者特別控除額 { get; set; }

            public decimal? 配偶者特別控除額_申告書表示用 { get; set; }

            private bool _DoCalculate配偶者控除;
            public bool DoCalculate配偶者控除
            {
                set
                {
                    // Setting this notifies itself and then runs Notify控除, so views re-read every
                    // total, deduction and 区分 field even though nothing here recalculates them.
                    _DoCalculate配偶者控除 = value;
                    NotifyPropertyChanged(() => DoCalculate配偶者控除);
                    this.Notify控除();
                }
                get
                {
                    return _DoCalculate配偶者控除;
                }
            }

            public void Notify控除()
            {
                // Changes no values and only raises notifications for totals, deduction amounts,
                // manual-entry flags and 区分 fields, most of which are auto-properties with no
                // notification of their own. The data must already be loaded, as UpdateContainer
                // does by calling Load配偶者控除情報 first.
                NotifyPropertyChanged(() => あなたの合計所得金額);
                NotifyPropertyChanged(() => 配偶者の合計所得金額);
                NotifyPropertyChanged(() => 配偶者控除額);
                NotifyPropertyChanged(() => 配偶者控除額_申告書表示用);
                NotifyPropertyChanged(() => 配偶者特別控除額);
                NotifyPropertyChanged(() => 配偶者特別控除額_申告書表示用);
                NotifyPropertyChanged(() => あなたの退職所得_手入力区分);
                NotifyPropertyChanged(() => あなたの一から六以外の所得_手入力区分);
                NotifyPropertyChanged(() => 配偶者の退職所得_手入力区分);
                NotifyPropertyChanged(() => 配偶者の一から六以外の所得_手入力区分);
                NotifyPropertyChanged(() => Str区分1);
                NotifyPropertyChanged(() => Str区分2);
                NotifyPropertyChanged(() => Is区分1_A);
                NotifyPropertyChanged(() => Is区分1_B);
                NotifyPropertyChanged(() => Is区分1_C);
                NotifyPropertyChanged(() => Is区分2_1);
                NotifyPropertyChanged(() => Is区分2_2);
                NotifyPropertyChanged(() => Is区分2_3);
                NotifyPropertyChanged(() => Is区分2_4);
            }

            public 配偶者控除Model()
            {
                // Starts with its own new InputData and CalcData, separate from the container's
                // objects, so every income property can be read before Load runs. Load配偶者控除情報
                // later fills the input through LoadData and the calculated amounts through the
                // setters.
                inputData = new HaigushaKojoShinkokushoContainerData.InputData();
                calcData = new HaigushaKojoShinkokushoContainerData.CalcData();

                // The spouse name starts as an empty string, while the furigana stays null until
                // Load配偶者個人情報 sets it. Setting DoCalculate配偶者控除 also raises the Notify控除
                // notifications.
                配偶者_氏名 = string.Empty;
                this.DoCalculate配偶者控除 = false;
            }

            public class 所得Model : NotifyPropertyChangedObject
            {
                /// <summary>
                /// A pair of notifying decimals for receipts and expenses. Each setter stores its
                /// value and raises only its own notification; nothing in this class derives an
                /// income amount from them.
                /// </summary>
                private decimal _収入金額等;

                public decimal 収入金額等
                {
                    get
                    {
                        return _収入金額等;
                    }

                    set
                    {
                        _収入金額等 = value;
                        NotifyPropertyChanged(() => 収入金額等);
                    }
                }

                private decimal _必要経費等;

                public decimal 必要経費等
                {
                    get
                    {
                        return _必要経費等;
                    }

                    set
                    {
                        _必要経費等 = value;
                        NotifyPropertyChanged(() => 必要経費等);
                    }
                }
            }
        }
    }
}
