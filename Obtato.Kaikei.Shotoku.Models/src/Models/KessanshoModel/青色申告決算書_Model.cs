/*
 * Builds the parent model for the blue-return financial statement and coordinates its child
 * models. The static factories create four candidate child models (general, agriculture, real
 * estate and a do-nothing dummy) and wire each with the same container, message dictionary and
 * error info. They then pick a main and a sub model from the office flags on Container.JigyoshoAdp
 * and return the parent, main and sub in that order. SumUp runs the deduction steps on the main
 * and sub models, then the two check models. ChangeModel repeats the selection after the office
 * settings change, and Dispose releases every held model. A derived preview class hides the
 * summing methods with empty ones.
 */
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
    /// <summary>
    /// Owns every candidate child model plus the two check models; MainModel and SubModel only
    /// point at candidates, so selecting a model creates nothing.
    /// </summary>
    public class 青色申告決算書_Model : KessanshoModelBase, IParentShinkokuModel, IShinkokuModel
    {
        #region Dispose

        /// <summary>
        /// メモリ開放処理
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄するか</param>
        protected override void Dispose(bool disposing)
        {
            // Once _disposed is set, repeated Dispose calls skip releasing the children, but
            // base.Dispose below still runs on every call.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Each child is disposed and then nulled, so a later call finds null and skips
                    // it instead of disposing the same object again through this property.
                    if (IppanModel != null)
                    {
                        IppanModel.Dispose();
                        IppanModel = null;
                    }

                    if (NogyoModel != null)
                    {
                        NogyoModel.Dispose();
                        NogyoModel = null;
                    }

                    if (FudosanModel != null)
                    {
                        FudosanModel.Dispose();
                        FudosanModel = null;
                    }

                    if (DummyModel != null)
                    {
                        DummyModel.Dispose();
                        DummyModel = null;
                    }

                    // The backing fields are used here rather than MainModel and SubModel, whose
                    // accessors call ThrowIfDisposed.
                    if (_MainModel != null)
                    {
                        _MainModel.Dispose();
                        _MainModel = null;
                    }

                    if (_SubModel != null)
                    {
                        _SubModel.Dispose();
                        _SubModel = null;
                    }

                    if (控除額チェック != null)
                    {
                        控除額チェック.Dispose();
                        控除額チェック = null;
                    }

                    if (対応モジュールチェック != null)
                    {
                        対応モジュールチェック.Dispose();
                        対応モジュールチェック = null;
                    }
                }
            }

            // This is reached whether or not this class already released its children, so the base
            // class handles its own repeated calls.
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// 控除額が不正な場合のお知らせメッセージ判定を行うモデル
        /// </summary>
        public I控除額チェック_model_帳票共通 控除額チェック { get; set; }

        /// <summary>
        /// 対応していない形態用モジュールを使用していた場合のお知らせメッセージ判定を行うモデル
        /// </summary>
        public I対応モジュールチェック_Model 対応モジュールチェック { get; set; }

        /// <summary>
        /// MainModel の保持領域。
        /// </summary>
        private IKessanshoModelBase _MainModel;

        /// <summary>
        /// SubModel の保持領域。
        /// </summary>
        private IKessanshoModelBase _SubModel;


        /// <summary>
        /// Mainとなる青色決算書モデル
        /// </summary>
        public IKessanshoModelBase MainModel
        {
            get
            {
                // Every accessor and public method of this class starts with this check, so any
                // use after Dispose throws instead of touching released children.
                ThrowIfDisposed(); //破棄済みなら例外を送出
                return _MainModel;
            }
            set
            {
                ThrowIfDisposed(); //破棄済みなら例外を送出
                _MainModel = value;
            }
        }

        /// <summary>
        /// Subとなる青色決算書モデル
        /// </summary>
        public IKessanshoModelBase SubModel
        {
            get
            {
                ThrowIfDisposed(); //破棄済みなら例外を送出
                return _SubModel;
            }
            set
            {
                ThrowIfDisposed(); //破棄済みなら例外を送出
                _SubModel = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public 青色申告決算書_Model()
        {
            // Both start as null through the setters, so SumUp returns immediately until a factory
            // or ChangeModel assigns a main model.
            MainModel = null;
            SubModel = null;
        }


        /// <summary>一般用の【青色申告決算書】のモデルをセットするためのプロパティです。</summary>
        public IKessanshoModelBase IppanModel { get; set; }

        /// <summary>農業用の【青色申告決算書】のモデルをセットするためのプロパティです。</summary>
        public IKessanshoModelBase NogyoModel { get; set; }

        /// <summary>不動産用の【青色申告決算書】のモデルをセットするためのプロパティです。</summary>
        public IKessanshoModelBase FudosanModel { get; set; }

        /// <summary>何もしないデータを持つモデルをセットするプロパティです。</summary>
        public IKessanshoModelBase DummyModel { get; set; }


        /// <summary>
        /// 計算を行わない場合はこのメソッドを呼び出す
        /// </summary>
        /// <param name="data">data</param>
        public void SumUpExternal(ref Data.所得税申告書 data)
        {
            // Forwards with isEtax false.
            SumUpExternal(ref data, false);
        }

        /// <summary>
        /// 計算を行わない場合はこのメソッドを呼び出す
        /// </summary>
        /// <param name="data">data</param>
        /// <param name="isEtax">e-TAX用かどうか</param>
        public void SumUpExternal(ref Data.所得税申告書 data, bool isEtax)
        {
            ThrowIfDisposed(); //破棄済みなら例外を送出

            // isEtax is not used here; the call goes straight to the same SumUp as a calculating
            // call.
            this.SumUp(ref data);
        }

        /// <summary>
        /// 計算を行う場合はこのメソッドを呼び出す
        /// </summary>
        /// <param name="data">data</param>
        public void SumUp(ref Data.所得税申告書 data)
        {
            ThrowIfDisposed(); //破棄済みなら例外を送出

            // With no main model, nothing runs, not even the two check models below.
            if (MainModel == null) return;

            // 不動産所得のみだったら、特別勘定処理はしてはいけない
            if (!Container.JigyoshoAdp.IsFudosan)
            {
                // Runs before the deduction step, so the special-account choice is set on the main
                // model before Set_控除額 runs.
                MainModel.Set_特別勘定使用有無();
            }

            // Order matters: the main model's deduction first, then the sub model's, then the main
            // model's current-year real-estate amount. For example, with IsNogyo and
            // IsFudosanKengyo set, the agriculture model sets its deduction, then the real-estate
            // sub model sets its own, and only then does the agriculture model set its real-estate
            // amount.
            MainModel.Set_控除額();
            // After a factory or ChangeModel has run, SubModel is at least DummyModel, so this
            // branch is entered whenever DummyModel was set.
            if (SubModel != null)
            {
                SubModel.Set_控除額();
                if (!Container.JigyoshoAdp.IsFudosan)
                {
                    MainModel.Set_本年分の不動産所得の金額();
                }
            }

            // The checks run last so they see the amounts set above; the null checks let a model
            // built with the bare constructor still sum.
            if (控除額チェック != null)
            {
                控除額チェック.控除額チェック();
            }

            if (対応モジュールチェック != null)
            {
                対応モジュールチェック.対応モジュールチェック();
            }
        }

        /// <summary>
        /// 各モデルのキャッシュをリロードする。
        /// </summary>
        public override void ReloadCache()
        {
            // Only checks disposal; this parent holds no cache of its own to reload.
            ThrowIfDisposed(); //破棄済みなら例外を送出
        }

        /// <summary>
        /// 各モデルのデータをロードする
        /// </summary>
        /// <param name="data">data</param>
        public void LoadChohyoData(ref Data.所得税申告書 data)
        {
            // Like the other data methods below, only checks disposal; this parent reads and
            // writes no form data itself.
            ThrowIfDisposed(); //破棄済みなら例外を送出
            // Empty
        }

        /// <summary>
        /// 各モデルのデータをロードする
        /// </summary>
        /// <param name="data">data</param>
        /// <param name="isEtax">e-TAX用かどうか</param>
        public void LoadChohyoData(ref Data.所得税申告書 data, bool isEtax)
        {
            ThrowIfDisposed(); //破棄済みなら例外を送出
            // Empty
        }

        /// <summary>
        /// 各モデルのデータをセーブする
        /// </summary>
        /// <param name="data">data</param>
        public void SaveChohyoData(Data.所得税申告書 data)
        {
            ThrowIfDisposed(); //破棄済みなら例外を送出
            // Empty
        }

        /// <summary>
        /// 各モデルのデータをアップデートする
        /// </summary>
        /// <param name="data">data</param>
        public void UpdateChohyoData(Data.所得税申告書 data)
        {
            ThrowIfDisposed(); //破棄済みなら例外を送出
            // Empty
        }

        /// <summary>
        /// 各モデルのデータをクリアする
        /// </summary>
        /// <param name="data">data</param>
        public void ClearDataOfRecordFromR5(ref 所得税申告書 data)
        {
            ThrowIfDisposed(); //破棄済みなら例外を送出
            // Empty
        }

        /// <summary>
        /// 事業所の設定を元にParent陣のモデルを切り替えます。
        /// </summary>
        public override void ChangeModel()
        {
            //一般用
            if (Container.JigyoshoAdp.IsIppan)
            {
                // The flags are tested in this order and each match overwrites MainModel, so if
                // several are set, agriculture wins over real estate and real estate over general.
                // If none is set, MainModel keeps its previous value.
                MainModel = IppanModel;
            }

            //不動産用同士は合わさらない
            if (Container.JigyoshoAdp.IsFudosan)
            {
                MainModel = FudosanModel;
                // InitializeProxy is called whenever the real-estate model is selected, as main
                // here or as sub below, but not for the other candidates.
                MainModel.InitializeProxy();
            }

            //農業用
            if (Container.JigyoshoAdp.IsNogyo)
            {
                MainModel = NogyoModel;
            }


            if (Container.JigyoshoAdp.IsFudosanKengyo)
            {
                SubModel = FudosanModel;
                SubModel.InitializeProxy();
            }
            else
            {
                // SubModel is always reassigned, so it never keeps a previous selection.
                SubModel = DummyModel;
            }

            //控除額チェックモデル、対応モジュールチェックモデルのお知らせ一覧をクリア
            控除額チェック.お知らせメッセージ一覧.Clear();
            // Unlike SumUp, this does not null-check the two check models, so ChangeModel needs
            // them set, as both factories do; otherwise it throws NullReferenceException.
            対応モジュールチェック.お知らせメッセージ一覧.Clear();

            //データチェッククラスのお知らせ一覧をクリア
            if (this.MainModel != null)
            {
                // The previous-year result is cleared together with the messages, so the newly
                // selected models decide it again.
                this.MainModel.KessanshoDataCheck.お知らせメッセージ一覧.Clear();
                this.MainModel.KessanshoDataCheck.前年度のデータが存在するか判定結果クリア();
            }
            // SubModel was just assigned above, so it is not null-checked here; this still needs
            // FudosanModel or DummyModel to be non-null.
            this.SubModel.KessanshoDataCheck.お知らせメッセージ一覧.Clear();
            this.SubModel.KessanshoDataCheck.前年度のデータが存在するか判定結果クリア();

        }

        /// <summary>
        /// 青色申告決算書に関するモデルを取得する。
        /// </summary>
        /// <param name="messageDic">messageDic</param>
        /// <returns>青色申告決算書に関するモデル</returns>
        public static List<IShinkokuModel> ModelFactory(KessanshoAdapterContainer container,
                                                        IDictionary<お知らせメッセージID, お知らせ項目> messageDic,
                                                        I申告設定_Model shinkokuModel,
                                                        I帳票エラー情報 chohyoErr,
                                                        Iデータチェック_Model_外部共通 exChk)
        {
            // The list is filled in a fixed order: this parent first, then the main model, then
            // the sub model.
            List<IShinkokuModel> modelList = new List<IShinkokuModel>();
            //一般用
            青色申告決算書_Model model = new 青色申告決算書_Model();

            //アダプタマネージャ
            model.Container = container;

            //控除額チェックモデル
            model.控除額チェック = new 控除額チェック_model_帳票共通(container);
            // The same messageDic reference is handed to both check models and to every
            // candidate's data check.
            model.控除額チェック.お知らせメッセージ一覧 = messageDic;
            // Marks this check as running for a financial statement.
            model.控除額チェック.決算書か = true;

            //対応モジュールチェックモデル
            model.対応モジュールチェック = new 対応モジュールチェック_Model(container);
            model.対応モジュールチェック.お知らせメッセージ一覧 = messageDic;

            // Each candidate gets its own data-check object but shares the container, messageDic
            // and chohyoErr passed in.
            model.IppanModel = new 青色申告決算書_一般用_Model();
            model.IppanModel.Container = model.Container;
            model.IppanModel.KessanshoDataCheck = new 青色申告決算書データチェック_一般用(model.Container);
            model.IppanModel.KessanshoDataCheck.お知らせメッセージ一覧 = messageDic;
            model.IppanModel.帳票エラー情報 = chohyoErr;

            //農業用
            model.NogyoModel = new 青色申告決算書_農業所得用_Model();
            model.NogyoModel.Container = model.Container;
            model.NogyoModel.KessanshoDataCheck = new 青色申告決算書データチェック_農業用(model.Container);
            model.NogyoModel.KessanshoDataCheck.お知らせメッセージ一覧 = messageDic;
            model.NogyoModel.帳票エラー情報 = chohyoErr;

            //不動産用
            model.FudosanModel = new 青色申告決算書_不動産_Model(model.Container);
            model.FudosanModel.Container = model.Container;
            model.FudosanModel.KessanshoDataCheck = new 青色申告決算書データチェック_不動産用(model.Container);
            model.FudosanModel.KessanshoDataCheck.お知らせメッセージ一覧 = messageDic;
            model.FudosanModel.帳票エラー情報 = chohyoErr;

            // The dummy candidate is fully wired too, because it becomes SubModel whenever
            // IsFudosanKengyo is false.
            model.DummyModel = new DummyChohyoModel();
            model.DummyModel.Container = model.Container;
            model.DummyModel.KessanshoDataCheck = new KessanshoDataCheckBase(model.Container);
            model.DummyModel.KessanshoDataCheck.お知らせメッセージ一覧 = messageDic;
            model.DummyModel.帳票エラー情報 = chohyoErr;

            // The parent goes into the list before main and sub are chosen; the list keeps a
            // reference, so the later assignments are visible through it.
            modelList.Add(model);
            // Same precedence as ChangeModel: general, then real estate, then agriculture, the
            // last match winning. InitializeProxy is not called here.
            if (container.JigyoshoAdp.IsIppan)
            {
                model.MainModel = model.IppanModel;
            }
            // 不動産所得用
            if (container.JigyoshoAdp.IsFudosan)
            {
                model.MainModel = model.FudosanModel;
            }
            if (container.JigyoshoAdp.IsNogyo)
            {
                model.MainModel = model.NogyoModel;
            }

            // If no flag matched, MainModel is null and null is added, so callers can receive a
            // null element.
            modelList.Add(model.MainModel as IShinkokuModel);

            //一般と農業+不動産のときのみセットする。不動産所得+一般の場合は、Subはダミー
            if (container.JigyoshoAdp.IsFudosanKengyo)
            {
                // For example, IsNogyo with IsFudosanKengyo returns parent, agriculture model and
                // real-estate model; IsFudosan alone returns parent, real-estate model and dummy
                // model.
                model.SubModel = model.FudosanModel;
            }
            else
            {
                model.SubModel = model.DummyModel;
            }
            modelList.Add(model.SubModel as IShinkokuModel);

            return modelList;
        }

        /// <summary>
        /// 青色申告決算書に関するモデルを取得する。(プレビュー用のダミー取込状態)
        /// </summary>
        /// <param name="messageDic">messageDic</param>
        /// <returns>青色申告決算書に関するモデル</returns>
        public static List<IShinkokuModel> DummyModelFactory(KessanshoAdapterContainer container, IDictionary<お知らせメッセージID, お知らせ項目> messageDic)
        {
            // Same wiring and selection as ModelFactory, but every part is a preview dummy type,
            // and no error info or data-check model is taken from the caller.
            List<IShinkokuModel> modelList = new List<IShinkokuModel>();
            //一般用
            Dummy青色申告決算書_Model model = new Dummy青色申告決算書_Model();

            //アダプタマネージャ
            model.Container = container;

            //控除額チェックモデル
            model.控除額チェック = new Dummy控除額チェック_model_帳票共通();
            model.控除額チェック.お知らせメッセージ一覧 = messageDic;
            model.控除額チェック.決算書か = true;


            //対応モジュールチェックモデル
            model.対応モジュールチェック = new Dummy対応モジュールチェック_Model();
            model.対応モジュールチェック.お知らせメッセージ一覧 = messageDic;

            model.IppanModel = new 青色申告決算書_一般用_DummyModel();
            model.IppanModel.Container = model.Container;
            model.IppanModel.KessanshoDataCheck = new Dummy_KessanshoDataCheck();
            model.IppanModel.KessanshoDataCheck.お知らせメッセージ一覧 = messageDic;
            // Each candidate gets its own Dummy_帳票エラー情報 instance instead of a shared one.
            model.IppanModel.帳票エラー情報 = new Dummy_帳票エラー情報();

            //農業用
            model.NogyoModel = new 青色申告決算書_農業所得用_DummyModel();
            model.NogyoModel.Container = model.Container;
            model.NogyoModel.KessanshoDataCheck = new Dummy_KessanshoDataCheck();
            model.NogyoModel.KessanshoDataCheck.お知らせメッセージ一覧 = messageDic;
            model.NogyoModel.帳票エラー情報 = new Dummy_帳票エラー情報();

            //不動産用
            model.FudosanModel = new 青色申告決算書_不動産所得用_DummyModel();
            model.FudosanModel.Container = model.Container;
            model.FudosanModel.KessanshoDataCheck = new Dummy_KessanshoDataCheck();
            model.FudosanModel.KessanshoDataCheck.お知らせメッセージ一覧 = messageDic;
            model.FudosanModel.帳票エラー情報 = new Dummy_帳票エラー情報();

            model.DummyModel = new DummyChohyoModel();
            model.DummyModel.Container = model.Container;
            model.DummyModel.KessanshoDataCheck = new Dummy_KessanshoDataCheck();
            model.DummyModel.KessanshoDataCheck.お知らせメッセージ一覧 = messageDic;
            model.DummyModel.帳票エラー情報 = new Dummy_帳票エラー情報();

            // As in ModelFactory, the parent is added before main and sub are chosen.
            modelList.Add(model);

            //事業所情報によってMainをセットする
            if (container.JigyoshoAdp.IsIppan)
            {
                model.MainModel = model.IppanModel;
            }
            // 不動産所得用
            if (container.JigyoshoAdp.IsFudosan)
            {
                model.MainModel = model.FudosanModel;
            }
            if (container.JigyoshoAdp.IsNogyo)
            {
                model.MainModel = model.NogyoModel;
            }
            // The main model may be null here, as in ModelFactory.
            modelList.Add(model.MainModel as IShinkokuModel);

            //一般と農業+不動産のときのみセットする。不動産所得+一般の場合は、Subはダミー
            if (container.JigyoshoAdp.IsFudosanKengyo)
            {
                model.SubModel = model.FudosanModel;
            }
            else
            {
                model.SubModel = model.DummyModel;
            }
            modelList.Add(model.SubModel as IShinkokuModel);

            return modelList;
        }




    }



    /// <summary>
    /// ダミーの青色申告書決算書のモデル
    /// 申告分類等を参照できるように
    /// </summary>
    public class Dummy青色申告決算書_Model : 青色申告決算書_Model
    {
        #region IParentShinkokuModel メンバ

        /// <summary>
        /// 計算を行わない場合はこのメソッドを呼び出す
        /// </summary>
        /// <param name="data">data</param>
        public new void SumUpExternal(ref Data.所得税申告書 data)
        {
        }

        /// <summary>
        /// 計算を行わない場合はこのメソッドを呼び出す
        /// </summary>
        /// <param name="data">data</param>
        /// <param name="isEtax">e-TAX用かどうか</param>
        public new void SumUpExternal(ref Data.所得税申告書 data, bool isEtax)
        {
        }

        /// <summary>
        /// 計算を行う場合はこのメソッドを呼び出す
        /// </summary>
        /// <param name="data">data</param>
        public new void SumUp(ref Data.所得税申告書 data)
        {
        }

        #endregion

        //switchJigyosho 事業所設定が変更されているときの処理
        public override void ChangeModel()
        {
            //一般用
            if (Container.JigyoshoAdp.IsIppan)
            {
                // Same flag order and precedence as the base ChangeModel: agriculture wins over
                // real estate, which wins over general.
                MainModel = IppanModel;
            }

            //不動産用同士は合わさらない
            if (Container.JigyoshoAdp.IsFudosan)
            {
                MainModel = FudosanModel;
                // As in the base class, only the real-estate model gets InitializeProxy when it is
                // selected.
                MainModel.InitializeProxy();
            }

            //農業用
            if (Container.JigyoshoAdp.IsNogyo)
            {
                MainModel = NogyoModel;
            }


            if (Container.JigyoshoAdp.IsFudosanKengyo)
            {
                SubModel = FudosanModel;
                // Also called when the real-estate model becomes SubModel.
                SubModel.InitializeProxy();
            }
            else
            {
                SubModel = DummyModel;
            }

            //控除額チェックモデル、対応モジュールチェックモデルのお知らせ一覧をクリア
            控除額チェック.お知らせメッセージ一覧.Clear();
            // Unlike the base ChangeModel, MainModel is not null-checked below, so one of the
            // three office flags must have selected a main model by now, or the next line throws
            // NullReferenceException.
            対応モジュールチェック.お知らせメッセージ一覧.Clear();

            //データチェッククラスのお知らせ一覧をクリア
            this.MainModel.KessanshoDataCheck.お知らせメッセージ一覧.Clear();
            // Clears the previous-year result so it is decided again for the newly selected
            // models.
            this.MainModel.KessanshoDataCheck.前年度のデータが存在するか判定結果クリア();
            this.SubModel.KessanshoDataCheck.お知らせメッセージ一覧.Clear();
            // SubModel was assigned just above, so only DummyModel or FudosanModel being null
            // could make this throw.
            this.SubModel.KessanshoDataCheck.前年度のデータが存在するか判定結果クリア();
        }
    }

}
