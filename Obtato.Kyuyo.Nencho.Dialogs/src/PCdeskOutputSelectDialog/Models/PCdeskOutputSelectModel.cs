/*
 * Holds the folder path chosen in the output-selection dialog and whether the user confirmed it.
 * OutputPath raises change notification so bound controls refresh when the folder picker sets it.
 * Result does not notify and is read after the dialog closes.
 */
using System;
using System.ComponentModel;

namespace Obtato.Kyuyo.Nencho.Dialogs.PCdeskOutputSelectDialog.Models
{
    public class PCdeskOutputSelectModel : INotifyPropertyChanged
    {
        #region フィールド定義
        protected string _outputPath;
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        public PCdeskOutputSelectModel()
        {
            Result = false;
        }

        public string OutputPath
        {
            get { return _outputPath; }
            set { _outputPath = value; OnPropertyChanged("OutputPath"); }
        }

        public bool Result
        {
            get;
            set;
        }

        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
