using System;

namespace Obtato.Hanbai.Navi.ViewModels
{
    /// <summary>
    /// 【導入】メニューのViewModel
    /// </summary>
    internal class DonyuViewModel : NaviViewModelBase
    {
    }
}
