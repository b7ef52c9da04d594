/*
 * Registers the views and presenters of the settings screens with the Unity container when the
 * module initializes; the Module attribute with OnDemand false loads the module at startup rather
 * than on request.
 */
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Modularity;
namespace Obtato.Kaikei.Shotoku.UIModules.Settei
{
    /// <summary>
    /// 決算書設定モジュールクラスです。
    /// </summary>
    [Module(OnDemand = false)]
    public class SetteiModule : IModule
    {
        /// <summary>
        /// DIコンテナー変数の宣言
        /// </summary>
        private readonly IUnityContainer _container;

        #region コンストラクタ

        /// <summary>
        /// コンストラクターです。
        /// </summary>
        /// <param name="cont">Unity コンテナ</param>
        public SetteiModule(IUnityContainer cont)
        {
            this._container = cont;
        }
        
        #endregion

        #region IModule 実装

        /// <summary>
        /// モジュールの初期化です。
        /// </summary>
        public void Initialize()
        {
             // Initialization only performs the registrations, so the screens can be resolved only
             // after this has run.
             this.RegistSlidingBoard();
        }

        #endregion

        /// <summary>
        /// スライディング画面のViewPresenterなど登録
        /// </summary>
        private void RegistSlidingBoard()
        {
            //基本設定
            this._container.RegisterType<IKihonSetteiView, KihonSetteiView>();
            this._container.RegisterType<IKihonSetteiPresenter, KihonSetteiPresenter>();

            //決算書項目への割り当て・勘定科目画面
            this._container.RegisterType<IKamokuSetteiView, KamokuSetteiView>();
            // No lifetime manager is given, so each Resolve builds a new presenter, and its
            // constructor receives a new view of the type mapped just above.
            this._container.RegisterType<IKamokuSetteiPresenter, KamokuSetteiPresenter>();

            //決算書項目への割り当て・月毎集計画面
            this._container.RegisterType<ITsukibetsuSetteiView, TsukibetsuSetteiView>();
            this._container.RegisterType<ITsukibetsuSetteiPresenter, TsukibetsuSetteiPresenter>();
        }
    }
}
