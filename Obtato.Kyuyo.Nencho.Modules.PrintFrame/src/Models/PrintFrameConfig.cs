using System;
using System.Data;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    /// <summary>
    /// The settings file of the earlier withholding-slip print screen (GensenChoshuHyoConfig.xml):
    /// a data set with one GensenChoshuHyo table holding the screen layout. PrintFramePageConfig
    /// reads it once to carry the old layout over.
    /// </summary>
    public class PrintFrameConfig : DataSet
    {
        public PrintFrameConfig()
        {
            DataSetName = "PrintFrameConfig";
            GensenChoshuHyo = new GensenChoshuHyoDataTable();
            Tables.Add(GensenChoshuHyo);
        }

        public GensenChoshuHyoDataTable GensenChoshuHyo { get; private set; }

        public class GensenChoshuHyoDataTable : DataTable
        {
            public GensenChoshuHyoDataTable()
                : base("GensenChoshuHyo")
            {
                Columns.Add("IsPrintSettingDisplayed", typeof(bool));
                Columns.Add("IsEmployeeSelectionDisplayed", typeof(bool));
                Columns.Add("WindowHeight", typeof(double));
                Columns.Add("WindowWidth", typeof(double));
                Columns.Add("WindowXPosition", typeof(double));
                Columns.Add("WindowYPosition", typeof(double));
                Columns.Add("WindowState", typeof(byte));
            }

            public GensenChoshuHyoRow this[int index]
            {
                get { return (GensenChoshuHyoRow)Rows[index]; }
            }

            protected override Type GetRowType()
            {
                return typeof(GensenChoshuHyoRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new GensenChoshuHyoRow(builder);
            }
        }

        public class GensenChoshuHyoRow : DataRow
        {
            internal GensenChoshuHyoRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public bool IsPrintSettingDisplayed { get { return (bool)this["IsPrintSettingDisplayed"]; } }
            public bool IsEmployeeSelectionDisplayed { get { return (bool)this["IsEmployeeSelectionDisplayed"]; } }
            public double WindowHeight { get { return (double)this["WindowHeight"]; } }
            public double WindowWidth { get { return (double)this["WindowWidth"]; } }
            public double WindowXPosition { get { return (double)this["WindowXPosition"]; } }
            public double WindowYPosition { get { return (double)this["WindowYPosition"]; } }
            public byte WindowState { get { return (byte)this["WindowState"]; } }
        }
    }
}
