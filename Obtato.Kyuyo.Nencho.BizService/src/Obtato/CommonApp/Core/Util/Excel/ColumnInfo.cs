namespace Obtato.CommonApp.Core.Util.Excel
{
    /// <summary>
    /// 列情報
    /// </summary>
    public class ColumnInfo
    {
        /// <summary>
        /// 列の名前(プロパティ名)
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// 列ヘッダー
        /// </summary>
        public string ColumnHeader { get; set; }

        /// <summary>
        /// フォーマット文字列
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// プロパティの値がない場合 null 値として 出力する文字列
        /// </summary>
        public string NullString { get; set; }

        /// <summary>
        /// NullString starts empty so a null value is written as an empty quoted field ("").
        /// </summary>
        public ColumnInfo()
        {
            this.NullString  = "";
        }

        /// <summary>
        /// ColumnName must match a public property name of the entity type exactly, since it is
        /// looked up by ordinal dictionary key.
        /// </summary>
        public ColumnInfo(string columnName, string columnHeader, string format = "", string nullString = "")
        {
            this.ColumnName = columnName;
            this.ColumnHeader = columnHeader;
            this.Format = format;
            this.NullString = nullString;
        }
    }
}
