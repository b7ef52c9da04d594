/*
 * Holds the saved column layouts, a name and a width per column, of three list views: the normal
 * file list, the update-history list and the recycle list, all kept in one XML file. Each view has
 * a method that builds its default columns. InitializeColumnInfo resets one view to those
 * defaults, and CheckColumnInfo reconciles a loaded layout with the current defaults. LoadFile and
 * SaveData move the whole object to and from the data file; after a load, CheckColumnInfo replaces
 * a null or all-zero layout and adds any column the stored layout lacks.
 */
using System;
using System.Collections.Generic;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Presentation.Entity.File;
using System.Xml.Serialization;

namespace Obtato.Drive.Client.Presentation.Entity.File
{
    [Serializable]
    [XmlRoot("DispInfo")]
    public class YDDispInfo
    {
        private const string FILE_PATH_Z110 = "YDDispInfo.Dat";

        public YDDispInfo()
        {
        }

        [XmlElement("ColumnInfo")]
        public ColumnInfo ColumnInfo { get; set; }

        [XmlElement("HistoryColumnInfo")]
        public ColumnInfo HistoryColumnInfo { get; set; }

        /// <summary>
        /// The XML element name differs from the property name; existing data files are read by the
        /// element name, so changing it would leave their recycle layout unread.
        /// </summary>
        [XmlElement("TrushColumnInfo")]
        public ColumnInfo RecycleColumnInfo { get; set; }

        public void InitializeColumnInfo(ListType type)
        {
            // Recycle and History have their own properties; every other ListType value falls
            // through to the normal ColumnInfo.
            switch (type)
            {
                case ListType.Recycle:
                    RecycleColumnInfo = GetRecycleDefaultValues();
                    break;
                case ListType.History:
                    HistoryColumnInfo = GetHistoryDefaultValues();
                    break;
                default:
                    this.ColumnInfo = GetNormalDefaultValues();
                    break;
            }
        }
        /// <summary>
        /// 通常画面のカラムサイズデフォルト値
        /// </summary>
        /// <returns></returns>
        public ColumnInfo GetNormalDefaultValues()
        {
            // Each call builds new objects, so a view can change or extend its layout without
            // sharing lists with other views or later calls. The default widths add up to 722.
            var columnInfo = new ColumnInfo();
            columnInfo.ColumnItem = new List<ColumnItem>() {
                new ColumnItem() {ColumnName = "Name", Width = 210.0},
                new ColumnItem() {ColumnName = "Status", Width = 80.0},
                new ColumnItem() {ColumnName = "LastUpdate", Width = 162.0},
                new ColumnItem() {ColumnName = "FileSize", Width = 70.0},
                new ColumnItem() {ColumnName = "FileKind", Width = 100.0},
                new ColumnItem() {ColumnName = "Comment", Width = 100.0},
            };

            return columnInfo;
        }

        /// <summary>
        /// 更新履歴画面のカラムサイズデフォルト値
        /// </summary>
        /// <remarks>
        /// ユーザ名 160px
        /// 更新日時 162px
        /// 更新サイズ 70px
        /// コメント 350px
        /// </remarks>
        /// <returns>ColumnInfo</returns>
        public ColumnInfo GetHistoryDefaultValues()
        {
            var columnInfo = new ColumnInfo();
            // The default widths add up to 742, most of it the 350 of the Comment column.
            columnInfo.ColumnItem = new List<ColumnItem>() {
                new ColumnItem() {ColumnName = "User", Width = 160.0},
                new ColumnItem() {ColumnName = "UpdateDate", Width = 162.0},
                new ColumnItem() {ColumnName = "FileSize", Width = 70.0},
                new ColumnItem() {ColumnName = "Comment", Width = 350.0},
            };

            return columnInfo;
        }

        /// <summary>
        /// ゴミ箱画面のカラムサイズデフォルト値
        /// </summary>
        /// <remarks>
        /// 名前 160px
        /// 元のフォルダ 80px
        /// 削除ユーザ 150px
        /// 削除日時 162px
        /// サイズ 70px
        /// 種類 100px
        /// </remarks>
        /// <returns>ColumnInfo</returns>
        public ColumnInfo GetRecycleDefaultValues()
        {
            var columnInfo = new ColumnInfo();
            // The default widths add up to 722, the same total as the normal list.
            columnInfo.ColumnItem = new List<ColumnItem>() {
                new ColumnItem() {ColumnName = "Name", Width = 160.0},
                new ColumnItem() {ColumnName = "OriginalFolder", Width = 80.0},
                new ColumnItem() {ColumnName = "User", Width = 150.0},
                new ColumnItem() {ColumnName = "DeleteDate", Width = 162.0},
                new ColumnItem() {ColumnName = "FileSize", Width = 70.0},
                new ColumnItem() {ColumnName = "FileKind", Width = 100.0},
            };

            return columnInfo;
        }

