/*
 * Exposes visibility flags for the launcher that are derived from the shell's load division
 * (ロード区分), which is a BOOT_MODULE bit set. The model copies the value at construction and
 * subscribes to PropertyChanged on IShellLoadModel. On any change it reads the value again and
 * raises change notification for all nine derived properties, so bindings stay in step.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.Launcher
{
	using System.ComponentModel;
	using Microsoft.Practices.Unity;
	using Obtato.Kaikei.Shotoku;
	using Obtato.Kaikei.Shotoku.Models;
	using Obtato.Kaikei.Shotoku.UIModules.Navigation.Models;

	/// <summary>
	/// ナビ・ランチャーのビューに関連付けられたモデルです。
	/// </summary>
	public class NaviLauncherModel : NaviModelBase
	{
		#region プロパティ

		/// <summary>
		/// 不動産用の初期ファイルロード済みかどうか。
		/// </summary>
		public bool IsBlueFudosan
		{
			// Bit test: the result is true when the 不動産所得 bit is set in _loadDivision, whatever
			// the other bits are.
			get { return (this._loadDivision & BOOT_MODULE.不動産所得) != 0 ? true : false; }
		}
		/// <summary>
		/// 白色不動産用の初期ファイルロード済みかどうか。
		/// </summary>
		public bool IsWhiteFudosan
		{
			get { return (this._loadDivision & BOOT_MODULE.白色不動産所得) != 0 ? true : false; }
		}

		/// <summary>
		/// 一般（分離課税）用の初期ファイルロード済みかどうか。
		/// </summary>
		public bool IsBlueIppan
		{
			get { return (this._loadDivision & BOOT_MODULE.一般分離) != 0 ? true : false; }
		}
		/// <summary>
		/// 白色一般用の初期ファイルロード済みかどうか。
		/// </summary>
		public bool IsWhiteIppan
		{
			get { return (this._loadDivision & BOOT_MODULE.一般総合) != 0 ? true : false; }
		}

		/// <summary>
		/// 青色農業用の初期ファイルロード済みかどうか。
		/// </summary>
		public bool IsBlueNogyo
		{
			get { return (this._loadDivision & BOOT_MODULE.青色農業) != 0 ? true : false; }
		}

		/// <summary>
		/// 不動産へのナビゲーションを行うかどうか。
		/// </summary>
		public bool IsVisibleFudosan
		{
			get { return this.IsBlueFudosan || this.IsWhiteFudosan; }
		}

		/// <summary>
		/// 一般（分離課税）へのナビゲーションを行うかどうか。
		/// </summary>
		public bool IsVisibleIppan
		{
			// Also true when only 青色農業 is loaded, so the blue agriculture module shows the general
			// navigation.
			get { return this.IsBlueIppan || this.IsWhiteIppan || this.IsBlueNogyo; }
		}

		/// <summary>
		/// 確定（B）にナビゲーションを行うかどうか。
		/// </summary>
		public bool IsVisibleKakuteiB
		{
			get { return (this._loadDivision & BOOT_MODULE.確定Ｂ) != 0; }
		}

		/// <summary>
		/// 一般（分離課税）へのナビゲーションを行うかどうか、および、確定（B）にナビゲーションを行うかどうか。
		/// </summary>
		public bool IsVisibleIppanAndIsVisibleKakuteiB
		{
			// True only when the general navigation is visible and the 確定Ｂ bit is also set.
			get { return this.IsVisibleIppan && this.IsVisibleKakuteiB; }
		}

		#endregion

		#region 宣言

		/// <summary>
		/// ロード区分。
		/// </summary>
		private BOOT_MODULE _loadDivision;

		/// <summary>
		/// DIコンテナ。
		/// </summary>
		private IUnityContainer _container;

		#endregion

		/// <summary>
		/// DIコンテナを指定して、インスタンスを生成します。
		/// </summary>
		/// <param name="container"></param>
		public NaviLauncherModel(IUnityContainer container)
		{
			_container = container;
			var _loadModel = container.Resolve<IShellLoadModel>();
			((INotifyPropertyChanged)_loadModel).PropertyChanged += new PropertyChangedEventHandler(ShellLoadModel_PropertyChanged);
			_loadDivision = _loadModel.ロード区分;
		}

		/// <summary>
		/// メインビューロードモデルのプロパティ変更時のイベントハンドラです。
		/// ロード区分の変更に従って、メンバを変更します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ShellLoadModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		    // Resolves the shell model again rather than using the sender. Any property name
		    // triggers the refresh, not only ロード区分.
		    var _loadModel = _container.Resolve<IShellLoadModel>();
			_loadDivision = _loadModel.ロード区分;

			//関連するプロパティをバインド先に伝える。
			OnPropertyChanged("IsBlueFudosan");
			OnPropertyChanged("IsWhiteFudosan");
			OnPropertyChanged("IsBlueIppan");
			OnPropertyChanged("IsWhiteIppan");
			OnPropertyChanged("IsBlueNogyo");
			OnPropertyChanged("IsVisibleFudosan");
			OnPropertyChanged("IsVisibleIppan");
			OnPropertyChanged("IsVisibleKakuteiB");
			OnPropertyChanged("IsVisibleIppanAndIsVisibleKakuteiB");
		}
	}
}
