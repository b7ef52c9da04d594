using System;

namespace Obtato.Hanbai.Navi.ViewModels
{
    /// <summary>
    /// 【売上】メニューのViewModel
    /// </summary>
    internal class UriageViewModel : NaviViewModelBase
    {
    }
}
