/*
 * Declares the screen presenter, which exposes the shared data object and is initialized with the
 * view.
 */
using Obtato.Kaikei.Shotoku.Data;


namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View
{
	// FE_新・不動産所得用に対応
	/// <summary>
	/// 不動産所得用 収支内訳書画面のビュープレゼンタ
	/// </summary>
	public interface IW_FudosanViewPresenter
	{
		収支内訳書_不動産所得用_V4_0 BindData
		{
			get;
		}

		void Initialize(IW_FudosanView view);
	}
}
