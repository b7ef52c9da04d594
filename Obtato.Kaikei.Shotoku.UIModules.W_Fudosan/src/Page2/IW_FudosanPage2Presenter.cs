/*
 * Declares page 2's presenter, which exposes a readable and settable data object.
 */
using System.Windows;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.UIModules.Settei;


namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page2
{
	public interface IW_FudosanPage2Presenter
	{
        /// <summary>
        /// This is typed 収支内訳書_不動産所得用, not the _V4_0 type that the screen presenter exposes.
        /// </summary>
        収支内訳書_不動産所得用 BindData
		{
			get;
			set;
		}

	}
}
