/*
 * Creates print targets in two steps. The string overload resolves another factory registered
 * under the given name and passes it three flags read from a JigyoshoSetteiAdapterWrapper. The
 * virtual three-flag overload returns an empty PrintTargetContainer here.
 */
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.Window;
using Obtato.Kaikei.Shotoku.Interface;
using Obtato.Kaikei.Shotoku.Library.Wrapper;

namespace Obtato.Kaikei.Shotoku.UIModules.Print
{
    public class PrintTargetFactory : IPrintTargetFactory
    {
        /// <summary>
        /// Used to resolve the named factory in CreatePrintTarget(string), which disposes the
        /// wrapper once the delegated call returns.
        /// </summary>
        protected IUnityContainer _unityContainer;

        public PrintTargetFactory(IUnityContainer container)
        {
            _unityContainer = container;
        }

        /// <summary>
        /// 印刷対象を生成します
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public virtual IPrintTarget CreatePrintTarget(string Id)
        {
            // 振替は次のフローへ
            using ( var setwrap = new JigyoshoSetteiAdapterWrapper() )
                return _unityContainer.Resolve<IPrintTargetFactory>( Id ).CreatePrintTarget( setwrap.IsFudosanKengyo, setwrap.IsIppan, setwrap.IsNogyo );
        }

        /// <summary>
        /// 印刷対象を生成します（下位クラスで拡張）
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public virtual IPrintTarget CreatePrintTarget( bool IsFudosanKengyo, bool Ippan, bool Nogyo )
        {
            // The base ignores all three flags, so an Id that resolves to this class, such as
            // "Print", yields an empty container whatever the settings.
            return new PrintTargetContainer();
        }
    }
}
