using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

using Obtato.Kaikei.SmartRelation.Biz;
using Obtato.Kaikei.SmartRelation.Resources.Message;

namespace Obtato.Kaikei.SmartRelation.UI
{
	/// <summary>
	/// バックアップ設定画面。既定でバックアップする。保存先と名前はエンジンの既定値から始める。
	/// </summary>
	public class BackupViewModel
	{
		public BackupViewModel()
		{
			BackupModel = new BackupModel() { ExecBackup = true };
			BackupModel.LoadDefault();
		}

		public BackupModel BackupModel { get; private set; }
	}

	/// <summary>
	/// 処理中画面。別スレッドから Dispatcher 経由で更新されるので変更を通知する。
	/// </summary>
	public class ProgressViewModel : INotifyPropertyChanged
	{
		private string _progressMessage;
		private Visibility _countVisible = Visibility.Collapsed;
		private int _totalCount;
		private int _currentCount;

		public event PropertyChangedEventHandler PropertyChanged;

		public string ProgressMessage
		{
			get { return _progressMessage; }
			set { _progressMessage = value; OnPropertyChanged(nameof(ProgressMessage)); }
		}

		public Visibility CountVisible
		{
			get { return _countVisible; }
			set { _countVisible = value; OnPropertyChanged(nameof(CountVisible)); }
		}

		public int TotalCount
		{
			get { return _totalCount; }
			set { _totalCount = value; OnPropertyChanged(nameof(TotalCount)); }
		}

		public int CurrentCount
		{
			get { return _currentCount; }
			set { _currentCount = value; OnPropertyChanged(nameof(CurrentCount)); }
		}

		private void OnPropertyChanged(string name)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}
	}

	/// <summary>
	/// 取込中断画面。やり直し方の案内は実行モードで変わる。
	/// </summary>
	public class ErrorViewModel
	{
		public SmartRelationMode SmartMode { get; set; }

		public virtual string ErrorMessage
		{
			get { return Message.Message_Error; }
		}

		public string GuideMessage
		{
			get { return SmartMode == SmartRelationMode.SRM_Browser ? Message.Message_Error_Browser : Message.Message_Error_Desktop; }
		}
	}

	/// <summary>
	/// 補助科目を追加できなかったときの画面。「親勘定科目／補助科目」を並べる。
	/// </summary>
	public class HojoErrorViewModel : ErrorViewModel
	{
		public HojoErrorViewModel(List<HojoListItem> hojos)
		{
			Hojos = hojos.Select(h => h.ParentName + "／" + h.Name).ToList();
		}

		public override string ErrorMessage
		{
			get { return Message.Message_HojoError; }
		}

		public List<string> Hojos { get; private set; }
	}

	/// <summary>
	/// 完了画面。空の文言は表示しない。
	/// </summary>
	public class CompleteViewModel
	{
		public string CompleteMessage { get; set; }
		public string AdditionalMessage { get; set; }
		public string FumeiZeiKubunMessage { get; set; }
		public string AddKamokuMessage { get; set; }
		public string RerunMessage { get; set; }
		public Visibility FusenMessageVisibility { get; set; } = Visibility.Collapsed;

		public string FusenMessage
		{
			get { return Message.Message_Fusen; }
		}
	}
}
