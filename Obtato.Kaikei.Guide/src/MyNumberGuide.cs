/*
 * COM entry point that shows the guide as a modal dialog whose owner handle comes from a
 * DummyWindowManager built over the caller's handle. NeverAgain is copied into the window before
 * showing and read back after it closes.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using Obtato.Kaikei.Common.UI.DummyWindow;

namespace Obtato.Kaikei.Guide {
	[ComVisible(true),
	Guid("A145A542-73C7-4F77-AA6C-F98E96168DCA")]
	public class MyNumberGuide : IMyNumberGuide {
		public void Show(IntPtr parent) {
			// Disposed only after ShowDialog returns, so the owner handle stays valid for the
			// whole modal session.
			using (var DummyWindow = new DummyWindowManager(parent)) {
				MyNumberGuideWindow GuideWindow = new MyNumberGuideWindow();
				WindowInteropHelper Owner = new WindowInteropHelper(GuideWindow);
				Owner.Owner = DummyWindow.DummyWindowHandle;
				GuideWindow.ShowInTaskbar = false;
				GuideWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
				GuideWindow.NeverAgain = this.NeverAgain;
				GuideWindow.ShowDialog();
				this.NeverAgain = GuideWindow.NeverAgain;
			}
		}

		public bool NeverAgain { get; set; }
	}
}
