/*
 * Holds display data for a file on the local disk (name, folder, date, size and attribute) as
 * independent properties that raise change notifications only when their value changes. FullPath
 * is computed from the folder and the name. The icon is requested asynchronously from IconHolder,
 * using the name and attribute, the first time it is read.
 */
using System.Linq.Expressions;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Common;
using System.Windows.Media;
using System;
using System.IO;


namespace Obtato.Drive.Client.Model.Presentation
{
    /// <summary>
    /// ローカルファイル情報プレゼンテーションΌデル
    /// </summary>
    public  class LocalFileModel :PropertyChangedBase
    {
        /// <summary>
        /// 情報
        /// </summary>
        public LocalFileModel()
        {
        }

        /// <summary>
        /// The empty-string defaults keep FullPath usable before any value is assigned, because
        /// Path.Combine rejects null.
        /// </summary>
        private string _fileName = "";
        /// <summary>
        /// ファイル名を取得、O定します。
        /// </summary>
        public string FileName {
            get => _fileName;

            set {
                if (_fileName != value) {
                    _fileName = value;
                    NotifyPropertyChanged(() => FileName);
                }
            }
        }

        private DateTime _displayFileDateTime;
        /// <summary>
        /// 表示されるファイル更新日する取得、O定します。
        /// </summary>
        public DateTime DisplayFileDateTime {
            get => _displayFileDateTime;

            set {
                if (_displayFileDateTime != value) {
                    _displayFileDateTime = value;
                    NotifyPropertyChanged(() => DisplayFileDateTime);
                }
            }
        }

        private long _fileSize;
        /// <summary>
        /// ファイルサイズを取得、O定します。
        /// </summary>
        public long FileSize {
            get => _fileSize;

            set {
                if (_fileSize != value) {
                    _fileSize = value;
                    NotifyPropertyChanged(() => FileSize);
                }
            }
        }

        /// <summary>
        /// The attribute defaults to File, and it is passed along with the name when the icon is
        /// requested.
        /// </summary>
        private FileAttributeType _fileAttribute = FileAttributeType.File;
        /// <summary>
        /// ファイル属性を取得、O定します。
        /// </summary>
        public FileAttributeType FileAttribute {
            get => _fileAttribute;

            set {
                if (_fileAttribute != value) {
                    _fileAttribute = value;
                    NotifyPropertyChanged(() => FileAttribute);
                }
            }
        }

        private string _filePath = "";
        /// <summary>
        /// ファイルパスを取得、O定します。
        /// FilePathを取得、O定します。
        /// </summary>
        public string FilePath {
            get => _filePath;

            set {
                if (_filePath != value) {
                    _filePath = value;
                    NotifyPropertyChanged(() => FilePath);
                }
            }
        }

        /// <summary>
        /// For example, FilePath "C:\work" and FileName "a.txt" give "C:\work\a.txt". If FileName
        /// is rooted, Path.Combine returns FileName alone. No notification is raised for this
        /// property when FilePath or FileName changes.
        /// </summary>
        public string FullPath { get => System.IO.Path.Combine(FilePath, FileName); }

        private ImageSource _icon;
        /// <summary>
        /// アイコン画像を取得、O定します。
        /// </summary>
        public ImageSource IconImage
        {
            get
            {
                // The load happens only while no image exists, and no stale flag is kept. Changing
                // FileName or FileAttribute after an icon has loaded therefore does not reload it.
                if(_icon == null)
                {
                    GetIconImage();
                }

                return _icon;
            }
            set
            {
                if(_icon != value)
                {
                    _icon = value;
                    NotifyPropertyChanged(() => IconImage);
                }
            }
        }

        public void GetIconImage()
        {
            // The callback assigns through the IconImage setter so bindings are notified.
            // Exceptions thrown inside the callback are swallowed.
            IconHolder.Instance.GetAsync(FileName, FileAttribute, (n) =>
            {
                try
                {
                    IconImage = n;
                }
                catch { }
            }, false, true);
        }
    }
}
