/*
 * Supports an import dialog in which the user picks a customer root and an existing file.
 * Initialize fills the customer list, with a placeholder entry at the front that is selected at
 * the start. Each change of the customer or the file path recomputes IsOk through GetStatus, so
 * IsOk is true only when both inputs are valid.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;

using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command;

using TaskDialogInterop;
using System.Windows;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    class ImportViewModel : ViewModelBase
    {
        #region Property

        /// <summary>
        /// A plain entry for the customer list: a display name and the id of a root.
        /// </summary>
        public class CustomerCombo
        {
            public string  FileName { get; set; }
            public long FileId { get; set; }
        }
        public ObservableCollection<CustomerCombo> CustomerNoList { get; private set; }

        public CustomerCombo SelectedCustomerNo
        {
            get { return _selectedCustomerNo; }
            set
            {
                if (_selectedCustomerNo != value)
                {
                    _selectedCustomerNo = value;
                    this.NotifyPropertyChanged(() => SelectedCustomerNo);

                    // Recomputed after the notification, so IsOk reflects the new selection.
                    IsOk = GetStatus();
                }
            }
        }

        public string ImportFilePath
        {
            get { return _importFilePath; }
            set
            {
                if (_importFilePath != value)
                {
                    _importFilePath = value;
                    this.NotifyPropertyChanged(() => ImportFilePath);

                    IsOk = GetStatus();
                }
            }
        }

        public bool IsOk
        {
            get { return _isOk; }
            set
            {
                if (_isOk != value)
                {
                    _isOk = value;
                    NotifyPropertyChanged(() => IsOk);
                }
            }
        }
        
        #endregion

        #region Method

        /// <summary>
        /// Fails on no customer, a FileId of zero or less, a null or empty path, or a path that
        /// does not exist on disk. Example: the placeholder's FileId of 0 gives false.
        /// </summary>
        private bool GetStatus()
        {
            // 未選択の顧問先がある場合
            if (this.SelectedCustomerNo == null || this.SelectedCustomerNo.FileId <= 0)
            {
                return false;
            }

            // エビデンスファイルの指定がない場合、又は指定したエビデンスファイルが不在である場合
            if (this.ImportFilePath == null || this.ImportFilePath == string.Empty)
            {
                return false;
            }
            if (!File.Exists(this.ImportFilePath))
            {
                return false;
            }

            return true;
        }

        #endregion

        protected override void Initialize()
        {
            // Only customer roots that are valid and accessible are offered.
            List<CustomerCombo> customerNoList = AppModel.Instance.ObtatoDrive.RootCollection
                .Where((r) => r is CustomerRootModel && r.IsValid && r.HasAccessAuth)
                .Select((r) => new CustomerCombo { FileName = r.FileName, FileId = r.FileId })
                .ToList();
            this.CustomerNoList = new ObservableCollection<CustomerCombo>(customerNoList);
            // The placeholder's FileId of 0 makes GetStatus fail until a real customer is chosen.
            this.CustomerNoList.Insert(0, new CustomerCombo { FileName = "(選択してください)", FileId = 0 });
            // The sort is applied to the list's default view, not to the collection itself.
            CollectionViewSource.GetDefaultView(this.CustomerNoList).SortDescriptions.Add(new SortDescription("FileName", ListSortDirection.Ascending));

            // Selecting the placeholder leaves IsOk false.
            this.SelectedCustomerNo = this.CustomerNoList[0];
        }

        private CustomerCombo _selectedCustomerNo;
        private string _importFilePath;
        private bool _isOk;
    }
}
