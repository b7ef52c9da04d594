// The views of the navigation module as the module registers and the presenters hold them: each
// is a marker the view implements, in its view's namespace.
namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.Launcher
{
    public interface INaviLauncher { }
}

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.B_Ippan
{
    public interface IB_IppanNavi { }
}

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.B_Nogyo
{
    public interface IB_NogyoNavi { }
}

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.W_Fudosan
{
    public interface IW_FudosanNavi { }
}

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.W_Ippan
{
    public interface IW_IppanNavi { }
}

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.KakuteiB
{
    public interface IKakuteiBNavi { }
}

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.Fuhyo
{
    public interface IFuhyoNavi { }
}

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.ContentBoard
{
    public interface IBeforeKessanContent { }

    public interface IShinkokushoSelectContent { }

    public interface IKakuteiBNagareContent { }

    public interface IShindanStep1Content { }

    public interface IShindanStep2Content { }

    public interface IShindanStep3Content { }

    public interface IShindanStep4Content { }
}