        /// <summary>
        /// ColumnInfoの内容を、バージョンアップに対応させる。
        /// </summary>
        /// <remarks>
        /// ユーザが必要なものがDispInfo.datに保存されていないなと言うことを考慮する。
        /// DefaultInfo(最新カラム有り)と比較する。
        /// </remarks>
        /// <param name="type">ListType</param>
        public void CheckColumnInfo(ListType type)
        {
            // Set when at least one stored column has a non-zero width, meaning the layout was
            // really saved before.
            bool isExists = false;
            ColumnInfo defaultInfo;
            ColumnInfo listInfo;
            switch (type)
            {
                case ListType.Recycle:
                    // defaultInfo is always a separate instance from the one assigned below when
                    // the stored layout is null, so the merge never adds to the list it iterates.
                    defaultInfo = GetRecycleDefaultValues();
                    if (RecycleColumnInfo == null)
                        RecycleColumnInfo = GetRecycleDefaultValues();
                    listInfo = RecycleColumnInfo;
                    break;
                case ListType.History:
                    defaultInfo = GetHistoryDefaultValues();
                    if (HistoryColumnInfo == null)
                        HistoryColumnInfo = GetHistoryDefaultValues();
                    listInfo = HistoryColumnInfo;
                    break;
                default:
                    defaultInfo = GetNormalDefaultValues();
                    if (this.ColumnInfo == null)
                        this.ColumnInfo = GetNormalDefaultValues();
                    listInfo = this.ColumnInfo;
                    break;
            }

            // An empty list or one whose widths are all zero leaves isExists false.
            foreach (var item in listInfo.ColumnItem)
            {
                if (item.Width != 0)
                {
                    isExists = true;
                }
            }
            if (isExists) //過去から設定を読み込んで、現在増えているカラムを発見
            {
                // Appends each default column whose name is missing, with its default width, at
                // the end; stored columns keep their order and widths, and stored columns absent
                // from the defaults stay. Example: a saved normal layout holding only Name and
                // Status gains LastUpdate, FileSize, FileKind and Comment.
                foreach (var info in defaultInfo.ColumnItem)
                {
                    // Names compare with ==, which is ordinal and case-sensitive, so "name" would
                    // not match "Name" and would gain a second entry.
                    if (!listInfo.ColumnItem.Exists(i => i.ColumnName == info.ColumnName))
                    {
                        listInfo.ColumnItem.Add(info);
                    }
                }
            }
            else
            {
                // An unusable layout is replaced whole by the defaults, dropping its zero-width
                // entries.
                switch (type)
                {
                    case ListType.Recycle:
                        RecycleColumnInfo = defaultInfo;
                        break;
                    case ListType.History:
                        HistoryColumnInfo = defaultInfo;
                        break;
                    default:
                        this.ColumnInfo = defaultInfo;
                        break;
                }
            }
        }


        public void Initialize()
        {
            FileUtility.Initialize<YDDispInfo>(this);
        }

        public static YDDispInfo LoadFile()
        {
            // No default file is written here, so callers must handle a null result.
            return FileUtility.Deserialize<YDDispInfo>(FILE_PATH_Z110);
        }


        public void SaveData()
        {
            FileUtility.Serialize<YDDispInfo>(this, FILE_PATH_Z110);
        }
    }

    [Serializable]
    public class ColumnInfo
    {
        public ColumnInfo()
        {
            // A new ColumnInfo always has a non-null, empty list to add to.
            this.ColumnItem = new List<ColumnItem>();
        }

        [XmlElement("ColumnItem")]
        public List<ColumnItem> ColumnItem { get; set; }
    }

    [Serializable]
    public class ColumnItem
    {
        /// <summary>
        /// The XML names Kind and Size differ from the property names and are what the stored files
        /// contain.
        /// </summary>
        [XmlElement("Kind")]
        public string ColumnName { get; set; }

        [XmlElement("Size")]
        public double Width { get; set; }
    }
}
