/*
 * Shortcuts for resolving the print view model, the event aggregator, and a given event type from
 * a Unity container; resolution failures propagate to the caller.
 */
namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Utility
{
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using System.Runtime.InteropServices;

    /// <summary>
    /// UnityContainerの拡張メソッド
    /// </summary>
    [ComVisible(false)]
    public static class UnityContainerExtension
    {
        public static PrintViewModel GetPrintViewModel(this IUnityContainer container)
        {
            return container.Resolve<PrintViewModel>();
        }

        public static IEventAggregator GetEventAggregator(this IUnityContainer container)
        {
            return container.Resolve<IEventAggregator>();
        }

        public static T GetEvent<T>(this IUnityContainer container) where T : EventBase
        {
            // The aggregator is resolved again on every call; nothing is cached here.
            return container.Resolve<IEventAggregator>().GetEvent<T>();
        }
    }
}
