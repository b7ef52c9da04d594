/*
 * Print-window panel that hosts a content control resolved from the Unity container under a given
 * name. A GenericControlViewModel resolved under the same name is its DataContext.
 * InitializeControl then lets that content initialize itself and hooks the content's SaveConfig to
 * the base UpdateSetting event.
 */
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls
{
	public partial class KyuyoPrintGenericControl : PrintControlBase
	{
		#region property

		public IGenericControl ContentInstance
		{
			get { return contentInstance; }
		}

		#endregion

		#region field

		private IGenericControl contentInstance;
		private GenericControlViewModel viewModel;

		#endregion

		#region ctor

		public KyuyoPrintGenericControl()
		{
			InitializeComponent();
		}

		public KyuyoPrintGenericControl(IUnityContainer container, string resolveName, IPrintControlContext context)
			: base(context)
		{
			InitializeComponent();
			// If resolving either object fails, the panel falls back to an empty view model and no
			// content. The panel still shows, but InitializeControl then does nothing.
			try
			{
				viewModel = container.Resolve<GenericControlViewModel>(resolveName);

				contentInstance = container.Resolve<IGenericControl>(resolveName);
				viewModel.Header = contentInstance.GroupHeader;
			}
			catch
			{
				viewModel = new GenericControlViewModel();

				contentInstance = null;
			}

			DataContext = viewModel;
			ContentControl.Content = contentInstance;
		}

		#endregion

		public void InitializeControl(bool isLimited)
		{
			// A second call would subscribe SaveConfig to UpdateSetting again, so it would run
			// twice per update.
			if (contentInstance != null)
			{
				contentInstance.InitControl();
				UpdateSetting += contentInstance.SaveConfig;
			}
		}
	}
}
