/*
 * Supplies print targets for the KakuteiB module. A lookup by identifier yields an empty target.
 * The three-flag request builds a KakuteiBPrintTarget that receives the container the factory was
 * constructed with.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.Common;
using Obtato.Kaikei.Shotoku.Library.UI;
using Obtato.Kaikei.Shotoku.Interface;
using Obtato.Kaikei.Shotoku.Library.UI.Interface;
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.Library.UI.Interface.Event;
using Obtato.Kaikei.Shotoku.Library.Common.Resource;
using Obtato.Kaikei.Shotoku.Library.UI.Interface.Attachment;
using Obtato.Kaikei.Shotoku.Library.UI.Interface.Attachment.Toolkit;
using System.Windows.Markup;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.Print.Wrapper;
using CommonAppWPFControlMiscTypes.UserControls;
using Obtato.CommonApp.Print.Window;
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB
{
    public class KakuteiBPrintTargetFactory : IPrintTargetFactory
    {
        /// <summary>
        /// Held only to pass into each KakuteiBPrintTarget; it stays null if the constructor is
        /// given null.
        /// </summary>
        protected Microsoft.Practices.Unity.IUnityContainer _unityContainer = null;

        public KakuteiBPrintTargetFactory(Microsoft.Practices.Unity.IUnityContainer container) {
            this._unityContainer = container;
        }

        /// <summary>
        /// Returns a new EmptyPrintTarget for any Id, including null or empty.
        /// </summary>
        public virtual Obtato.CommonApp.Print.Window.IPrintTarget CreatePrintTarget(string Id) {
            return new EmptyPrintTarget();
        }

        public virtual Obtato.CommonApp.Print.Window.IPrintTarget CreatePrintTarget(bool IsFudosanKengyo, bool Ippan, bool Nogyo) {
            // Each call builds a fresh target that shares the factory's container.
            return new KakuteiBPrintTarget(_unityContainer);
        }
    }
}
