/*
 * Builds and drives the set of form models behind one income tax return. Factory creates one data
 * check model and both the blue and white statement model lists, then fills Models with the list
 * that matches ShinkokuKind, followed by the 申告書B models. LoadData, SaveData, ReloadCache,
 * UpdateData and SumUpAll pass the call to every entry of Models in list order, and do nothing
 * unless JigyoshoAdp.IsKojin is set. ReloadDataOnDataChanged chains the steps: ChangeModel, an
 * optional my-number clear, a load under an application-wide flag, then SumUpAll. Dispose releases
 * every model, and the Dummy classes at the end are do-nothing implementations of three
 * interfaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Wrapper;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Properties;

namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>
    /// Most public members call ThrowIfDisposed first, so after Dispose they throw
    /// ObjectDisposedException.
    /// </summary>
    public class 所得税申告書_Model : IDisposable
    {
        private bool _disposed;

        private static readonly log4net.ILog _log = Obtato.Kaikei.Logger.Logger.GetLogger();

        /// <summary>
        /// Order matters here. ChangeModel overwrites Models by index from the selected statement
        /// list, so the statement models must sit at the front and the 申告書B models after them, as
        /// Factory arranges.
        /// </summary>
        public List<IShinkokuModel> Models;
        public Iデータチェック_Model_外部共通 データチェックModel { get; set; }

        public I申告設定_Model 申告設定_Model { get; set; }
        public I個人番号_Model 個人番号_Model { get; set; }

        /// <summary>
        /// Both lists are kept even though Models holds only one of them. ChangeModel reads
        /// whichever list matches ShinkokuKind at the time it runs.
        /// </summary>
        public List<IShinkokuModel> KessanshoModelsBlue { get; set; }
        public List<IShinkokuModel> KessanshoModelsWhite { get; set; }

        public IJigyoshoSetteiAdapterWrapper JigyoshoAdp { get; set; }

        /// <summary> 制限実装。http://stackoverflow.com/questions/538060/proper-use-of-the-idisposable-interface参考</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false, only the flag is set. With true, every non-null model in Models
        /// and in both statement lists is disposed, and then the data check model is disposed and
        /// released. A second call does nothing because _disposed is already true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    foreach (var model in Models.Where(model => model != null))
                    {
                        model.Dispose();
                    }
                    if (KessanshoModelsBlue != null)
                    {
                        foreach (var model in KessanshoModelsBlue.Where(model => model != null))
                        {
                            model.Dispose();
                        }
                    }
                    if (KessanshoModelsWhite != null)
                    {
                        foreach (var model in KessanshoModelsWhite.Where(model => model != null))
                        {
                            model.Dispose();
                        }
                    }
                    if (データチェックModel != null)
                    {
                        データチェックModel.Dispose();
                        データチェックModel = null;
                    }
                }
                _disposed = true;
            }
        }

        private void ThrowIfDisposed()
        {
            if (this._disposed)
                throw new ObjectDisposedException(GetType().ToString());
        }

        public 所得税申告書_Model()
        {
            this.Models = new List<IShinkokuModel>();
        }

        /// <summary>
        /// Returns the first model in Models whose runtime type is t, or derives from or implements
        /// it. For example, typeof(IShinkokuBModel) yields the first 申告書B model. Returns null when
        /// nothing matches or when IsKojin is false.
        /// </summary>
        public IShinkokuModel Instance(Type t)
        {
            ThrowIfDisposed();

            if (JigyoshoAdp.IsKojin)
                return Models.Find(model => t.IsAssignableFrom(model.GetType()));
            else
                return null;
        }

        public 所得税申告書 LoadData()
        {
            ThrowIfDisposed();

            // The default data is built for the year parsed from the 該当年度 resource; int.Parse
            // throws if that text is not an integer.
            所得税申告書 data = 所得税申告書_V2_0.CreateDefault((JNendo)int.Parse(Resources.該当年度));
            return LoadData(ref data, false);
        }

        public 所得税申告書 LoadData(bool isEtax)
        {
            ThrowIfDisposed();

            所得税申告書 data = 所得税申告書_V2_0.CreateDefault((JNendo)int.Parse(Resources.該当年度));
            return LoadData(ref data, isEtax);
        }

        /// <summary> 呼ばないこと。(internalにしておきたいくらい) </summary>
        public 所得税申告書 LoadData(ref 所得税申告書 data)
        {
            ThrowIfDisposed();

            return LoadData(ref data, false);
        }

        /// <summary>
        /// Settings data is read into data first, then each model loads in Models order with the
        /// same ref, and the my-number data loads last. When IsKojin is false, data is returned
        /// untouched.
        /// </summary>
        public 所得税申告書 LoadData(ref 所得税申告書 data, bool isEtax)
        {
            _log.Debug("Start");
            ThrowIfDisposed();

            if (JigyoshoAdp.IsKojin)
            {
                申告設定系データ取得(data);

                foreach (var model in Models)
                {
                    model.LoadChohyoData(ref data, isEtax);
                }

                // 個人番号_Model must be set; Factory and DummyFactory both assign it from their
                // argument.
                個人番号_Model.LoadMyNumber(data, isEtax);
            }

            _log.Debug("End");
            return data;
        }

        public void SaveData(所得税申告書 data)
        {
            ThrowIfDisposed();

            if (JigyoshoAdp.IsKojin)
            {
                Models.ForEach(model => model.SaveChohyoData(data));
            }
        }

        public void ReloadCache()
        {
            ThrowIfDisposed();

            if (JigyoshoAdp.IsKojin)
            {
                Models.ForEach(model => model.ReloadCache());
            }
        }

        public void UpdateData(所得税申告書 data)
        {
            ThrowIfDisposed();

            if (JigyoshoAdp.IsKojin)
            {
                Models.ForEach(model => model.UpdateChohyoData(data));
            }
        }

        public void SumUpAll(ref 所得税申告書 data)
        {
            SumUpAll(ref data, false);
        }

        /// <summary>
        /// The journal and account checks run only when a data check model exists. After them, the
        /// settings are summed, reinitialised and copied into data again before each model's
        /// SumUpExternal, so the models see the current settings.
        /// </summary>
        public void SumUpAll(ref 所得税申告書 data, bool isEtax)
        {
            _log.Debug("Start");
            ThrowIfDisposed();

            if (JigyoshoAdp.IsKojin)
            {
                if (データチェックModel != null)
                {
                    データチェックModel.決算書か = true;
                    データチェックModel.前期以前の仕訳承認チェック();
                    データチェックModel.今期の仕訳承認チェック();
                    データチェックModel.複合科目のチェック();
                    データチェックModel.未確定勘定科目のチェック();
                    データチェックModel.科目残高バランスのチェック();
                    データチェックModel.科目区分のチェック();
                    データチェックModel.普通償却費のチェック();
                    データチェックModel.利用制限仕訳のチェック();
                }

                申告設定_Model.SumUpOutPutMgr();
                申告設定_Model.Initialize();
                申告設定系データ取得(data);

                foreach (var model in Models)
                {
                    model.SumUpExternal(ref data, isEtax);
                }
            }

            _log.Debug("End");
        }

        /// <summary>
        /// 表示設定 and 控除額設定 are set on every version; only a 所得税申告書_V2_0 instance also receives 帳票選択
        /// and 事業所情報.
        /// </summary>
        private void 申告設定系データ取得(所得税申告書 data)
        {
            申告設定_Model.Initialize();
            data.表示設定 = 申告設定_Model.表示設定データ読み込み();
            data.控除額設定 = 申告設定_Model.控除額データ読み込み();

            if (data is 所得税申告書_V2_0) // V2.0は帳簿の出力順データが含まれているので取得する。
            {
                ((所得税申告書_V2_0)data).AsV20().帳票選択 = 申告設定_Model.帳票選択データ読み込み();
                ((所得税申告書_V2_0)data).AsV20().事業所情報 = 申告設定_Model.事業所データ読み込み();
            }
        }

        /// <summary>
        /// データの更新が発生したかどうか
        /// </summary>
        public bool データ更新が発生したか
        {
            // Returns false when IsKojin is not set. The finally block logs End even when
            // ThrowIfDisposed throws.
            get
            {
                _log.Debug("Start");
                try
                {
                    ThrowIfDisposed();

                    if (JigyoshoAdp.IsKojin)
                    {
                        return データチェックModel.データ更新が発生したか;
                    }

                    return false;
                }
                finally
                {
                    _log.Debug("End");
                }
            }
        }

        public void ReloadDataOnDataChanged(ref 所得税申告書 data, bool isMyNumberClear)
        {
            ThrowIfDisposed();
            _log.Debug("Start");

            if (JigyoshoAdp.IsKojin)
            {
                ChangeModel(); // V22より、決算書か申告書かをModel.DocumentTypeプロパティで判定し、
                               // Modelの内部を切り替えているので、プレビュー直前にModelを最新化する。

                if (isMyNumberClear)
                {
                    個人番号_Model.ClearMyNumber();
                }

                try
                {
                    // The ChohyoDataReloadingInProgress flag in the WPF application properties is
                    // true only while records are cleared and data is loaded. The finally block
                    // resets it even if loading throws, and both steps are skipped when no
                    // Application is running.
                    if (Application.Current != null)
                    {
                        Application.Current.Properties["ChohyoDataReloadingInProgress"] = true;
                    }

                    // With isMyNumberClear, each model clears its records in Models order before
                    // the reload, after the my-number model itself was cleared above.
                    if (isMyNumberClear)
                    {
                        foreach (var model in Models)
                        {
                            model.ClearDataOfRecordFromR5(ref data);
                        }
                    }

                    // This reload always passes isEtax as false.
                    LoadData(ref data);
                }
                finally
                {
                    if (Application.Current != null)
                    {
                        Application.Current.Properties["ChohyoDataReloadingInProgress"] = false;
                    }
                }

                // SumUpAll runs outside the try, after the reload flag has already been reset.
                SumUpAll(ref data);
            }

            _log.Debug("End");
        }

        /// <summary>
        /// Switches the statement models in place. Element 0 of the selected list runs its
        /// ChangeModel, elements 1 and 2 are replaced by its MainModel and SubModel, and every
        /// element is copied to the same index of Models. For a list [parent, main, sub],
        /// Models[0..2] change and the later 申告書B entries stay. The list needs at least three
        /// elements, element 0 must implement IKessanshoModelBase and IParentShinkokuModel, and
        /// Models must be at least as long as the list; otherwise a NullReferenceException or an
        /// index exception follows.
        /// </summary>
        private void ChangeModel()
        {
            _log.Debug("Start");

            // This new list is replaced right away, so the assignments below write into
            // KessanshoModelsBlue or KessanshoModelsWhite itself.
            var selectKessanshoModels = new List<IShinkokuModel>();

            if (JigyoshoAdp.ShinkokuKind == ShinkokuKind.Aoiro)
                selectKessanshoModels = KessanshoModelsBlue;
            else
                selectKessanshoModels = KessanshoModelsWhite;

            (selectKessanshoModels[0] as IKessanshoModelBase).ChangeModel();

            selectKessanshoModels[1] = (selectKessanshoModels[0] as IParentShinkokuModel).MainModel as IShinkokuModel;
            selectKessanshoModels[2] = (selectKessanshoModels[0] as IParentShinkokuModel).SubModel as IShinkokuModel;

            for (var i = 0; i < selectKessanshoModels.Count; i++)
            {
                Models[i] = selectKessanshoModels[i];
            }

            // The last 申告書B model has its external data reset; Last throws
            // InvalidOperationException if Models holds none. The message dictionary is then
            // emptied.
            var m = Models.Last(_ => _ is IShinkokuBModel) as IShinkokuBModel;
            m.ResetExternalData();

            データチェックModel.お知らせメッセージ一覧.Clear();

            _log.Debug(string.Format("ParentModel:[{0}]", Models[0].GetType()));
            _log.Debug(string.Format("MainModel:[{0}]", Models[1].GetType()));
            _log.Debug(string.Format("SubModel:[{0}]", Models[2].GetType()));

            _log.Debug("End");
        }

        /// <summary>
        /// 「青色申告特別控除」の入力内容が正しいかどうかチェックする。
        /// </summary>
        public 青色申告特別控除エラー Check青色申告特別控除(所得税申告書 data)
        {
            // 白色申告なら何もチェックしない。
            if (data.AsV20().事業所情報.申告区分 == Data.申告区分.白色申告)
            {
                return 青色申告特別控除エラー.エラーなし;
            }

            // 控除前所得の金額を取得して、65万円控除をしてもよい前提の条件に該当するか判定する。
            Amount 控除前所得合計 = (Amount)data.控除額設定.控除前の所得金額;
            控除前所得合計.SetZeroIfMinus();
            // Stays a null amount unless 不動産兼業か is set.
            Amount 不動産兼業時控除前所得 = (Amount)(decimal?)null;
            if (data.控除額設定.不動産兼業か)
            {
                不動産兼業時控除前所得 = (Amount)data.控除額設定.不動産兼業時控除前の所得金額;
                不動産兼業時控除前所得.SetZeroIfMinus();
            }

            // 前提 : 所得が55万円以下
            if ((控除前所得合計 + 不動産兼業時控除前所得) <= 550000.0m)
            {
                // For example, with 兼業 set, 400,000 and 100,000 give 500,000, which is not above
                // 550,000, so no error is reported.
                return 青色申告特別控除エラー.エラーなし;
            }

            // 青色申告特別控除額を取得して、65万円または55万円の控除かどうか判定する。
            // また、その条件に現在の状態が該当するかどうか判定する。
            青色申告特別控除エラー 控除エラー = 青色申告特別控除エラー.エラーなし;
            // Only the 65万 and 55万 choices go on to the 第一表 check below.
            if (data.控除額設定.青色申告特別控除_65万円の == Data.申告設定.控除額設定.青色申告特別控除._65万円の青色申告特別控除を受ける)
            {
                控除エラー = 青色申告特別控除エラー.控除額65万円設定;
            }
            else if (data.控除額設定.青色申告特別控除_65万円の == Data.申告設定.控除額設定.青色申告特別控除._55万円の青色申告特別控除を受ける)
            {
                // 「控除区分は控除額65万円」の場合、「65万円提出用の控除チェック」が入ってない場合でも、
                // 必然的に65万円控除してもよい条件となる為。
                控除エラー = 青色申告特別控除エラー.控除額55万円設定;
            }
            else
            {
                return 青色申告特別控除エラー.エラーなし; // 65万円控除していれば、エラーメッセージを出す必要はないので抜ける。
            }

            // 「年分以外の所得税及び復興特別所得税の確定申告書の提出の有無等について」の申告書Cのチェック状態を取得する。
            第一表収入金等区分判定Result 区分判定結果 = 判定ツール_Model.第一表収入金等区分判定(data.申告書B.AsV100());

            // No amounts at all in the 第一表 fields leaves nothing to check.
            if (区分判定結果 == 第一表収入金等区分判定Result.金額がすべて空欄)
            {
                return 青色申告特別控除エラー.エラーなし;
            }

            // 「給与」、「株式」、「山林」、「譲渡」、「一時」、「先物」金額はすべて区分１（各所得が生じたものがない）であれば、新たに65万円控除してもよい条件に
            // 該当する為、控除する。
            if (区分判定結果 == 第一表収入金等区分判定Result.金額があり区分はすべて1)
            {
                // With amounts present and every 区分 equal to 1, a 65万 setting is accepted and a
                // 55万 setting becomes its own error value.
                if (控除エラー == 青色申告特別控除エラー.控除額65万円設定)
                {
                    控除エラー = 青色申告特別控除エラー.エラーなし;
                }
                else if (控除エラー == 青色申告特別控除エラー.控除額55万円設定)
                {
                    控除エラー = 青色申告特別控除エラー.控除額55万円設定で区分がすべて1;
                }
            }

            // Otherwise, for example when some 区分 is not 1, the setting error is returned. A 55万
            // setting with 800,000 of income and one 区分 of 2 gives 控除額55万円設定.
            return 控除エラー;
        }

        /// <summary>
        /// In test mode, DummyFactory is used and chohyoErr is not passed on. Otherwise the one
        /// data check model is handed to both statement lists and to the 申告書B models, and both
        /// statement lists are built even though only one is appended to Models.
        /// </summary>
        public static 所得税申告書_Model Factory(
            KessanshoModel.KessanshoAdapterContainer container,
            IDictionary<お知らせメッセージID, お知らせ項目> mesasageDic,
            I申告設定_Model shinkokuModel,
            I帳票エラー情報 chohyoErr,
            I個人番号_Model myNumberModel)
        {
            if (DummyDataHelper.IsTestMode())
            {
                return DummyFactory(container, mesasageDic, shinkokuModel, myNumberModel);
            }

            var model = new 所得税申告書_Model();

            model.データチェックModel = new データチェック_Model_外部共通(container);
            model.データチェックModel.お知らせメッセージ一覧 = mesasageDic;
            model.データチェックModel.決算書か = true;

            model.申告設定_Model = shinkokuModel;

            model.JigyoshoAdp = container.JigyoshoAdp;

            model.KessanshoModelsBlue = 青色申告決算書_Model.ModelFactory(container, mesasageDic, shinkokuModel, chohyoErr, model.データチェックModel);
            model.KessanshoModelsWhite = 収支内訳書Model.ModelFactory(container, mesasageDic, shinkokuModel, chohyoErr, model.データチェックModel);

            // Models starts empty from the constructor, so after the steps below it holds the
            // statement models first and the 申告書B models last.
            model.個人番号_Model = myNumberModel;

            // 書類種別によって、有効となるModelが異なるのでここで指定しておく。
            if (container.JigyoshoAdp.ShinkokuKind == ShinkokuKind.Aoiro)
                model.Models = model.Models.Concat(model.KessanshoModelsBlue).ToList();
            else
                model.Models = model.Models.Concat(model.KessanshoModelsWhite).ToList();

            // 共通
            model.Models = model.Models.Concat(申告書B_Model.ModelFactory(model.データチェックModel, container, mesasageDic, chohyoErr)).ToList();

            return model;
        }

        /// <summary>テストデータ表示用Model作成</summary>
        private static 所得税申告書_Model DummyFactory(
            KessanshoModel.KessanshoAdapterContainer container,
            IDictionary<お知らせメッセージID, お知らせ項目> mesasageDic,
            I申告設定_Model shinkokuModel,
            I個人番号_Model myNumberModel)
        {
            // Mirrors Factory with dummy lists. The statement models appended to Models come from
            // a separate DummyModelFactory call, not from the lists stored just above.
            var model = new 所得税申告書_Model();

            model.データチェックModel = new データチェック_Model_外部共通(container);
            model.データチェックModel.お知らせメッセージ一覧 = mesasageDic;
            model.データチェックModel.決算書か = true;

            model.申告設定_Model = shinkokuModel;

            model.JigyoshoAdp = container.JigyoshoAdp;
            model.個人番号_Model = myNumberModel;

            model.KessanshoModelsBlue = 青色申告決算書_Model.DummyModelFactory(container, mesasageDic);
            model.KessanshoModelsWhite = 収支内訳書Model.DummyModelFactory(container, mesasageDic);

            // 書類種別によって、有効となるModelが異なるのでここで指定しておく。
            if (container.JigyoshoAdp.ShinkokuKind == ShinkokuKind.Aoiro)
                model.Models = model.Models.Concat(青色申告決算書_Model.DummyModelFactory(container, mesasageDic)).ToList();
            else
                model.Models = model.Models.Concat(収支内訳書Model.DummyModelFactory(container, mesasageDic)).ToList();

            // 共通
            model.Models = model.Models.Concat(申告書B_Model.DummyModelFactory(model.データチェックModel, container, mesasageDic)).ToList();

            return model;
        }
    }

    /// <summary>
    /// [Null Object Pattern] I帳票エラー情報
    /// </summary>
    public class Dummy_帳票エラー情報 : I帳票エラー情報
    {
        /// <summary>
        /// Set and Remove ignore the name, so nothing is recorded. エラー帳票情報 always reports 起動しない,
        /// and there are no error names and no message.
        /// </summary>
        public void Remove(string 帳票名)
        {
            //Do Nothing
        }

        public void Set(string 帳票名)
        {
            //Do Nothing
        }

        public BOOT_MODULE エラー帳票情報
        {
            get { return BOOT_MODULE.起動しない; }
        }

        /// <summary>
        /// The only member here that keeps a value: whatever is set is returned.
        /// </summary>
        public BOOT_MODULE 出力フィルター
        {
            get;
            set;
        }

        public List<string> エラー発生帳票名
        {
            // A new empty list is returned on each read, so anything a caller adds is not seen
            // later.
            get { return new List<string>(); }
        }

        public string 印刷エラーメッセージ
        {
            get { return string.Empty; }
        }
    }

    /// <summary>
    /// [Null Object Pattern] IKessanshoDataCheck
    /// </summary>
    public class Dummy_KessanshoDataCheck : IKessanshoDataCheck
    {
        /// <summary>
        /// Every check flag is false and every method does nothing; 帳票エラー情報 and お知らせメッセージ一覧 only
        /// store what is assigned.
        /// </summary>
        public bool 外部エラーが存在するか
        {
            get { return false; }
        }

        public bool 控除額チェック失敗か
        {
            get { return false; }
        }

        public bool 減価償却チェック失敗か
        {
            get { return false; }
        }

        public bool 普通償却チェック失敗か
        {
            get { return false; }
        }

        public I帳票エラー情報 帳票エラー情報 { get; set; }

        public void 内訳金額のチェック(System.ComponentModel.INotifyPropertyChanged data)
        {
            //Do Nothing
        }

        public void 印刷エラーのチェック()
        {
            //Do Nothing
        }

        public void eTax出力エラーのチェック()
        {
            //Do Nothing
        }

        public void 前年度のデータが存在するか判定結果クリア()
        {
            //Do Nothing
        }

        public void Dispose()
        {
            //Do Nothing
        }

        public System.Collections.Generic.IDictionary<お知らせメッセージID, お知らせ項目> お知らせメッセージ一覧
        {
            get;
            set;
        }
    }

    /// <summary>
    /// [Null Object Pattern] Iデータチェック_Model_外部共通
    /// </summary>
    public class Dummy_データチェック_Model_外部共通 : Iデータチェック_Model_外部共通
    {
        /// <summary>
        /// With this object, SumUpAll's check calls do nothing and データ更新が発生したか is always false.
        /// </summary>
        public System.Collections.Generic.IDictionary<お知らせメッセージID, お知らせ項目> お知らせメッセージ一覧 { get; set; }

        public bool 決算書か { get; set; }

        public bool データ更新が発生したか
        {
            get { return false; }
        }

        public void 今期の仕訳承認チェック()
        {
            //Do Nothing
        }

        public void 前期以前の仕訳承認チェック()
        {
            //Do Nothing
        }

        public void 科目残高バランスのチェック()
        {
            //Do Nothing
        }

        public void 複合科目のチェック()
        {
            //Do Nothing
        }

        public void 未確定勘定科目のチェック()
        {
            //Do Nothing
        }

        public void 科目区分のチェック()
        {
            //Do Nothing
        }

        public void 普通償却費のチェック()
        {
            //Do Nothing
        }

        public void 利用制限仕訳のチェック()
        {
            //Do Nothing
        }

        public void Dispose()
        {
            //Do Nothing
        }
    }
}
