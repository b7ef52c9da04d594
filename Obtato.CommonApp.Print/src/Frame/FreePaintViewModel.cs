/*
 * Exposes a FreePaintModel to the view-model layer: Value, FrameID and Frame are read from the
 * model cast to FreePaintModel, the label comes from CreateViewModelName, and the value is
 * reported as not fixed.
 */
using System.Windows.Media;

namespace Obtato.CommonApp.Print.Frame
{
	internal class FreePaintViewModel : Framework.ViewModelBase<Visual>, IFrameCompatible
	{
		public override Visual Value
		{
			get { return (Model as FreePaintModel).Data; }
		}

		public override string Label
		{
			get { return (Frame as FreePaintFrame).CreateViewModelName(); }
		}

		public override bool IsFixedValue
		{
			get { return false; }
		}

		internal FreePaintViewModel( FreePaintModel model ) : base()
		{
			this.Model = model;
		}

		#region IFrameCompatibleメンバー

		public int FrameID
		{
			get { return (this.Model as FreePaintModel).FrameID; }
		}

		public Frame Frame
		{
			get { return (this.Model as FreePaintModel).Frame; }
		}

		#endregion
	}
}
