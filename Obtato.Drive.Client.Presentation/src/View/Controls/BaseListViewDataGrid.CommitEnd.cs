using Infragistics.Windows.DataPresenter;
using Obtato.Drive.Client.Model;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
	public partial class BaseListViewDataGrid
	{
		/// <summary>
		/// 編集中のセルの入力を確定して、編集を終える
		/// </summary>
		/// <param name="fieldName">編集していたフィールド名(なければ空文字)</param>
		protected virtual void CommitEnd(string fieldName)
		{
			if (this.ActiveCell != null && this.ActiveCell.IsInEditMode)
			{
				this.ExecuteCommand(DataPresenterCommands.EndEditModeAndAcceptChanges);
			}

			this.NeedInEditMode = false;
			this.EditCellName = null;
			AppModel.Instance.IsInEdit = false;
		}
	}
}
