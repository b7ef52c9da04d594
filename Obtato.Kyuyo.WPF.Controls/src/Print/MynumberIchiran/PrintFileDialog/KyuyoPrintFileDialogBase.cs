/*
 * Base print file dialog for the payroll forms, keeping the form name and the print view model for
 * subclasses. Its file path hooks return an empty path and no existing files, and subclasses
 * override them. It builds the output folder name from the form name and today's date. The dialog
 * owner window can be overridden through RealDialogOwnerWindow.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows;
using Obtato.CommonApp.Print.OutputDevice;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.PrintFileDialog
{
    [ComVisible(false)]
    public class KyuyoPrintFileDialogBase : PrintFileDialogBase
    {
        /// <summary>
        /// Suffix added by subclasses to the file name when the view model is in test mode.
        /// </summary>
        protected const string testPrintFileNameSuffix = "_テスト印刷";

        /// <summary>
        /// Set once in the constructor and read-only to subclasses.
        /// </summary>
        private string _chohyoName = null;

        protected string ChohyoName
        {
            get { return this._chohyoName; }
        }

        internal PrintViewModel PrintViewModel { get; private set; }

        public KyuyoPrintFileDialogBase(string chohyoName, PrintViewModel model)
        {
            this._chohyoName = chohyoName;
            this.PrintViewModel = model;
        }

        /// <summary>
        /// The base yields an empty path whatever the arguments. The real path comes from
        /// subclasses such as PrintSingleFileDialog.
        /// </summary>
        protected override string GenerateFilePath(string dialogSpecifiedName, string extension, int printCount, IPrintJobInfo jobInfo, OutputDocument document)
        {
            return "";
        }
        
        /// <summary>
        /// Reports no existing files, so the base never finds a name clash.
        /// </summary>
        protected override IEnumerable<string> GetAlreadyExistsFileNames(string dialogSpecifiedName, string extension, IPrintJobInfo jobInfo)
        {
            return new List<string>();
        }

        protected virtual string GetFileOutputDirectoryName(string chohyoName)
        {
            // Trailing '#' characters are trimmed, then the local date is added in invariant
            // yyyyMMdd form. For example, "ABC##" becomes "ABC_" followed by eight digits. A null
            // name throws NullReferenceException.
            return string.Format("{0}_{1}", chohyoName.TrimEnd(new[] { '#' }), DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Only the setter is public, and the value is read back only through DialogOwner.
        /// </summary>
        public Window RealDialogOwnerWindow { private get; set; }

        protected override Window DialogOwner
        {
            get
            {
                // When no owner window has been assigned, the base class's owner is used.
                if (RealDialogOwnerWindow != null)
                {
                    return RealDialogOwnerWindow;
                }

                return base.DialogOwner;
            }
        }

    }//end of class
}
