using System;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView
{
    /// <summary>
    /// The guide column: shows one of the Contents pages.
    /// </summary>
    public interface INenchoNaviView
    {
        void ShowPage(Type pageType);
    }
}
