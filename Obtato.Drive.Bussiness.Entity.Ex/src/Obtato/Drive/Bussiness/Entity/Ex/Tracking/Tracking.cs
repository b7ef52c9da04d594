/*
 * Maps four database tables, FileInfo, LockInfo, LoginInfo and TargetInfo, to LINQ to SQL entity
 * classes that all derive from TrackingBase. Every mapped setter compares the new value with its
 * backing field and, only when they differ, calls SendPropertyChanging before the assignment and
 * SendPropertyChanged with the property name after it. FileInfoBase uses single-table inheritance:
 * the FileAttribute column picks one of five subclasses, and three EntitySet associations hang
 * related rows off FileId. Those sets are built by InitMember, which the constructor, Initialize
 * and Copy all call, and the FileId setter pushes a new id into them. Each subclass's Create makes
 * a fresh instance carrying only the column values.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Plain;
using Torrera.Business.Entity;

namespace Obtato.Drive.Bussiness.Entity.Ex.Tracking
{
	/// <summary>
	/// Abstract base for one row of dbo.FileInfo. When LINQ to SQL loads a row it reads the
	/// FileAttribute discriminator and builds the mapped subclass, for example a Folder code yields
	/// FolderFileInfo, and a code with no mapping falls back to RootFileInfo because that mapping
	/// is marked IsDefault. The XmlInclude and KnownType lists let the XML and data contract
	/// serializers handle those five subclasses where FileInfoBase is the declared type, so a new
	/// subclass belongs in all three lists.
	/// </summary>
	[Table(Name="dbo.FileInfo")]
	[DataContract, Serializable]
	[XmlInclude(typeof(RootFileInfo))]
	[XmlInclude(typeof(FolderFileInfo))]
	[XmlInclude(typeof(FileFileInfo))]
	[XmlInclude(typeof(HistoryFileInfo))]
	[XmlInclude(typeof(SystemFileInfo))]
	[InheritanceMapping(Code = (Int32)FileAttributeType.Root, Type = typeof(RootFileInfo), IsDefault = true)]
	[InheritanceMapping(Code = (Int32)FileAttributeType.Folder, Type = typeof(FolderFileInfo))]
	[InheritanceMapping(Code = (Int32)FileAttributeType.File, Type = typeof(FileFileInfo))]
	[InheritanceMapping(Code = (Int32)FileAttributeType.History, Type = typeof(HistoryFileInfo))]
	[InheritanceMapping(Code = (Int32)FileAttributeType.System, Type = typeof(SystemFileInfo))]
	[KnownType(typeof(FileFileInfo))]
	[KnownType(typeof(FolderFileInfo))]
	[KnownType(typeof(HistoryFileInfo))]
	[KnownType(typeof(RootFileInfo))]
	[KnownType(typeof(SystemFileInfo))]
	public abstract class FileInfoBase : TrackingBase
	{
		/// <summary>
		/// Backing fields for the mapped columns; because each Column attribute names its field
		/// through Storage, LINQ to SQL fills these fields directly when materializing rows,
		/// without going through the setters and their notifications.
		/// </summary>
		private long _FileId;
		private long _ParentId;
		private string _FileName;
		private FileAttributeType _FileAttribute;
		private long _FileSize;
		private int _FileVersion;
		private string _FullPath;
		private LockStateType _LockState;
		private ShareStateType _CommonStatus;
		private string _Comment;
		private long? _DeleteId;
		private DateTime? _FileDateTime;
		private string _FileUserId;
		private DateTime _CreateDateTime;
		private string _CreateUserId;
		private DateTime _UpdateDateTime;
		private string _UpdateUserId;

		/// <summary>
		/// The three association sets are excluded from runtime serialization, so an instance
		/// produced without running a constructor has null sets until InitMember is called; this is
		/// why the FileId setter checks for null before iterating.
		/// </summary>
		[NonSerialized]
		private EntitySet<FileInfoBase> _ChildInfo;

		[NonSerialized]
		private EntitySet<CommonInfo> _CommonInfo;

		[NonSerialized]
		private EntitySet<FileOperationPermissions> _FileOperationPermissions;

        /// <summary>
        /// 新規子クラスインスタンス作成用メソッド
        /// </summary>
		public abstract FileInfoBase Create();

		#region Constructors
		/// <summary>
		/// Builds the association sets at construction so the collection setters and the FileId
		/// propagation find live sets.
		/// </summary>
		public FileInfoBase()
		{
			this.InitMember();
		}
        /// <summary>
        /// データベースからデータの初期化
        /// </summary>
        protected override void Initialize()
        {
            // Overrides the TrackingBase hook with the same rebuilding the constructor does,
            // giving an instance prepared by that hook fresh, empty association sets.
            this.InitMember();
        }
        /// <summary>
        /// 参照メンバの初期化
        /// </summary>
		public void InitMember()
		{
			// Replaces all three sets with new, empty EntitySets whose attach and detach callbacks
			// are bound to this instance, so adding or removing a related entity raises
			// SendPropertyChanging on this parent. Calling it on an instance that already holds
			// related entities drops them from this object.
			this._ChildInfo = new EntitySet<FileInfoBase>(new Action<FileInfoBase>(this.attach_ChildInfo), new Action<FileInfoBase>(this.detach_ChildInfo));
			this._CommonInfo = new EntitySet<CommonInfo>(new Action<CommonInfo>(this.attach_CommonInfo), new Action<CommonInfo>(this.detach_CommonInfo));
			this._FileOperationPermissions = new EntitySet<FileOperationPermissions>(new Action<FileOperationPermissions>(this.attach_FileOperationPermissions), new Action<FileOperationPermissions>(this.detach_FileOperationPermissions));
		}
		#endregion

		[Column(Storage="_FileId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order = 1)]
		public long FileId
		{
			get
			{
				return this._FileId;
			}
			set
			{
				// An unchanged id raises no notifications and leaves related rows untouched.
				if ((this._FileId != value))
				{
					this.SendPropertyChanging();
					// The field is assigned before the loops so each child and related row reads
					// the new value.
					this._FileId = value;
					// While IsInitialize is set the id is only stored; otherwise the new id is
					// copied into every loaded child's ParentId and every CommonInfo and
					// FileOperationPermissions row's FileId. For example, changing FileId from 0
					// to 42 with two children sets both children's ParentId to 42, and each
					// child's own setter then raises its own notifications.
					if (!this.IsInitialize)
					{
						// The null checks cover sets that InitMember has not built yet.
						if (this.ChildInfo != null)
						{
							foreach (FileInfoBase fi in this._ChildInfo)
							{
								fi.ParentId = this._FileId;
							}
						}
						
						if (this.CommonInfo != null)
						{
							foreach (CommonInfo fi in this._CommonInfo)
							{
								fi.FileId = this._FileId;
							}
						}
						
						if (FileOperationPermissions != null)
						{
							foreach (FileOperationPermissions item in this.FileOperationPermissions)
							{
								item.FileId = this._FileId;
							}
						}
					}
					// PropertyChanged for FileId is raised only after all related rows carry the
					// new id.
					this.SendPropertyChanged("FileId");
				}
			}
		}
		
		/// <summary>
		/// Join column for the ChildInfo self-association: a row is a child of the row whose FileId
		/// equals this value.
		/// </summary>
		[Column(Storage="_ParentId", DbType="BigInt NOT NULL")]
        [DataMember(Order = 2)]
		public long ParentId
		{
			get
			{
				return this._ParentId;
			}
			set
			{
				if ((this._ParentId != value))
				{
					this.SendPropertyChanging();
					this._ParentId = value;
					this.SendPropertyChanged("ParentId");
				}
			}
		}
		
		[Column(Storage="_FileName", DbType="NVarChar(256) NOT NULL", CanBeNull=false)]
        [DataMember(Order = 3)]
		public string FileName
		{
			get
			{
				return this._FileName;
			}
			set
			{
				// String inequality here is ordinal value comparison, so assigning an equal string
				// raises nothing; there is no length or null check, so the 256-character, non-null
				// limit is left to the column.
				if ((this._FileName != value))
				{
					this.SendPropertyChanging();
					this._FileName = value;
					this.SendPropertyChanged("FileName");
				}
			}
		}
		
		/// <summary>
		/// The discriminator column: its stored value decides which subclass LINQ to SQL creates
		/// for the row. Assigning a different value changes what gets saved but never the runtime
		/// type of this object. Being TinyInt, the stored codes need to stay within 0 to 255.
		/// </summary>
		[Column(Storage="_FileAttribute", DbType="TinyInt NOT NULL", IsDiscriminator=true)]
        [DataMember(Order = 5)]
		public FileAttributeType FileAttribute
		{
			get
			{
				return this._FileAttribute;
			}
			set
			{
				if ((this._FileAttribute != value))
				{
					this.SendPropertyChanging();
					this._FileAttribute = value;
					this.SendPropertyChanged("FileAttribute");
				}
			}
		}
		
		[Column(Storage="_FileSize", DbType="BigInt NOT NULL")]
        [DataMember(Order = 6)]
		public long FileSize
		{
			get
			{
				return this._FileSize;
			}
			set
			{
				if ((this._FileSize != value))
				{
					this.SendPropertyChanging();
					this._FileSize = value;
					this.SendPropertyChanged("FileSize");
				}
			}
		}
		
		[Column(Storage="_FileVersion", DbType="Int NOT NULL")]
        [DataMember(Order = 7)]
		public int FileVersion
		{
			get
			{
				return this._FileVersion;
			}
			set
			{
				if ((this._FileVersion != value))
				{
					this.SendPropertyChanging();
					this._FileVersion = value;
					this.SendPropertyChanged("FileVersion");
				}
			}
		}
		
		/// <summary>
		/// Nullable NVarChar(512), unlike FileName, which is NOT NULL.
		/// </summary>
		[Column(Storage="_FullPath", DbType="NVarChar(512)")]
        [DataMember(Order = 8)]
		public string FullPath
		{
			get
			{
				return this._FullPath;
			}
			set
			{
				if ((this._FullPath != value))
				{
					this.SendPropertyChanging();
					this._FullPath = value;
					this.SendPropertyChanged("FullPath");
				}
			}
		}
		
		/// <summary>
		/// LockStateType is stored in a TinyInt column, so its values need to stay within 0 to 255.
		/// </summary>
		[Column(Storage="_LockState", DbType="TinyInt NOT NULL")]
        [DataMember(Order = 9)]
		public LockStateType LockState
		{
			get
			{
				return this._LockState;
			}
			set
			{
				if ((this._LockState != value))
				{
					this.SendPropertyChanging();
					this._LockState = value;
					this.SendPropertyChanged("LockState");
				}
			}
		}
		
		/// <summary>
		/// WhenChanged means LINQ to SQL puts this column's original value into the
		/// optimistic-concurrency check of an UPDATE only when this property was modified; the
		/// other columns keep the default check on every update.
		/// </summary>
		[Column(Storage="_CommonStatus", DbType="TinyInt NOT NULL", UpdateCheck=UpdateCheck.WhenChanged)]
        [DataMember(Order = 10)]
		public ShareStateType CommonStatus
		{
			get
			{
				return this._CommonStatus;
			}
			set
			{
				if ((this._CommonStatus != value))
				{
					this.SendPropertyChanging();
					this._CommonStatus = value;
					this.SendPropertyChanged("CommonStatus");
				}
			}
		}
		
		[Column(Storage="_Comment", DbType="NVarChar(256)")]
        [DataMember(Order = 11)]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this.SendPropertyChanging();
					this._Comment = value;
					this.SendPropertyChanged("Comment");
				}
			}
		}
		
		[Column(Storage="_DeleteId", DbType="BigInt")]
        [DataMember(Order = 12)]
		public long? DeleteId
		{
			get
			{
				return this._DeleteId;
			}
			set
			{
				// Nullable inequality treats two nulls as equal and null against a value as
				// different, so clearing DeleteId from 7 to null raises both notifications, while
				// null to null raises none.
				if ((this._DeleteId != value))
				{
					this.SendPropertyChanging();
					this._DeleteId = value;
					this.SendPropertyChanged("DeleteId");
				}
			}
		}
		
		[Column(Storage="_FileDateTime", DbType="DateTime2")]
        [DataMember(Order = 13)]
		public DateTime? FileDateTime
		{
			get
			{
				return this._FileDateTime;
			}
			set
			{
				if ((this._FileDateTime != value))
				{
					this.SendPropertyChanging();
					this._FileDateTime = value;
					this.SendPropertyChanged("FileDateTime");
				}
			}
		}
		
		[Column(Storage="_FileUserId", DbType="VarChar(256)")]
        [DataMember(Order = 14)]
		public string FileUserId
		{
			get
			{
				return this._FileUserId;
			}
			set
			{
				if ((this._FileUserId != value))
				{
					this.SendPropertyChanging();
					this._FileUserId = value;
					this.SendPropertyChanged("FileUserId");
				}
			}
		}
		
		/// <summary>
		/// Audit columns: nothing in this class fills them, and DateTime2 holds the full DateTime
		/// range, so a DateTime.MinValue left at its default is still storable.
		/// </summary>
		[Column(Storage="_CreateDateTime", DbType="DateTime2 NOT NULL")]
        [DataMember(Order = 15)]
		public DateTime CreateDateTime
		{
			get
			{
				return this._CreateDateTime;
			}
			set
			{
				if ((this._CreateDateTime != value))
				{
					this.SendPropertyChanging();
					this._CreateDateTime = value;
					this.SendPropertyChanged("CreateDateTime");
				}
			}
		}
		
		[Column(Storage="_CreateUserId", DbType="VarChar(256) NOT NULL", CanBeNull=false)]
        [DataMember(Order = 16)]
		public string CreateUserId
		{
			get
			{
				return this._CreateUserId;
			}
			set
			{
				if ((this._CreateUserId != value))
				{
					this.SendPropertyChanging();
					this._CreateUserId = value;
					this.SendPropertyChanged("CreateUserId");
				}
			}
		}
		
		[Column(Storage="_UpdateDateTime", DbType="DateTime2 NOT NULL")]
        [DataMember(Order = 17)]
		public DateTime UpdateDateTime
		{
			get
			{
				return this._UpdateDateTime;
			}
			set
			{
				if ((this._UpdateDateTime != value))
				{
					this.SendPropertyChanging();
					this._UpdateDateTime = value;
					this.SendPropertyChanged("UpdateDateTime");
				}
			}
		}
		
		[Column(Storage="_UpdateUserId", DbType="VarChar(256) NOT NULL", CanBeNull=false)]
        [DataMember(Order = 18)]
		public string UpdateUserId
		{
			get
			{
				return this._UpdateUserId;
			}
			set
			{
				if ((this._UpdateUserId != value))
				{
					this.SendPropertyChanging();
					this._UpdateUserId = value;
					this.SendPropertyChanged("UpdateUserId");
				}
			}
		}
		
		/// <summary>
		/// Self-association on the same table: children are the rows whose ParentId equals this
		/// row's FileId, so the hierarchy lives in one table joined to itself.
		/// </summary>
		[Association(Name="FileInfo_FileInfo", Storage="_ChildInfo", ThisKey="FileId", OtherKey="ParentId")]
        [DataMember(Order = 19)]
		public EntitySet<FileInfoBase> ChildInfo
		{
			get
			{
				return this._ChildInfo;
			}
			set
			{
				// Assign refills the existing set rather than replacing it, so the attach and
				// detach callbacks wired in InitMember stay in place; the same holds for the two
				// collection setters below.
				this._ChildInfo.Assign(value);
			}
		}
		
		/// <summary>
		/// Related CommonInfo rows share this row's FileId, which the FileId setter keeps in step.
		/// </summary>
		[Association(Name="FileInfo_CommonInfo", Storage="_CommonInfo", ThisKey="FileId", OtherKey="FileId")]
        [DataMember(Order = 20)]
		public EntitySet<CommonInfo> CommonInfo
		{
			get
			{
				return this._CommonInfo;
			}
			set
			{
				this._CommonInfo.Assign(value);
			}
		}

		/// <summary>
		/// Related permission rows are keyed the same way as CommonInfo and are likewise updated by
		/// the FileId setter.
		/// </summary>
		[Association(Name = "FileInfo_FileOperationPermissions", Storage = "_FileOperationPermissions", ThisKey = "FileId", OtherKey = "FileId")]
        [DataMember(Order = 21)]
		public EntitySet<FileOperationPermissions> FileOperationPermissions
		{
			get
			{
				return this._FileOperationPermissions;
			}
			set
			{
				this._FileOperationPermissions.Assign(value);
			}
		}

		#region Events
		/// <summary>
		/// Each attach and detach callback only raises SendPropertyChanging on this parent; it does
		/// not set the child's ParentId or FileId, which follow this row only when FileId is later
		/// assigned a different value.
		/// </summary>
		private void attach_ChildInfo(FileInfoBase entity)
		{
			this.SendPropertyChanging();
		}
		
		private void detach_ChildInfo(FileInfoBase entity)
		{
			this.SendPropertyChanging();
		}
		
		private void attach_CommonInfo(CommonInfo entity)
		{
			this.SendPropertyChanging();
		}
		
		private void detach_CommonInfo(CommonInfo entity)
		{
			this.SendPropertyChanging();
		}

		private void attach_FileOperationPermissions(FileOperationPermissions entity)
		{
			this.SendPropertyChanging();
		}

		private void detach_FileOperationPermissions(FileOperationPermissions entity)
		{
			this.SendPropertyChanging();
		}
		#endregion

		/// <summary>
		/// ファイルの排他制御に必要なGUID
		/// </summary>
        [DataMember(Order = 101)]
		public Guid FileLockId { get; set; }

		/// <summary>
		/// ファイルのデータ
		/// </summary>
        [DataMember(Order = 102)]
		public Byte[] FileData { get; set; }

		/// <summary>
		/// 同期時に処理するアクション
		/// </summary>
        [DataMember(Order = 103)]
	    public ExecModeType ExecMode { get; set; }

		/// <summary>
		/// ロックしたユーザさん
		/// </summary>
        [DataMember(Order = 104)]
		public String LockUser { get; set; }

		/// <summary>
		/// ロックした時間
		/// </summary>
        [DataMember(Order = 105)]
		public DateTime LockTime { get; set; }

		#region Methodss

		/// <summary>
		/// 初期化なしにシリアライズ対象から外したくない
		/// </summary>
		public FileInfoBase Copy()
		{
			// Whatever Clone puts into the three set fields is replaced right after by InitMember,
			// so the copy gets its own empty sets whose callbacks notify the copy rather than the
			// source; the other members are whatever Clone produced.
			var result = (FileInfoBase)Clone();
			result.InitMember();

			return result;
		}
		#endregion
	}
	
	/// <summary>
	/// One row of dbo.LockInfo. FileId alone is the primary key, so the table holds at most one row
	/// per FileId value, with LockId as the Guid stored beside it; the setters follow the same
	/// compare-then-notify pattern as FileInfoBase.
	/// </summary>
	[Table(Name="dbo.LockInfo")]
	[DataContract, Serializable]
	public class LockInfo : TrackingBase
	{
		private long _FileId;
		
		private Guid _LockId;
		
		private DateTime _CreateDateTime;
		
		private string _CreateUserId;
		
		private DateTime _UpdateDateTime;
		
		private string _UpdateUserId;

		public LockInfo()
		{
		}

		[Column(Storage="_FileId", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
        [DataMember(Order = 1)]
		public long FileId
		{
			get
			{
				return this._FileId;
			}
			set
			{
				if ((this._FileId != value))
				{
					this.SendPropertyChanging();
					this._FileId = value;
					this.SendPropertyChanged("FileId");
				}
			}
		}
		
		/// <summary>
		/// LockId is not part of the key, so replacing it updates the existing row in place.
		/// </summary>
		[Column(Storage="_LockId", DbType="UniqueIdentifier NOT NULL")]
        [DataMember(Order = 2)]
		public Guid LockId
		{
			get
			{
				return this._LockId;
			}
			set
			{
				if ((this._LockId != value))
				{
					this.SendPropertyChanging();
					this._LockId = value;
					this.SendPropertyChanged("LockId");
				}
			}
		}
		
		[Column(Storage="_CreateDateTime", DbType="DateTime2 NOT NULL")]
        [DataMember(Order = 3)]
		public DateTime CreateDateTime
		{
			get
			{
				return this._CreateDateTime;
			}
			set
			{
				if ((this._CreateDateTime != value))
				{
					this.SendPropertyChanging();
					this._CreateDateTime = value;
					this.SendPropertyChanged("CreateDateTime");
				}
			}
		}
		
		[Column(Storage="_CreateUserId", DbType="VarChar(256) NOT NULL", CanBeNull=false)]
        [DataMember(Order = 4)]
		public string CreateUserId
		{
			get
			{
				return this._CreateUserId;
			}
			set
			{
				if ((this._CreateUserId != value))
				{
					this.SendPropertyChanging();
					this._CreateUserId = value;
					this.SendPropertyChanged("CreateUserId");
				}
			}
		}
		
		[Column(Storage="_UpdateDateTime", DbType="DateTime2 NOT NULL")]
        [DataMember(Order = 5)]
		public DateTime UpdateDateTime
		{
			get
			{
				return this._UpdateDateTime;
			}
			set
			{
				if ((this._UpdateDateTime != value))
				{
					this.SendPropertyChanging();
					this._UpdateDateTime = value;
					this.SendPropertyChanged("UpdateDateTime");
				}
			}
		}
		
		[Column(Storage="_UpdateUserId", DbType="VarChar(256) NOT NULL", CanBeNull=false)]
        [DataMember(Order = 6)]
        public string UpdateUserId
		{
			get
			{
				return this._UpdateUserId;
			}
			set
			{
				if ((this._UpdateUserId != value))
				{
					this.SendPropertyChanging();
					this._UpdateUserId = value;
					this.SendPropertyChanged("UpdateUserId");
				}
			}
		}
	}
	
	/// <summary>
	/// One row of dbo.LoginInfo, keyed by the AuthenticationId Guid. Unlike the other entities here
	/// it carries no DataContract, Serializable or DataMember attributes.
	/// </summary>
	[Table(Name="dbo.LoginInfo")]
	public class LoginInfo : TrackingBase
	{
		private Guid _AuthenticationId;
		
		private string _AuthUserId;
		
		private string _IPAddress;
		
		private string _Passphrase;
		
		private DateTime _CreateDateTime;
		
		private string _CreateUserId;
		
		private DateTime _UpdateDateTime;
		
		private string _UpdateUserId;
		
		public LoginInfo()
		{
		}
		
		/// <summary>
		/// The key is supplied by the caller; unlike FileInfoBase.FileId it is not
		/// database-generated.
		/// </summary>
		[Column(Storage="_AuthenticationId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public Guid AuthenticationId
		{
			get
			{
				return this._AuthenticationId;
			}
			set
			{
				if ((this._AuthenticationId != value))
				{
					this.SendPropertyChanging();
					this._AuthenticationId = value;
					this.SendPropertyChanged("AuthenticationId");
				}
			}
		}
		
		[Column(Storage="_AuthUserId", DbType="VarChar(256) NOT NULL", CanBeNull=false)]
		public string AuthUserId
		{
			get
			{
				return this._AuthUserId;
			}
			set
			{
				if ((this._AuthUserId != value))
				{
					this.SendPropertyChanging();
					this._AuthUserId = value;
					this.SendPropertyChanged("AuthUserId");
				}
			}
		}
		
		[Column(Storage="_IPAddress", DbType="VarChar(15) NOT NULL", CanBeNull=false)]
		public string IPAddress
		{
			get
			{
				return this._IPAddress;
			}
			set
			{
				if ((this._IPAddress != value))
				{
					this.SendPropertyChanging();
					this._IPAddress = value;
					this.SendPropertyChanged("IPAddress");
				}
			}
		}
		
		[Column(Storage="_Passphrase", DbType="VarChar(256) NOT NULL", CanBeNull=false)]
		public string Passphrase
		{
			get
			{
				return this._Passphrase;
			}
			set
			{
				if ((this._Passphrase != value))
				{
					this.SendPropertyChanging();
					this._Passphrase = value;
					this.SendPropertyChanged("Passphrase");
				}
			}
		}
		
		[Column(Storage="_CreateDateTime", DbType="DateTime2 NOT NULL")]
		public DateTime CreateDateTime
		{
			get
			{
				return this._CreateDateTime;
			}
			set
			{
				if ((this._CreateDateTime != value))
				{
					this.SendPropertyChanging();
					this._CreateDateTime = value;
					this.SendPropertyChanged("CreateDateTime");
				}
			}
		}
		
		[Column(Storage="_CreateUserId", DbType="VarChar(256) NOT NULL", CanBeNull=false)]
		public string CreateUserId
		{
			get
			{
				return this._CreateUserId;
			}
			set
			{
				if ((this._CreateUserId != value))
				{
					this.SendPropertyChanging();
					this._CreateUserId = value;
					this.SendPropertyChanged("CreateUserId");
				}
			}
		}
		
		[Column(Storage="_UpdateDateTime", DbType="DateTime2 NOT NULL")]
		public DateTime UpdateDateTime
		{
			get
			{
				return this._UpdateDateTime;
			}
			set
			{
				if ((this._UpdateDateTime != value))
				{
					this.SendPropertyChanging();
					this._UpdateDateTime = value;
					this.SendPropertyChanged("UpdateDateTime");
				}
			}
		}
		
		[Column(Storage="_UpdateUserId", DbType="VarChar(256) NOT NULL", CanBeNull=false)]
		public string UpdateUserId
		{
			get
			{
				return this._UpdateUserId;
			}
			set
			{
				if ((this._UpdateUserId != value))
				{
					this.SendPropertyChanging();
					this._UpdateUserId = value;
					this.SendPropertyChanged("UpdateUserId");
				}
			}
		}
	}
	
	/// <summary>
	/// Subclass for the Root discriminator code and the default for unmapped codes. RootStatus has
	/// no Column attribute, so it is never read from or written to dbo.FileInfo and is carried only
	/// when the object is serialized.
	/// </summary>
	[DataContract, Serializable]
	public class RootFileInfo : FileInfoBase
	{
        /// <summary>
        /// RootBaseNameとID以外の情報を保持します
        /// </summary>
		[DataMember(Order = 204)]
	    public RootStatusInfo RootStatus { get; set; }

        /// <summary>
        /// 子クラスインスタンス作成用のメソッドを独自に定義しても良い
        /// </summary>
	    public override FileInfoBase Create()
	    {
            // Copies all 17 mapped column values into a new RootFileInfo; RootStatus, FileLockId,
            // FileData, ExecMode, LockUser, LockTime and the association sets are not copied, so
            // the new instance starts with the empty sets its constructor built. FileId is set
            // while those sets are still empty, so its propagation loops touch nothing.
            var result = new RootFileInfo();
	        result.FileId = this.FileId;
            result.ParentId = this.ParentId;
            result.FileName = this.FileName;
            result.FileAttribute = this.FileAttribute;
            result.FileSize = this.FileSize;
            result.FileVersion = this.FileVersion;
            result.FullPath = this.FullPath;
            result.LockState = this.LockState;
            result.CommonStatus = this.CommonStatus;
            result.Comment = this.Comment;
            result.DeleteId = this.DeleteId;
            result.FileDateTime = this.FileDateTime;
            result.FileUserId = this.FileUserId;
            result.CreateDateTime = this.CreateDateTime;
            result.CreateUserId = this.CreateUserId;
            result.UpdateDateTime = this.UpdateDateTime;
            result.UpdateUserId = this.UpdateUserId;

            return result;
	    }

        /// <summary>
        /// Chaining to the base constructor runs InitMember before Create fills in the copy.
        /// </summary>
        public RootFileInfo() : base() { }
    }
    /// <summary>
    /// Subclass for the Folder discriminator code, with no members beyond those of FileInfoBase.
    /// </summary>
    [DataContract, Serializable]
    public class FolderFileInfo : FileInfoBase
    {
        /// <summary>
        /// Same column-only copy as RootFileInfo.Create, producing a FolderFileInfo; non-column
        /// members and related rows are left at their defaults.
        /// </summary>
        public override FileInfoBase Create()
        {
            var result = new FolderFileInfo();
            result.FileId = this.FileId;
            result.ParentId = this.ParentId;
            result.FileName = this.FileName;
            result.FileAttribute = this.FileAttribute;
            result.FileSize = this.FileSize;
            result.FileVersion = this.FileVersion;
            result.FullPath = this.FullPath;
            result.LockState = this.LockState;
            result.CommonStatus = this.CommonStatus;
            result.Comment = this.Comment;
            result.DeleteId = this.DeleteId;
            result.FileDateTime = this.FileDateTime;
            result.FileUserId = this.FileUserId;
            result.CreateDateTime = this.CreateDateTime;
            result.CreateUserId = this.CreateUserId;
            result.UpdateDateTime = this.UpdateDateTime;
            result.UpdateUserId = this.UpdateUserId;

            return result;
        }

        public FolderFileInfo() : base() { }
    }
    /// <summary>
    /// Subclass for the File discriminator code.
    /// </summary>
    [DataContract, Serializable]
    public class FileFileInfo : FileInfoBase
    {
        /// <summary>
        /// Column-only copy producing a FileFileInfo; its FileData bytes, lock details and related
        /// rows are not carried over.
        /// </summary>
        public override FileInfoBase Create()
        {
            var result = new FileFileInfo();
            result.FileId = this.FileId;
            result.ParentId = this.ParentId;
            result.FileName = this.FileName;
            result.FileAttribute = this.FileAttribute;
            result.FileSize = this.FileSize;
            result.FileVersion = this.FileVersion;
            result.FullPath = this.FullPath;
            result.LockState = this.LockState;
            result.CommonStatus = this.CommonStatus;
            result.Comment = this.Comment;
            result.DeleteId = this.DeleteId;
            result.FileDateTime = this.FileDateTime;
            result.FileUserId = this.FileUserId;
            result.CreateDateTime = this.CreateDateTime;
            result.CreateUserId = this.CreateUserId;
            result.UpdateDateTime = this.UpdateDateTime;
            result.UpdateUserId = this.UpdateUserId;

            return result;
        }

        public FileFileInfo() : base() { }
    }
    /// <summary>
    /// Subclass for the System discriminator code.
    /// </summary>
    [DataContract, Serializable]
    public class SystemFileInfo : FileInfoBase
    {
        /// <summary>
        /// Column-only copy producing a SystemFileInfo, in the same order as the other Create
        /// overrides, with FileId first while the new sets are empty.
        /// </summary>
        public override FileInfoBase Create()
        {
            var result = new SystemFileInfo();
            result.FileId = this.FileId;
            result.ParentId = this.ParentId;
            result.FileName = this.FileName;
            result.FileAttribute = this.FileAttribute;
            result.FileSize = this.FileSize;
            result.FileVersion = this.FileVersion;
            result.FullPath = this.FullPath;
            result.LockState = this.LockState;
            result.CommonStatus = this.CommonStatus;
            result.Comment = this.Comment;
            result.DeleteId = this.DeleteId;
            result.FileDateTime = this.FileDateTime;
            result.FileUserId = this.FileUserId;
            result.CreateDateTime = this.CreateDateTime;
            result.CreateUserId = this.CreateUserId;
            result.UpdateDateTime = this.UpdateDateTime;
            result.UpdateUserId = this.UpdateUserId;

            return result;
        }

        public SystemFileInfo() : base() { }
    }
    /// <summary>
    /// Subclass for the History discriminator code.
    /// </summary>
    [DataContract, Serializable]
    public class HistoryFileInfo : FileInfoBase
    {
        /// <summary>
        /// Column-only copy producing a HistoryFileInfo; FileVersion and DeleteId are copied with
        /// the other columns, while related rows are not.
        /// </summary>
        public override FileInfoBase Create()
        {
            var result = new HistoryFileInfo();
            result.FileId = this.FileId;
            result.ParentId = this.ParentId;
            result.FileName = this.FileName;
            result.FileAttribute = this.FileAttribute;
            result.FileSize = this.FileSize;
            result.FileVersion = this.FileVersion;
            result.FullPath = this.FullPath;
            result.LockState = this.LockState;
            result.CommonStatus = this.CommonStatus;
            result.Comment = this.Comment;
            result.DeleteId = this.DeleteId;
            result.FileDateTime = this.FileDateTime;
            result.FileUserId = this.FileUserId;
            result.CreateDateTime = this.CreateDateTime;
            result.CreateUserId = this.CreateUserId;
            result.UpdateDateTime = this.UpdateDateTime;
            result.UpdateUserId = this.UpdateUserId;

            return result;
        }

        public HistoryFileInfo() : base() { }
    }

	/// <summary>
	/// One row of dbo.TargetInfo, keyed by CustomerNo with the same create and update audit columns
	/// as the other tables.
	/// </summary>
	[Table(Name="dbo.TargetInfo")]
	[DataContract, Serializable]
	public class TargetInfo : TrackingBase
	{
		private string _CustomerNo;
		
		private DateTime _CreateDateTime;
		
		private string _CreateUserId;
		
		private DateTime _UpdateDateTime;
		
		private string _UpdateUserId;
		
		public TargetInfo()
		{
		}
		
		/// <summary>
		/// VarChar(9) NOT NULL primary key; the setter itself enforces neither the nine-character
		/// limit nor non-null, so those limits are left to the database.
		/// </summary>
		[Column(Storage="_CustomerNo", DbType="VarChar(9) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		[DataMember(Order = 1)]
		public string CustomerNo
		{
			get
			{
				return this._CustomerNo;
			}
			set
			{
				if ((this._CustomerNo != value))
				{
					this.SendPropertyChanging();
					this._CustomerNo = value;
					this.SendPropertyChanged("CustomerNo");
				}
			}
		}
		
		[Column(Storage="_CreateDateTime", DbType="DateTime2 NOT NULL")]
		[DataMember(Order = 2)]
		public DateTime CreateDateTime
		{
			get
			{
				return this._CreateDateTime;
			}
			set
			{
				if ((this._CreateDateTime != value))
				{
					this.SendPropertyChanging();
					this._CreateDateTime = value;
					this.SendPropertyChanged("CreateDateTime");
				}
			}
		}
		
		[Column(Storage="_CreateUserId", DbType="VarChar(256) NOT NULL", CanBeNull=false)]
		[DataMember(Order = 3)]
		public string CreateUserId
		{
			get
			{
				return this._CreateUserId;
			}
			set
			{
				if ((this._CreateUserId != value))
				{
					this.SendPropertyChanging();
					this._CreateUserId = value;
					this.SendPropertyChanged("CreateUserId");
				}
			}
		}
		
		[Column(Storage="_UpdateDateTime", DbType="DateTime2 NOT NULL")]
		[DataMember(Order = 4)]
		public DateTime UpdateDateTime
		{
			get
			{
				return this._UpdateDateTime;
			}
			set
			{
				if ((this._UpdateDateTime != value))
				{
					this.SendPropertyChanging();
					this._UpdateDateTime = value;
					this.SendPropertyChanged("UpdateDateTime");
				}
			}
		}
		
		[Column(Storage="_UpdateUserId", DbType="VarChar(256) NOT NULL", CanBeNull=false)]
		[DataMember(Order = 5)]
		public string UpdateUserId
		{
			get
			{
				return this._UpdateUserId;
			}
			set
			{
				if ((this._UpdateUserId != value))
				{
					this.SendPropertyChanging();
					this._UpdateUserId = value;
					this.SendPropertyChanged("UpdateUserId");
				}
			}
		}
	}
}
#pragma warning restore 1591
