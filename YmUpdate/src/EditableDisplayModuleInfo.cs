using System.ComponentModel;
using Obtato.NorviTor.UpdateFireworks;

namespace Obtato.YmUpdate
{
	/// <summary>
	/// 編集可能な表示モジュール情報を格納するクラスです。
	/// </summary>
	public class EditableDisplayModuleInfo : INotifyPropertyChanged
	{
		/// <summary>
		/// Edits stay here until Commit copies them to Module. Rollback restores the value from
		/// Module.
		/// </summary>
		private bool isVisible = true;

		/// <summary>
		/// 指定されたアップデートモジュール情報から、このクラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="module">表示モジュール情報</param>
		public EditableDisplayModuleInfo(UpdateModuleInfo module)
		{
			Module = module;
			// Starts from the module's flag. A null module throws here.
			IsVisible = Module.IsVisible;
		}

		#region Properties and events

		/// <summary>
		/// モジュール情報を取得します。
		/// </summary>
		public UpdateModuleInfo Module { get; private set; }

		/// <summary>
		/// 画面に表示するかどうかを取得、設定します。
		/// </summary>
		public bool IsVisible
		{
			get
			{
				return isVisible;
			}
			set
			{
				isVisible = value;

				// Raised on every set, even when the value does not change.
				OnPropertyChanged("IsVisible");
			}
		}

		/// <summary>
		/// プロパティ値が変更された時に発生するイベントです。
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		/// <summary>
		/// 表示フラグを元に戻します。
		/// </summary>
		public void Rollback()
		{
			// Discards uncommitted edits and notifies bound views.
			IsVisible = Module.IsVisible;
		}

		/// <summary>
		/// 表示フラグをモジュール情報に反映します。
		/// </summary>
		public void Commit()
		{
			Module.IsVisible = IsVisible;
		}

		/// <summary>
		/// プロパティ値が変更された時に発生するイベントを発生させます。
		/// </summary>
		/// <param name="propertyName">プロパティ名</param>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if(PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	} // EditableDisplayModuleInfo
} // Obtato.YmUpdate
