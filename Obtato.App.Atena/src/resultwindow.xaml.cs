/*
 * Lists the records that failed the postal-code check and records whether the user chooses to
 * continue. For each record, SelectContactData copies the delivery code and address lines into the
 * window's properties according to ContactType. ErrorListView then reads those properties into a
 * JSRErrList row, and the row's name is the organization, or the person's name when the
 * organization is empty. The rows are bound through a CollectionViewSource to listView1. The Yes
 * and No buttons set result before closing.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Obtato.App.Atena.Model;

namespace Obtato.App.Atena
{
    /// <summary>
    /// ResultWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class ResultWindow : Window
    {
        /// <summary>
        /// These properties are scratch fields overwritten per record, and after construction they
        /// hold the last record's values.
        /// </summary>
        public string contactAddCode { get; set; }
        public string contactAddress1 { get; set; }
        public string contactAddress2 { get; set; }
        /// <summary>
        /// The value is false by default, so closing the window from its title bar reads the same
        /// as pressing No.
        /// </summary>
        public bool result { get; set; }

        /// <summary>
        /// エラーリストビューに表示するフィールド
        /// </summary>
        CollectionViewSource view                         = new CollectionViewSource();
        /// <summary>
        /// This collection is the Source of the CollectionViewSource view, and view is the
        /// DataContext of listView1.
        /// </summary>
        ObservableCollection<JSRErrList> jsrErrList       = new ObservableCollection<JSRErrList>();

        internal ResultWindow(List<JyusyourokData> jyusyourokErrList)
        {
            InitializeComponent();
            // The list is built once, here in the constructor, and nothing later in this window
            // adds rows to it.
            ErrorListView(jyusyourokErrList);
        }

        /// <summary>
        /// エラーリストビューに表示
        /// </summary>
        /// <param name="jyusyourokErrList"></param>
        private void ErrorListView(List<JyusyourokData> jyusyourokErrList)
        {
            // リスト表示用に格納
            foreach (JyusyourokData jsrErrData in jyusyourokErrList)
            {
                // お届け先選択
                SelectContactData(jsrErrData);

                // SelectContactData must run first because this row reads the properties it sets.
                jsrErrList.Add(new JSRErrList
                {
                    Name     = (string.IsNullOrEmpty(jsrErrData.Oranization) == true ? jsrErrData.Name : jsrErrData.Oranization),
                    AddCode  = this.contactAddCode,
                    Address1 = this.contactAddress1,
                    Address2 = this.contactAddress2,
                });
            }

            // The view wraps the collection, and listView1 takes its rows from the view rather
            // than from the list itself.
            view.Source = jsrErrList;
            listView1.DataContext = view;
        }

        /// <summary>
        /// お届け先選択
        /// </summary>
        /// <param name="jsrErrData"></param>
        private void SelectContactData(JyusyourokData jsrErrData)
        {
            switch (jsrErrData.ContactType)
            {
                case 0:
                    contactAddCode = jsrErrData.HomeAddressCode;
                    contactAddress1 = jsrErrData.HomeAddress1;
                    contactAddress2 = jsrErrData.HomeAddress2;
                    break;
                case 1:
                    contactAddCode = jsrErrData.OfficeAddressCode;
                    contactAddress1 = jsrErrData.OfficeAddress1;
                    contactAddress2 = jsrErrData.OfficeAddress2;
                    break;
                case 2:
                    contactAddCode = jsrErrData.OtherAddressCode;
                    contactAddress1 = jsrErrData.OtherAddress1;
                    contactAddress2 = jsrErrData.OtherAddress2;
                    break;
                // Unlike the CSV writer, an unknown ContactType does not throw here; the fields
                // keep whatever they held before.
                default:
                    break;
            }
        }

        /// <summary>
        /// 処理結果確認ウィンドウ
        ///　処理続行なし
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonNo_Click(object sender, RoutedEventArgs e)
        {
            // The value is set before Close so that it can be read after the window closes.
            result = false;
            Close();
        }

        /// <summary>
        /// 処理結果確認ウィンドウ
        /// 処理続行する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            // Same order as the No button: the choice is stored first, then the window closes.
            result = true;
            Close();
        }
    }


    /// <summary>
    /// エラーリストビュー　表示クラス
    /// </summary>
    class JSRErrList
    {
        /// <summary>
        /// This is the row type shown in listView1, and its properties are read through data
        /// binding.
        /// </summary>
        public string Name { get; set; }
        public string AddCode { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
    }
}
