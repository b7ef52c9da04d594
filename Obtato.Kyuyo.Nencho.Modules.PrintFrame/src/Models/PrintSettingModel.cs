/*
 * Holds the ordered list of setting control types that the print settings view shows. The default
 * constructor lists six types, with the form base first. The factory replaces that list with five
 * types: it drops KyuyoPrintGenericControl and moves the form base to the end.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    /// <summary>
    /// 印刷設定ビューで使用するモデルクラスです。
    /// </summary>
    public class PrintSettingModel
    {
        /// <summary>
        /// スタンダード帳票用印刷設定モデルを作成する
        /// </summary>
        public static PrintSettingModel CreateObtatoFormatPrintSettingModel()
        {
            //スタンダード帳票用印刷設定ユーザコントロールの順序リスト
            var obtatoOrderList = new List<Type> { 
                typeof(KyuyoPrintPrinterControl), 
                typeof(KyuyoPrintOffsetControl), 
                typeof(KyuyoPrintRangeControl), 
                typeof(KyuyoPrintHeaderFooterControl),
                typeof(KyuyoPrintFormControlBase),
            };
            var model = new PrintSettingModel();
            model.SetOrderList(obtatoOrderList);
            return model;
        }

        #region フィールド等
        private List<Type> _controlOrderList;
        #endregion

        /// <summary>
        /// 印刷設定モデルクラスコンストラクタ
        /// </summary>
        public PrintSettingModel()
        {
            _controlOrderList = new List<Type>();
            _controlOrderList.Add(typeof(KyuyoPrintFormControlBase));
            _controlOrderList.Add(typeof(KyuyoPrintGenericControl));
            _controlOrderList.Add(typeof(KyuyoPrintPrinterControl));
            _controlOrderList.Add(typeof(KyuyoPrintOffsetControl));
            _controlOrderList.Add(typeof(KyuyoPrintRangeControl));
            _controlOrderList.Add(typeof(KyuyoPrintHeaderFooterControl));
        }

        /// <summary>
        /// 印刷設定ユーザコントロールの型リスト
        /// </summary>
        public ReadOnlyCollection<Type> SettingControlOrderList
        {
            // Builds a new read-only wrapper on each read. The wrapper does not copy the list, so
            // later changes to it show through.
            get { return new ReadOnlyCollection<Type>(_controlOrderList); }
        }

        /// <summary>
        /// 印刷設定ユーザコントロールを表示する順序リストを設定する
        /// </summary>
        public void SetOrderList(List<Type> controlList)
        {
            // Keeps the caller's list by reference, so the caller's later edits change the
            // displayed order.
            _controlOrderList = controlList;
        }
    }
}
