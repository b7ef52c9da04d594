/*
 * Shows the signed-in user's registered products, minus removed ones, in a list sorted by contract
 * ID, and lets them release one after a Yes/No confirmation. Initialize loads the list first
 * through MyProductList, which is handed this view model, and then builds the release command.
 * Refresh replaces MyProductInfoList and rebuilds BindingCollectionView. ReleaseMyProduct also
 * receives this view model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.Client.Presentation.Command;
using Obtato.Drive.Client.Presentation.Properties;
using Obtato.Drive.Client.Presentation.View;

namespace Obtato.Drive.Client.Presentation.ViewModel.Managements
{
	/// <summary>
	/// 保有製品登録解除ページのViewModel
	/// </summary>
	public class MyProductListPageViewModel : AdminChildBaseViewModel
	{
		/// <summary>
		/// [保有製品登録の解除について（FAQ）]
		/// </summary>
		private const string M1702_01_LinkMessage = "[保有製品登録の解除について（FAQ）]";

		#region Binding


		/// <summary>
		/// ReleaseMyProductCommand
		/// </summary>
		public ICommand ReleaseMyProductCommand { get; private set; }

		/// <summary>
		/// LinkNavigate
		/// </summary>
		public LinkNavigate LinkNavigate { get; private set; }


		/// <summary>
		/// 保有製品登録解除プロパティ
		/// </summary>
		private List<MyProductInfoBaseModel> _myProductInfoList = null;
		/// <summary>
		/// Assigning a list that is not null builds a view of it. Assigning null keeps the previous
		/// BindingCollectionView.
		/// </summary>
		public List<MyProductInfoBaseModel> MyProductInfoList
		{
			get
			{
				// Returns the backing field, which is null until the first assignment.
				if(_myProductInfoList == null)
				{
					return null;
				}
				return _myProductInfoList;
			}
			set
			{
				// Skips the update only when the same list instance is assigned again. Refresh
				// always passes a new list from ToList, so it always gets through.
				if (_myProductInfoList == value)
				{
					return;
				}
				_myProductInfoList = value;

				if (value != null)
				{
					// Refresh replaces this unsorted view straight away with the sorted one from
					// CreateCollectionView.
					CollectionViewSource source = new CollectionViewSource { Source = value };

					BindingCollectionView = source.View;
				}

				NotifyPropertyChanged(() => MyProductInfoList);
			}
		}



		/// <summary>
		/// 製品のICollectionView
		/// </summary>
		private ICollectionView _bindingCollectionView;
		public ICollectionView BindingCollectionView
		{
			get
			{
				return _bindingCollectionView;
			}

			set
			{
				RaisePropertyChangedIfSet(ref _bindingCollectionView, value);
			}
		}

		/// <summary>
		/// ログインユーザーが一般ユーザーかどうか
		/// </summary>
		public bool IsUserLoginUser
		{
			get
			{
				// An empty AuthResultList gives false here, so IsNotUserLoginUser is true. Only
				// the first auth entry's RoleCode is checked.
				return AppModel.Login.AuthResultList.Any() && AppModel.Login.AuthResultList[0].RoleCode == "USER";
			}
		}

		/// <summary>
		/// ログインユーザーが一般ユーザーでないかどうか
		/// </summary>
		public bool IsNotUserLoginUser
		{
			get
			{
				return !IsUserLoginUser;
			}
		}

		#endregion(public）Binding


		#region メソッド

		protected override void Initialize()
		{

			// Loads the list before the command and link objects exist, so loading does not depend
			// on them.
			InitListCommand_Execute();



			ReleaseMyProductCommand = new DelegateCommand<MyProductInfoBaseModel>(ReleaseMyProductCommand_Execute);

			LinkNavigate = new LinkNavigate();
		}





		/// <summary>
		/// 保有製品登録解除情報をロードする
		/// </summary>
		private void InitListCommand_Execute()
		{
			new Logger().Info("保有製品登録解除画面を起動しました。");

			// Needs at least one entry in AuthResultList, because the Id of entry 0 identifies
			// whose products are loaded.
			new MyProductList(AppModel.Login.AuthResultList[0].Id, this).Execute(null);
		}

		private void ReleaseMyProductCommand_Execute(MyProductInfoBaseModel product)
		{
			// The default button is No. Any result other than Yes, including closing the dialog,
			// leaves the product registered.
			var result = ObtatoMessages.Instance.WarnYesNoWithHyperLink(
																string.Format(Resource.M1702_01, product.SvcContractId)
																, M1702_01_LinkMessage
																, new System.Uri(@"https://support.example/common/myportal/faq")
																, MessageBoxResult.No
																, "はい"
																, "いいえ"
																, true);
			if (MessageBoxResult.Yes != result)
			{
				return;
			}


			// Passes the whole current list along with the chosen product.
			new ReleaseMyProduct(MyProductInfoList, product, this).Execute(null);
		}


		#endregion メソッド







		/// <summary>
		/// product情報を最新化する。
		/// </summary>
		/// <param name="target">product</param>
		public void Refresh(MyProductListModel target)
		{
			// For example, with three products of which one has IsRemoved true, the new list holds
			// the other two.
			this.MyProductInfoList = target.MyProductList.Where(entity => entity.IsRemoved == false).ToList();

			this.CreateCollectionView();
		}


		private void CreateCollectionView()
		{
			// The same list instance is wrapped, so the view's sorting does not reorder
			// MyProductInfoList itself.
			this.BindingCollectionView = new ListCollectionView(this.MyProductInfoList);

			//ソート
			foreach (var item in this.ViewSort)
			{
				this.BindingCollectionView.SortDescriptions.Add(item);
			}
		}






		/// <summary>
		/// SortDescriptionリスト
		/// </summary>
		private IEnumerable<SortDescription> ViewSort
		{
			get
			{
				// A single ascending sort key. Products with equal contract IDs keep no guaranteed
				// order.
				yield return new SortDescription("SvcContractId", ListSortDirection.Ascending);
			}
		}
	}
}
