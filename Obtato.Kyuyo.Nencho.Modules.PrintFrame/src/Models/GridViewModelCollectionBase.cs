/*
 * Abstract list of grid rows that can also raise PropertyChanged. Subclasses fill the list in
 * Initialize and implement sorting in SelectSortMethod.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    public abstract class GridViewModelCollectionBase:List<GridViewModelBase>,INotifyPropertyChanged
    {
        public abstract void Initialize();
        public abstract void SelectSortMethod(SortKind sortKind, bool isDesc);

        /// <summary>
        /// A plain auto-property; writing it raises no notification.
        /// </summary>
        public bool EmployeeGridDetailColumnVisible { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(String prop)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }
    }
}
