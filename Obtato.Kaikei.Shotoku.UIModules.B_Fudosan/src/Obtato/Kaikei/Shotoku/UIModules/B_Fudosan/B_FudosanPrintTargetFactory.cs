/*
 * Creates print targets for the real-estate statement. It returns either a lone
 * B_FudosanPrintTarget or, for a combined filer, a print-target container that loads and adds the
 * general and farming targets before the real-estate one. The string-ID overload returns an
 * EmptyPrintTarget whatever the ID.
 */
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.Window;
using Obtato.Kaikei.Shotoku.Interface;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan
{
    /// <summary>
    /// 印刷対象作成クラス
    /// </summary>
    public class B_FudosanPrintTargetFactory : IPrintTargetFactory
    {
        /// <summary>
        /// Unityコンテナ
        /// </summary>
        protected IUnityContainer _unityContainer;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">Unityコンテナ</param>
        public B_FudosanPrintTargetFactory(IUnityContainer container)
        {
            // コンテナ
            _unityContainer = container;
        }

        /// <summary>
        /// 印刷対象作成
        /// </summary>
        /// <param name="Id">データID</param>
        /// <returns>印刷対象</returns>
        public virtual IPrintTarget CreatePrintTarget(string Id)
        {
            return new EmptyPrintTarget();
        }

        /// <summary>
        /// 印刷対象作成
        /// </summary>
        /// <param name="IsFudosanKengyo">不動産兼業か</param>
        /// <param name="Ippan">一般用か</param>
        /// <param name="Nogyo">農業所得者用か</param>
        /// <returns>印刷対象</returns>
        public virtual IPrintTarget CreatePrintTarget(bool IsFudosanKengyo, bool Ippan, bool Nogyo)
        {
            // モジュールマネージャー
            var manager = _unityContainer.Resolve<IModuleManager>();

            //「不動産所得」と「不動産所得」＋「一般用」もしくは「不動産所得」＋「農業所得者用」だけ印刷の場合
            if (IsFudosanKengyo == true)
            {
                // 印刷対象コンテナ
                IPrintTargetContainer container = _unityContainer.Resolve<IPrintTargetContainer>();

                // 一般用から行う
                if (Ippan == true)
                {
                    // Loading the on-demand module comes before the Resolve, so that module is
                    // initialized before its print target is requested.
                    manager.LoadModule("B_IppanModule");
                    // Targets are added in order, so (true, true, true) gives general, farming,
                    // then real-estate, and (true, false, false) gives real-estate alone.
                    container.Add(_unityContainer.Resolve<IB_IppanPrintTarget>());
                }

                // 農業所得者用から行う
                if (Nogyo == true)
                {
                    manager.LoadModule("B_NogyoModule");
                    // Ippan and Nogyo are read only when IsFudosanKengyo is true; otherwise both
                    // are ignored and a lone real-estate target is returned.
                    container.Add(_unityContainer.Resolve<IB_NougyoPrintTarget>());
                }

                // 不動産情報
                container.Add(new B_FudosanPrintTarget(_unityContainer));

                // 印刷対象
                return (IPrintTarget)container;
            }
            else
            {
                // 印刷対象
                return new B_FudosanPrintTarget(_unityContainer);
            }
        }
    }
}
