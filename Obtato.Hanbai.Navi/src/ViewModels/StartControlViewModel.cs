using System;

namespace Obtato.Hanbai.Navi.ViewModels
{
    /// <summary>
    /// 【スタート】メニューのViewModel
    /// </summary>
    internal class StartControlViewModel : NaviViewModelBase
    {
    }
}
