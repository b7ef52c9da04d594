/*
 * Turns the presenter's page data into printable pages. The first BindData entry becomes the main
 * form, and each later entry becomes a continuation page. The presenter's 控除区分 picks which form
 * type is used. Pages holds them in print order.
 */
using System.Windows;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.IryouhiKojo;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SelfMedication;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SelfMedicationJiyo;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.IryouhiKojoJiyo;
using Microsoft.Practices.Composite.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Iryouhi
{
	public class IryouhiForm
	{
		public IryouhiForm( IryouhiPagePresenter presenter, IEventAggregator ea )
		{
			Pages = new System.Collections.Generic.List<PrintPage>();
			控除区分 = presenter.控除区分;
			if( 控除区分 == 医療費の控除区分.セルフメディケーション )
			{
				// Index 0 is read without a check. The presenter's AddPage always adds at least
				// one page, so BindData is never empty here.
				SelfMedicationView = new SelfMedicationView( presenter.BindData[0], ea );
				Pages.Add( SelfMedicationView.View );
				// The loop starts at 1 because entry 0 already became the main view. Each further
				// entry is one continuation page.
				for( int i = 1; i < presenter.BindData.Count; i++ )
				{
					var view = new SelfMedicationJiyoView( presenter.BindData[i], ea );
					Pages.Add( view.View );
				}
			}
			else
			{
				IryouhiKojoView = new IryouhiKojoView( presenter.BindData[0], ea );
				Pages.Add( IryouhiKojoView.View );

				for( int i = 1; i < presenter.BindData.Count; i++ )
				{
					var view = new IryouhiKojoJiyoView( presenter.BindData[i], ea );
					Pages.Add( view.View );
				}
			}
		}

		public SelfMedicationView SelfMedicationView { get; private set; }
		public IryouhiKojoView IryouhiKojoView { get; private set; }
		public System.Collections.Generic.List<PrintPage> Pages { get; private set; }
		public 医療費の控除区分 控除区分 { get; private set; }
	}
}
