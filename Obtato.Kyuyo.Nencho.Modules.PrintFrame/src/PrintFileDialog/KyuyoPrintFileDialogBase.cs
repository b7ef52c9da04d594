/*
 * Sets up the print file dialog: it keeps the name and print view model given at construction,
 * builds an output folder name from that name and the current date, and lets the caller choose the
 * window that owns the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Collections;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.CommonApp.Print.OutputDevice;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.PrintFileDialog
{
    public class KyuyoPrintFileDialogBase : PrintFileDialogBase
    {
        protected const string testPrintFileNameSuffix = "_テスト印刷";
        private string _chohyoName = "";

        protected virtual string GetFileOutputDirectoryName(string chohyoName)
        {
            // Trailing '#' characters are trimmed, then an underscore and the date as eight digits
            // (year, month, day) are appended, so "Report##" becomes "Report_" plus eight digits;
            // the invariant culture keeps the format independent of the user's locale settings.
            return string.Format("{0}_{1}",
                chohyoName.TrimEnd('#'),
                DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
        }

        protected String ChohyoName
        {
            get { return _chohyoName; }
        }

        internal PrintViewModel PrintViewModel { get; private set; }

        public KyuyoPrintFileDialogBase(string chohyoName, PrintViewModel model)
        {
            this._chohyoName = chohyoName;
            this.PrintViewModel = model;
        }

        protected override string GenerateFilePath(string dialogSpecifiedName, string extension, int printCount, IPrintJobInfo jobInfo, OutputDocument document)
        {
            // 未使用
            return "";
        }

        protected override IEnumerable<string> GetAlreadyExistsFileNames(string dialogSpecifiedName, string extension, IPrintJobInfo jobInfo)
        {
            return new List<string>();
        }

        /// <summary>
        /// ダイアログのオーナーとして使用するウィンドウ
        /// </summary>
        public Window RealDialogOwnerWindow { private get; set; }

        protected override Window DialogOwner
        {
            get
            {
                // Only a non-null RealDialogOwnerWindow replaces the base owner; while it is null
                // the base class's choice is used.
                if (this.RealDialogOwnerWindow != null)
                {
                    return this.RealDialogOwnerWindow;
                }
                return base.DialogOwner;
            }
        }
    }
}
