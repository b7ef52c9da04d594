/*
 * Print parameter for the property list. It adds a change-notifying name-sort flag to the base
 * PrintParameter and keeps that flag in step with a FudosanPrintSetting.
 */
using System.ComponentModel;
using Obtato.Kaikei.Shotoku.UIModules.Print.Parameter;
using Obtato.Kaikei.Shotoku.UIModules.Print.View;
using Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.Properties;
using Obtato.Kaikei.Shotoku.Models.Fudosan;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View.PrintOnly_Ichiran
{
    public class IchiranPrintParameter : PrintParameter, INotifyPropertyChanged
    {
        #region Fields
        private bool _isSortByName;
        #endregion

        public IchiranPrintParameter() : base()
        {
            this.Title = "不動産一覧表";
        }
        #region Properties

        public bool IsSortByName 
        {
            get { return _isSortByName; }
            set
            {
                // Assigning the current value raises no PropertyChanged.
                if (_isSortByName == value) return;

                _isSortByName = value;
                OnPropertyChanged("IsSortByName");
            }
        }
        #endregion

        #region Methods
        public override bool UpdateByFudosanPrintSetting(FudosanPrintSetting fps)
        {
            base.UpdateByFudosanPrintSetting(fps);

            // This is computed before the assignment, so it is true only when the setting's sort
            // type disagrees with the flag's old value. The base call's result is discarded, and
            // only this flag's change is reported.
            var changedFlag = fps.SortType == SortType.建物名順 != IsSortByName;

            this.IsSortByName = fps.SortType == SortType.建物名順;
            return changedFlag;
        }
        #endregion

    }
}
