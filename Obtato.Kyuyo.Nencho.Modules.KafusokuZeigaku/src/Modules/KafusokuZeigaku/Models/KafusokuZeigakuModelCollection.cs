using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Config;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Config;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.View;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using System.Linq;

/*
 * 過不足税額一覧で使用される１モデルと、
 * その１モデルの集合体を表すモデルクラスを保持します。
 * 過不足税額一覧は、以後、過不足となります。
 */
namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Models
{
#if DEBUG
#endif

    /// <summary>
    /// 過不足税額一覧で使用される集計表データモデルクラス
    /// </summary>
    public class KafusokuZeigakuModelCollection : NullModelCollectionForPrint
    {
        #region プロパティ

        /// <summary>
        /// 画面の設定情報
        /// </summary>
        public KafusokuZeigakuPrintConfig Config
        {
            get
            {
                return this._config;
            }
        }

        /// <summary>
        /// 人数出力プロパティ
        /// </summary>
        public override int? EmployeeCount
        {
            get
            {
                return this._container.Resolve<KafusokuZeigakuIchiranPresenter>().ViewModel.ModelCollection
                    .Where(rec => !rec.IsTotalModel && !rec.IsAnnotationModel)
                    .Count();
            }
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// コンテナ
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// 設定ファイルのインスタンス
        /// </summary>
        readonly KafusokuZeigakuPrintConfig _config = new KafusokuZeigakuPrintConfig();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">IUnityContainer</param>
        public KafusokuZeigakuModelCollection(IUnityContainer container)
        {
            this._container = container;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// モデルの初期化を行う
        /// </summary>
        /// <param name="viewmodel">PrintViewModel</param>
        public override void Initialize(PrintViewModel viewmodel)
        {
            ///KafusokuZeigakuModelCollectionに対して個々の初期化を行う
            base.Initialize(viewmodel);
            var presenter = this._container.Resolve<KafusokuZeigakuIchiranPresenter>();
            var filterdModelList = presenter.ViewModel.ModelCollection.OfType<IModelForPrint>().ToList();
            filterdModelList.Add(KafusokuZeigakuAnnotationModel.Create内訳人数(presenter.ViewModel.ModelCollection));
            filterdModelList.Add(KafusokuZeigakuAnnotationModel.Create合計人数(_container));
            base.ModelForPrintEnum = filterdModelList;
        }

        /// <summary>
        /// 設定ファイルの読込みを行う
        /// </summary>
        public override void LoadPrintConfigFile()
        {
            ((NenchoSettingConfig)this._config).Read();
        }

        /// <summary>
        /// 設定ファイルの書き込みを行う
        /// </summary>
        public override void SavePrintConfigFile()
        {
            ((NenchoSettingConfig)this._config).Write();
        }

        #endregion
    }
}
