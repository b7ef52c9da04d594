/*
 * COM-visible contract that shows the guide for a parent handle and exposes NeverAgain.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Guide {
	[ComVisible(true), Guid("414A6F55-FE35-4EA1-9F34-FF22B12DFFEB")]
	public interface IMyNumberGuide {
		void Show(IntPtr parent);
		bool NeverAgain { get; set; }
	}
}
