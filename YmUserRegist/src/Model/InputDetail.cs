using Obtato.UserRegistration.ViewModel;

namespace Obtato.UserRegistration.Model
{
    /// <summary>
    /// 入力項目の値を保持するモデル
    /// </summary>
    public class InputDetail : ViewModelBase
    {
        /// <summary>
        /// 入力コントロール
        /// </summary>
        private RegState control;
        /// <summary>
        /// 表示名
        /// </summary>
        private string name;
        /// <summary>
        /// 必須フラグ
        /// </summary>
        private bool isRequired;
        /// <summary>
        /// 入力値
        /// </summary>
        private string input;
        /// <summary>
        /// 有効フラグ
        /// </summary>
        private bool isValid;
        /// <summary>
        /// メッセージ
        /// </summary>
        private string message;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputDetail()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control">入力コントロール</param>
        /// <param name="name">表示名</param>
        /// <param name="isRequired">必須フラグ</param>
        public InputDetail(RegState control, string name, bool isRequired)
        {
            // Each assignment goes through its property setter, so a change notification is raised
            // for Control, Name and IsRequired during construction; Input, IsValid and Message
            // keep their defaults (null, false, null) until set.
            Control    = control;
            Name       = name;
            IsRequired = isRequired;
        }

        /// <summary>
        /// 入力コントロールを取得・設定します
        /// </summary>
        public RegState Control
        {
            get { return control;  }
            // Every setter stores the value and then raises OnPropertyChanged with an expression
            // naming the property, so renaming a property must keep the lambda in step or bindings
            // stop updating.
            set { control = value; OnPropertyChanged(() => Control); }
        }
        /// <summary>
        /// 名前を取得・設定します
        /// </summary>
        public string Name
        {
            get { return name;  }
            set { name = value; OnPropertyChanged(() => Name); }
        }
        /// <summary>
        /// 必須フラグを取得・設定します
        /// </summary>
        public bool IsRequired
        {
            get { return isRequired;  }
            set { isRequired = value; OnPropertyChanged(() => IsRequired); }
        }
        /// <summary>
        /// 入力値を取得・設定します
        /// </summary>
        public string Input
        {
            get { return input;  }
            // Input is never checked against IsRequired here; validity is whatever a caller writes
            // into IsValid and Message.
            set { input = value; OnPropertyChanged(() => Input); }
        }
        /// <summary>
        /// 有効フラグを取得・設定します
        /// </summary>
        public bool IsValid
        {
            get { return isValid;  }
            // IsValid starts as false for every instance, so an item counts as invalid until
            // something sets it.
            set { isValid = value; OnPropertyChanged(() => IsValid); }
        }
        /// <summary>
        /// メッセージを取得・設定します
        /// </summary>
        public string Message
        {
            get { return message;  }
            set { message = value; OnPropertyChanged(() => Message); }
        }
    }

    /// <summary>
    /// 使用しているチェックボックスの値状態を保持するモデル
    /// </summary>
    public class CheckBoxDetail : InputDetail
    {
        /// <summary>
        /// 表示名
        /// </summary>
        private string caption;
        /// <summary>
        /// 表示順
        /// </summary>
        private int order;
        /// <summary>
        /// チェック状態
        /// </summary>
        private bool isChecked;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CheckBoxDetail()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control">入力コントロール</param>
        /// <param name="name">表示名</param>
        /// <param name="isRequired">必須フラグ</param>
        /// <param name="cap">表示名</param>
        /// <param name="o">表示順</param>
        public CheckBoxDetail(RegState control, string name, bool isRequired, string cap, int o) : base(control, name, isRequired)
        {
            // Caption and Order are set after the base constructor has already raised
            // notifications for the first three properties; IsChecked stays false until set.
            Caption = cap;
            Order = o;
        }

        /// <summary>
        /// 表示名を取得・設定します
        /// </summary>
        public string Caption
        {
            get { return caption;  }
            set { caption = value; OnPropertyChanged(() => Caption); }
        }
        /// <summary>
        /// 表示順を取得・設定します
        /// </summary>
        public int Order
        {
            get { return order;  }
            // Order is only stored here and nothing in this class sorts by it.
            set { order = value; OnPropertyChanged(() => Order); }
        }
        /// <summary>
        /// チェック状態を取得・設定します
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked;  }
            set { isChecked = value; OnPropertyChanged(() => IsChecked); }
        }
    }
}
