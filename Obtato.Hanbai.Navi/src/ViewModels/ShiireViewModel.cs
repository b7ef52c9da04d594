using System;

namespace Obtato.Hanbai.Navi.ViewModels
{
    /// <summary>
    /// 【仕入】メニューのViewModel
    /// </summary>
    internal class ShiireViewModel : NaviViewModelBase
    {
    }
}
