using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page1
{
    /// <summary>
    /// 不動産所得用 1ページ目のプレゼンタ
    /// </summary>
    public interface IW_FudosanPage1Presenter
    {
        収支内訳書_不動産所得用_V4_0 BindData
        {
            get;
            set;
        }
    }
}
