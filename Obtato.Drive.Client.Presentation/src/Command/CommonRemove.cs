/*
 * Moves the chosen share entries out of the active list and into the temporary list, where
 * CommonAdd can restore them. With nothing chosen, M310 is shown and nothing changes.
 */
using System.Collections.Generic;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation;
using System.Collections.ObjectModel;

namespace Obtato.Drive.Client.Presentation.Command
{
    public class CommonRemove : CommandBase
    {
        private ObservableCollection<CommonInfoModel> _tempData;
        private ObservableCollection<CommonInfoModel> _commonInfo;
        private ObservableCollection<CommonInfoModel> _deleteData;

        public CommonRemove(ObservableCollection<CommonInfoModel> CommonInfo, ObservableCollection<CommonInfoModel> TempData
            , ObservableCollection<CommonInfoModel> DeleteData)
        {
            _tempData = TempData;
            _commonInfo = CommonInfo; 
            _deleteData = DeleteData;
        }

        public override void Execute(object parameter)
        {
            if (_deleteData.Count == 0) { ObtatoMessages.Instance.ShowM310(); return; }
            // _deleteData must be a different collection from _commonInfo, because removing items
            // from the collection being enumerated throws.
            foreach (CommonInfoModel model in _deleteData)
            {
                _tempData.Add(model);
                _commonInfo.Remove(model);
            }
        }
    }
}
