/*
 * Builds the return's figures by running an ordered list of sum-up steps over the return data,
 * with each step also given the external data derived from the business settings. The constructor
 * reads 決算情報 from the adapter, picks the external-data subclass that matches blue or white filing
 * and the business type, and then builds the step list. LoadChohyoData reads stored data and print
 * options and then calls SumUp. SumUp blocks re-entry, runs the whole list twice, and then runs
 * the data check if one was attached. SaveChohyoData writes the return back. ModelFactory attaches
 * a data checker to the model it builds; DummyModelFactory builds a model with a dummy database
 * and a single step.
 */
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Wrapper;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.SlidingBoard;
using Obtato.Kaikei.Shotoku.Properties;
using System;
using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 申告書Bのサマライザ
    /// </summary>
    public class 申告書B_Model : ShinkokushoBModelBase, IShinkokuBModel
    {
        /// <summary>
        /// Order matters: later steps read values that earlier steps wrote into the return. The
        /// field is protected so that a subclass can replace the whole list.
        /// </summary>
        protected List<IShinkokushoBSumUpModel> _sumUpModels;

        /// <summary>
        /// This model disposes the database in Dispose, including one passed into the second
        /// constructor.
        /// </summary>
        private I申告書Bデータベース_Model _dataBase;
        private 外部データ_Model_Base _otherData;
        private 決算情報 _accInfo;
        /// <summary>
        /// This is null unless ModelFactory sets it; while it is null, SumUp and SumUpExternal skip
        /// every check.
        /// </summary>
        private 申告書B_データチェック_Model _dataCheck;

        private IJigyoshoSetteiAdapterWrapper _jigyoshoAdp;

        /// <summary>
        /// Set while a sum-up is running so that a nested SumUp call returns at once.
        /// </summary>
        private bool _再入防止;

        #region Disposable Pattern

        /// <summary>Dispose時の追加処理</summary>
        /// <param name="disposing">Disposeの実施によるものならtrue</param>
        protected override void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    // Managed Resource開放
                    if (this._dataBase != null)
                    {
                        // The reference is cleared after Dispose so a second Dispose call does not
                        // dispose the object again.
                        this._dataBase.Dispose();
                        this._dataBase = null;
                    }
                    if (this._dataCheck != null)
                    {
                        this._dataCheck.Dispose();
                        this._dataCheck = null;
                    }
                }
            }

            //親クラスの処理を継承
            base.Dispose(disposing);
        }

        #endregion

        public 申告書B_Model(IJigyoshoSetteiAdapterWrapper adp)
        {
            _dataCheck = null;
            _jigyoshoAdp = adp;
            _dataBase = new 申告書Bデータベース_Model();
            _accInfo = new 決算情報(adp);
            // This throws ArgumentOutOfRangeException for an unsupported business combination, so
            // construction fails.
            _otherData=外部データFactory(_accInfo);
            SetupSumUpModels();
        }

        public 申告書B_Model(IJigyoshoSetteiAdapterWrapper adp,I申告書Bデータベース_Model dataBase)
        {
            _dataCheck = null;
            _jigyoshoAdp = adp;
            _dataBase = dataBase;
            _accInfo = new 決算情報(adp);
            _otherData = 外部データFactory(_accInfo);
            SetupSumUpModels();
        }

        /// <summary>
        /// Rebuilds both objects from the adapter so later sums reflect changed settings. The new
        /// external data also resets isEtax to false.
        /// </summary>
        public void ResetExternalData() {

            _accInfo = new 決算情報(_jigyoshoAdp);
            _otherData = 外部データFactory(_accInfo);

        }

        protected virtual void SetupSumUpModels() {

            _sumUpModels = new List<IShinkokushoBSumUpModel>();

            //ダイアログ修正分の反映
            _sumUpModels.Add(new 直接入力修正Model());

            //第一表へのサマリ
            _sumUpModels.Add(new 申告設定の反映_第一表_Model());
            _sumUpModels.Add(new 決算書の反映_第一表_Model());

            //第二表へのサマリ
            _sumUpModels.Add(new 申告設定の反映_第二表_Model());
            _sumUpModels.Add(new 決算書の反映_第二表_Model());
            // This step is added again near the end, under 切替ケース, so it runs both early and after
            // the tax steps.
            _sumUpModels.Add(new 第二表_項目複写Model());

            //株式等の譲渡所得等の計算明細書・第一表へのサマリ
            _sumUpModels.Add(new 申告設定の反映_株式等の譲渡所得等の計算明細書_第一表_Model());
            _sumUpModels.Add(new 申告設定の反映_付表_株式等譲渡損失の繰越用_第一表_Model());

            //株式等の譲渡所得等の計算明細書・第二表へのサマリ
            _sumUpModels.Add(new 取引先区分管理_株式等の譲渡所得等の計算明細書_第二表Model());

            //第二表へのサマリ（譲渡所得内訳書４、５面に関わるもの
            _sumUpModels.Add(new 申告設定の反映_譲渡所得内訳書_土地_建物_1面_Model());

            //先物取引に係る繰越損失用のサマリ
            _sumUpModels.Add(new 申告設定の反映_付表_先物取引に係る繰越損失用_Model());

            //第三表へのサマリ
            _sumUpModels.Add(new 申告設定の反映_第三表_Model());

            //第四表1へのサマリ
            _sumUpModels.Add(new 申告設定の反映_第四表1_Model());

            //第四表2へのサマリ
            _sumUpModels.Add(new 申告設定の反映_第四表2_Model());

            //所得の内訳書へのサマリ
            _sumUpModels.Add(new 申告設定の反映_所得の内訳書_Model());

            //医療費の明細ゃへのサマリ
            _sumUpModels.Add(new 申告設定の反映_医療費の明細書_Model());

            //第二表から転記される事項
            _sumUpModels.Add(new 第二表からの転記_第四表1_Model());

            //還付金受取場所
            _sumUpModels.Add(new 還付金受取場所_Model());


            //株式等の譲渡所得等の計算明細書・第二表処理順注意
            _sumUpModels.Add(new 合計金額のサマリ_株式等の譲渡所得等の計算明細書_第二表Model());

            //上記第2表を先に集計
            _sumUpModels.Add(new 第二面からの転記_株式等の譲渡所得等の計算明細書_第一表_Model());

            //繰越処理順注意
            _sumUpModels.Add(new 各所得の金額_株式等の譲渡所得等の計算明細書_第一表Model());
            // The carry-forward supplement steps depend on the totals that the two
            // calculation-statement steps above compute.
            _sumUpModels.Add(new 計算明細書の反映_付表_株式等譲渡損失の繰越用_第一表_Model());
            _sumUpModels.Add(new 損益通算前の分離課税配当所得金額_付表_株式等譲渡損失の繰越用_第一表Model());
            _sumUpModels.Add(new 損益通算後の分離課税配当所得金額_付表_株式等譲渡損失の繰越用_第一表Model());
            _sumUpModels.Add(new 株式等に係わる譲渡所得等の金額の計算明細書からの転記_第四表1_Model());
            _sumUpModels.Add(new 各付表からの転記_第三表_Model());


            //繰越処理順注意
            _sumUpModels.Add(new Models.ShinkokushoBModel.SlidingBoard.付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用からの転記_分離課税の上場株式等の配当所得金額の計算SB_Model());

            //先物取引に係る繰越損失額の集計
            _sumUpModels.Add(new 合計額計算_先物取引の雑所得等の計算明細書_Model());
            _sumUpModels.Add(new 計算明細書からの転記_付表_先物取引に係る繰越損失用_Model());
            _sumUpModels.Add(new Models.ShinkokushoBModel.SlidingBoard.先物取引_付表_計算明細書からの転記_分離課税の先物取引の所得等金額の計算SB_Model());

            //繰越処理順注意
            _sumUpModels.Add(new 譲渡所得内訳書_土地_建物_1面_直接入力修正Model());
            _sumUpModels.Add(new 譲渡所得内訳書_土地_建物_2面_直接入力修正Model());
            
            _sumUpModels.Add(new 譲渡所得内訳書_土地_建物_3面_直接入力修正Model());
            _sumUpModels.Add(new 譲渡所得内訳書_土地_建物_3面_その他の計算Model());

            _sumUpModels.Add(new 譲渡所得内訳書_土地_建物_4面_その他の計算Model());
            
            _sumUpModels.Add(new 譲渡所得内訳書_土地_建物_5面_1_その他の計算Model());
            _sumUpModels.Add(new 譲渡所得内訳書_土地_建物_5面_2_その他の計算Model());
           
            _sumUpModels.Add(new Models.ShinkokushoBModel.SlidingBoard.譲渡所得の内訳書_土地_建物用からの転記_分離課税の譲渡所得金額の計算SB_Model());

            _sumUpModels.Add(new 配当所得の金額Model());
            _sumUpModels.Add(new 不動産所得の金額Model());
            _sumUpModels.Add(new 譲渡所得Model());
            _sumUpModels.Add(new 一時所得Model());
            _sumUpModels.Add(new 雑所得_年金等計算前_Model());
            _sumUpModels.Add(new 給与所得_年金等計算前_Model());
            // 損益通算_Model appears twice, once before and once after the pension-based miscellaneous
            // and salary income steps, so loss offsetting is redone with the final figures.
            _sumUpModels.Add(new 損益通算_Model());
            _sumUpModels.Add(new 雑所得_年金等計算後_Model());
            _sumUpModels.Add(new 給与所得_年金等計算後_Model());
            _sumUpModels.Add(new 損益通算_Model());

            _sumUpModels.Add(new 分離課税の上場株式等の配当所得金額の計算SBからの転記_第四表1_Model());
            _sumUpModels.Add(new 分離課税の先物取引の所得等金額の計算SBからの転記_第四表1_Model());

            _sumUpModels.Add(new Models.ShinkokushoBModel.SlidingBoard.特損制御_分離課税の譲渡所得金額の計算SB_Model());

            _sumUpModels.Add(new 本年分で差し引く繰越損失_Model());

            _sumUpModels.Add(new 損失額の転記_第一表_Model());
            _sumUpModels.Add(new 損失額の転記_第三表_Model());
            _sumUpModels.Add(new 損失額の転記_第四表2_Model());
            _sumUpModels.Add(new 損失額の転記_付表_上場株式等2_Model());

            _sumUpModels.Add(new 繰越控除後の所得金額_株式等の譲渡所得等の計算明細書_第一表Model());

         

            //下記2行は逆順注意
            _sumUpModels.Add(new 第一表への転記用計算特別控除額_第四表_Model());
            // The special-deduction step must come before this total-income step, because the
            // deductions below use the total.
            _sumUpModels.Add(new 合計所得金額取得_申告書B第一表Model());//先に指定が必要
            
             _sumUpModels.Add(new 雑損控除Model());
            _sumUpModels.Add(new 各所得の金額_医療費の明細書Model());
            _sumUpModels.Add(new 医療費控除Model());
            _sumUpModels.Add(new 社会保険料控除Model());
            _sumUpModels.Add(new 小規模企業共済等掛金控除Model());
            _sumUpModels.Add(new 生命保険料控除Model());
            _sumUpModels.Add(new 地震保険料控除Model());
            _sumUpModels.Add(new 寄附金控除Model());
            _sumUpModels.Add(new 寡婦ひとり親控除Model());
            _sumUpModels.Add(new 勤労学生控除_障害者控除Model());

            //注意事項
            //配偶者の配偶者控除、配偶者特別控除などを全て計算してから、扶養控除などの計算を実施すること
            //複数の給与の競合が生じた場合のペナルティ解除などを上手く実施するため
            _sumUpModels.Add(new 配偶者控除_配偶者特別控除_扶養控除Model());
            _sumUpModels.Add(new 基礎控除Model());

            _sumUpModels.Add(new 所得控除合計Model());

            //第一表への転記事項計算
            _sumUpModels.Add(new 第一表への転記用計算_第四表_Model());
            _sumUpModels.Add(new 所得から差し引かれる金額の表示_第一表_Model());

            //第三表の所得から差し引かれる金額関係
            _sumUpModels.Add(new 所得から差し引かれる金額_第三表_Model());

      

            //第三表への転記事項計算
            _sumUpModels.Add(new 分離課税の短期_長期譲渡所得に関する事項の転記_第三表_Model());
            _sumUpModels.Add(new 分離課税の上場株式等に関する事項の転記_第三表_Model());
            _sumUpModels.Add(new 退職所得の転記_第三表_Model());
            _sumUpModels.Add(new 山林所得の転記_第三表_Model());
            _sumUpModels.Add(new 分離課税の先物取引に関する事項の転記_第三表_Model());

            _sumUpModels.Add(new 通算処理_第三表_Model());

            _sumUpModels.Add(new 申告書への転記事項計算_付表_先物取引に係る繰越損失用_Model());

            //第一表への転記事項計算
            _sumUpModels.Add(new 所得税額Model());
            _sumUpModels.Add(new 配当控除Model());
            _sumUpModels.Add(new 差引所得税額Model());
            _sumUpModels.Add(new 災害減免額Model());
            _sumUpModels.Add(new 再差引所得税額Model());
            _sumUpModels.Add(new 令和6年分特別税額控除Model());
            _sumUpModels.Add(new 再々差引所得税額Model());
            _sumUpModels.Add(new 復興特別所得税額Model());
            _sumUpModels.Add(new 所得税及び復興特別所得税の額Model());
            _sumUpModels.Add(new 源泉徴収税額Model());
            _sumUpModels.Add(new 申告納税額Model());
            _sumUpModels.Add(new 第3期分の税額Model());

            _sumUpModels.Add(new 配偶者の合計所得金額Model());
            _sumUpModels.Add(new 専従者給与控除額の合計額Model());

            _sumUpModels.Add(new 延納の届出Model());

            _sumUpModels.Add(new 配当に関する住民税の特例Model());

            //切替ケース
            _sumUpModels.Add(new 第二表_項目複写Model());
            _sumUpModels.Add(new 特例適用条文_第三表_Model());
            _sumUpModels.Add(new 空欄項目Model());

            //これ以下eTax用処理
            _sumUpModels.Add(new 損益通算の分離譲渡の通算前からマイナス記号を除去_第四表_Model());
            _sumUpModels.Add(new 差引金額上下段同値の場合のクリア_第三表_Model());
            _sumUpModels.Add(new eTax用下段金額データ設定_第四表_Model());

            _sumUpModels.Add(new Etax出力_医療費の明細書Model());
            _sumUpModels.Add(new Etax出力_所得の内訳書_Model());
            _sumUpModels.Add(new Etax出力寄附金控除Model());

        }

        /// <summary>
        /// SetupData runs first so the external data holds this return's display settings. The
        /// second pass lets earlier steps see values that later steps produced in the first pass.
        /// Both passes need data.申告書B to be non-null.
        /// </summary>
        private void SumUp申告書B(ref 所得税申告書 data) {

            _otherData.SetupData(data);

            for (int i = 0; i < 2; i++) { 

            foreach(IShinkokushoBSumUpModel item in _sumUpModels) {

                item.SumUp(data.申告書B.AsV20(), _otherData);

            }

            }

        }

        /// <summary>
        /// Blue filing with 一般 is checked first. Any combination not listed, such as white filing
        /// with 農業, reaches the else branch and throws.
        /// </summary>
        private static 外部データ_Model_Base 外部データFactory(決算情報 accInfo) {

            外部データ_Model_Base retData = null;

            if (accInfo.is青色 && accInfo.is一般) {
                retData = new 外部データ_青色申告決算書_一般用_Model(accInfo);
            }else if (accInfo.is青色 && accInfo.is不動産) {
                retData = new 外部データ_青色申告決算書_不動産所得用_Model(accInfo);
            }else if (accInfo.is青色 && accInfo.is農業) {
                retData = new 外部データ_青色申告決算書_農業所得用_Model(accInfo);
            }else if (!accInfo.is青色 && accInfo.is一般) {
                retData = new 外部データ_収支内訳書_一般用_Model(accInfo);
            }else if (!accInfo.is青色 && accInfo.is不動産) {
                retData = new 外部データ_収支内訳書_不動産所得用_Model(accInfo);
            }else {
                throw new ArgumentOutOfRangeException("非対応の業種が選択されています。");
            }

           return retData;

}

        /// <summary>
        /// The clone is summed up directly rather than through SumUp, so the re-entry guard and the
        /// data check do not apply and srcData is left unchanged.
        /// </summary>
        public 所得税申告書 CloneForDialog(所得税申告書 srcData)
        {
            ThrowIfDisposed();

            所得税申告書 clonedData = new 所得税申告書_V2_0();
            
            clonedData = srcData.Clone();
            // The 申告書B part and the personal-number data are copied separately on top of the
            // general Clone.
            clonedData.申告書B = 申告書Bデータベース_Model.Clone保存データ(srcData.申告書B.AsV20());
            個人番号_Model.Clone保存データ(clonedData,srcData);

            SumUp申告書B(ref clonedData);

            return clonedData;

        }

        public void SumUpExternal(ref 所得税申告書 data)
        {
            ThrowIfDisposed();

            SumUp(ref data);

            // This check runs after SumUp's own CheckForSumUp, so with a checker attached both
            // checks run.
            if (_dataCheck != null) { 
                _dataCheck.CheckForSumUpExternal(ref data,_otherData);
            }

        }

        public void SumUpExternal(ref 所得税申告書 data,bool isEtax)
        {

            // The flag remains set after this call and affects later sum-ups until something sets
            // it again.
            _otherData.isEtax = isEtax;
            SumUpExternal(ref data);

        }

        /// <summary>
        /// 帳票データを集計実行する(申告書BModel)
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        public void SumUp(ref 所得税申告書 data)
        {
            ThrowIfDisposed();

            //集計実行中は維持する
            if (_再入防止) {
                return;
            }

            _再入防止 = true;

            // The finally block clears the flag even if a step throws, so later calls are not
            // blocked.
            try {

                SumUp申告書B(ref data);

                if (_dataCheck != null) {
                    _dataCheck.CheckForSumUp(ref data,_otherData);
                }

            } finally {

                _再入防止 = false;

            }

        }

        public void LoadChohyoData(ref 所得税申告書 data)
        {
            LoadChohyoData(ref data, false);
        }

        public void LoadChohyoData(ref 所得税申告書 data, bool isEtax)
        {
            ThrowIfDisposed();

            _otherData.isEtax = isEtax;

            // The year comes from a resource string; int.Parse throws FormatException if it is not
            // numeric.
            if (data.申告書B == null) {  //前年度クリア対応初回用
                data.申告書B = 申告書B_V2_0.CreateDefault((JNendo)int.Parse(Resources.該当年度));
            }

            // Stored data is read first, then the print options, and SumUp runs last over the
            // loaded values.
            _dataBase.申告書Bデータの読み込み(ref data);
            _dataBase.申告書B印刷オプションの読み込み(ref data);

            //データ整合性チェック前を処理を実施
            SumUp(ref data);

        }

        public void SaveChohyoData(所得税申告書 data)
        {
            ThrowIfDisposed();

            _dataBase.申告書Bデータの保存(data.申告書B.AsV20());
            // The minus-sign display setting is saved along with the print options.
            _dataBase.申告書B印刷オプションの保存(data.申告書B.AsV20(),data.表示設定.マイナス値の表示);
        }

        /// <summary>
        /// This method and the next two only check the disposed state and do nothing else.
        /// </summary>
        public void ReloadCache()
        {
            ThrowIfDisposed();
        }

        public void UpdateChohyoData(所得税申告書 data)
        {
            ThrowIfDisposed();
        }

        public void ClearDataOfRecordFromR5(ref 所得税申告書 data)
        {
            ThrowIfDisposed();
        }

        /// <summary>
        /// 申告書B集計Modelへのファクトリメソッド
        /// </summary>
        /// <param name="otherDataCheck">外部科目データのチェッククラス</param>
        /// <param name="container">アダプタークラスのコンテナ</param>
        /// <param name="messageDic">メッセージ内容のキー保持辞書</param>
        /// <returns></returns>
        public static List<IShinkokuModel> ModelFactory(Iデータチェック_Model_外部共通 otherDataCheck, KessanshoAdapterContainer container, IDictionary<お知らせメッセージID, お知らせ項目> messageDic, I帳票エラー情報 chohyoErr)
        {
            List<IShinkokuModel> lis = new List<IShinkokuModel>();
            申告書B_Model shinkokushoModel = new 申告書B_Model(container.JigyoshoAdp);
            // The plain constructor leaves _dataCheck null, so only models built here run the data
            // checks.
            shinkokushoModel._dataCheck = new 申告書B_データチェック_Model(otherDataCheck, messageDic, chohyoErr);
            lis.Add(shinkokushoModel);
            
            return lis;
        }

        public static List<IShinkokuModel> DummyModelFactory(Iデータチェック_Model_外部共通 otherDataCheck, KessanshoAdapterContainer container, IDictionary<お知らせメッセージID, お知らせ項目> messageDic) {
            
            List<IShinkokuModel> lis = new List<IShinkokuModel>();
            // The dummy uses a dummy database and a single step.
            申告書B_DummyModel shinkokushoModel = new 申告書B_DummyModel(container.JigyoshoAdp);
            lis.Add(shinkokushoModel);
            return lis;

        }

    }

    public class 申告書B_DummyModel : 申告書B_Model {

        public 申告書B_DummyModel(IJigyoshoSetteiAdapterWrapper adp) : base(adp,new 申告書Bデータベース_DummyModel()) { }

        /// <summary>
        /// This override is called from the base constructor, before this class's own constructor
        /// body runs, so it must not depend on fields of this class.
        /// </summary>
        protected override void SetupSumUpModels()
        {

            _sumUpModels = new List<IShinkokushoBSumUpModel>();

            損益通算DummyModel model = new 損益通算DummyModel();

            _sumUpModels.Add(model);

        }

    }

}
