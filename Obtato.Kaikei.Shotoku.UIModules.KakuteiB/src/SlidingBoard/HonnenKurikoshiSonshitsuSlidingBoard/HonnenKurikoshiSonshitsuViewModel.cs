/*
 * View models bound by the carry-forward loss sliding board. The outer one holds per-block
 * expansion and visibility flags plus the collection of year columns, and each year column holds
 * its loss-type amount entries and two heading strings. Every setter raises PropertyChanged only
 * when the new value differs: by reference for collections and by value for strings. The presenter
 * fills these objects by index and flips flags by replacing elements, so those changes reach the
 * view through the collections' own change notifications rather than through these setters.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Toolkit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UI.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard
{
    /// <summary>
    /// 本年分で差し引く繰越損失額ビューモデル
    /// </summary>
    public class HonnenKurikoshiSonshitsuViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Index is the block type's integer value; the presenter creates four entries and changes
        /// them in place.
        /// </summary>
        private ObservableCollection<bool> _IsExtended;
        /// <summary>
        /// ブロックの展開可否 ビューデータバインド用
        /// </summary>
        /// <remarks>インデックスはHonnenKurikoshiSonshitsuBlockTypeの値</remarks>
        public ObservableCollection<bool> IsExtended
        {
            get { return this._IsExtended; }

            set
            {
                // Reference comparison: assigning the same collection again raises no
                // notification.
                if (_IsExtended == value)
                    return;

                _IsExtended = value;
                this.OnPropertyChanged("IsExtended");

            }
        }

        /// <summary>
        /// The hidden flags are set once in the presenter's CreateViewModel from the form selection
        /// settings.
        /// </summary>
        private ObservableCollection<bool> _IsBlockVisible;
        /// <summary>
        /// ブロックの可視可否 ビューデータバインド用
        /// </summary>
        /// <remarks>インデックスはHonnenKurikoshiSonshitsuBlockTypeの値</remarks>
        public ObservableCollection<bool> IsBlockVisible
        {
            get { return this._IsBlockVisible; }

            set
            {
                if (_IsBlockVisible == value)
                    return;

                _IsBlockVisible = value;
                this.OnPropertyChanged("IsBlockVisible");

            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HonnenKurikoshiSonshitsuViewModel()
        {
            // Starts empty so the property is never null; the presenter later assigns a new
            // collection, which does raise PropertyChanged.
            _繰越年分 = new ObservableCollection<本年分で差し引く繰越年分ViewModel>();
        }

        private ObservableCollection<本年分で差し引く繰越年分ViewModel> _繰越年分;

        /// <summary>
        /// 繰越年分
        /// </summary>
        public ObservableCollection<本年分で差し引く繰越年分ViewModel> 繰越年分
        {
            get
            {
                return this._繰越年分;
            }

            set
            {
                if (this._繰越年分 == value)
                {
                    return;
                }

                this._繰越年分 = value;
                this.OnPropertyChanged("繰越年分");
            }
        }

        #region INotifyPropertyChanged の実装

        /// <summary>
        /// ビューモデルのプロパティが変更したときに発生するイベントです
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティにバインドされているビューに、
        /// プロパティの変更を知らせます
        /// </summary>
        /// <param name="propertyName">
        /// 変更したプロパティの名前です。
        /// </param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // プロパティの変更を知らせます
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this,
                    new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion // INotifyPropertyChanged の実装
    }

    /// <summary>
    /// 本年分で差し引く繰越年分ビューモデル
    /// </summary>
    public class 本年分で差し引く繰越年分ViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Entries are the stored data type itself; the presenter reads and writes their 金額
        /// directly, eleven per year.
        /// </summary>
        private ObservableCollection<本年分で差し引く繰越損失種類> _繰越損失種類;

        /// <summary>
        /// 繰越損失種類
        /// </summary>
        public ObservableCollection<本年分で差し引く繰越損失種類> 繰越損失種類
        {
            get
            {
                return this._繰越損失種類;
            }

            set
            {
                if (this._繰越損失種類 == value)
                {
                    return;
                }

                this._繰越損失種類 = value;
                this.OnPropertyChanged("繰越損失種類");
            }
        }

        /// <summary>
        /// Heading with a line break between the year and the relative label, built by the
        /// presenter's GetNenbunString.
        /// </summary>
        private string _NenbunStrMulti;
        /// <summary>
        /// 列の見出し名の文字列（複数行用改行入り）
        /// </summary>
        public string NenbunStrMulti
        {
            get { return this._NenbunStrMulti; }

            set
            {
                //文字列は等しかったら再設定しない 2013/03/13
                if (_NenbunStrMulti == value)
                    return;

                _NenbunStrMulti = value;
                this.OnPropertyChanged("NenbunStrMulti");

            }
        }

        /// <summary>
        /// The same heading without the line break.
        /// </summary>
        private string _NenbunStrSingle;
        /// <summary>
        /// 列の見出し名の文字列（1行用タテ書き生成前）
        /// </summary>
        public string NenbunStrSingle
        {
            get { return this._NenbunStrSingle; }

            set
            {
                //文字列は等しかったら再設定しない 2013/03/13
                if (_NenbunStrSingle == value)
                    return;

                _NenbunStrSingle = value;
                this.OnPropertyChanged("NenbunStrSingle");

            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public 本年分で差し引く繰越年分ViewModel()
        {
            // Created empty so the presenter can add the eleven entries without assigning the
            // collection.
            _繰越損失種類 = new ObservableCollection<本年分で差し引く繰越損失種類>();
        }

        #region INotifyPropertyChanged の実装

        /// <summary>
        /// ビューモデルのプロパティが変更したときに発生するイベントです
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティにバインドされているビューに、
        /// プロパティの変更を知らせます
        /// </summary>
        /// <param name="propertyName">
        /// 変更したプロパティの名前です。
        /// </param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // プロパティの変更を知らせます
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this,
                    new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion // INotifyPropertyChanged の実装
    }
}
