/*
 * A bindable combo box item that holds an ID, a display text, an icon flag and an employee model.
 * Each setter stores the new value and then calls NotifyPropertyChanged with that property's name.
 * The call is made even when the new value equals the old one, so every assignment raises a
 * notification.
 */
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models
{
    /// <summary>
    /// アイコンのついたコンボボックスのアイテムの操作を行うクラスです。
    /// </summary>
    public class ComboBoxWithIconItem : NotifyPropertyChangedObject
    {
        private long id;
        public long ID
        {
            get { return id; }
            set
            {
                id = value;
                this.NotifyPropertyChanged("ID");
            }
        }
        private string text;
        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                this.NotifyPropertyChanged("Text");
            }
        }
        private bool showIcon;
        public bool ShowIcon
        {
            get { return showIcon; }
            set
            {
                showIcon = value;
                this.NotifyPropertyChanged("ShowIcon");
            }
        }

        private EmployeeModel employeeModel;
        public EmployeeModel EmployeeModel
        {
            get { return employeeModel; }
            set
            {
                employeeModel = value;
                this.NotifyPropertyChanged("EmployeeModel");
            }
        }
    }
}
