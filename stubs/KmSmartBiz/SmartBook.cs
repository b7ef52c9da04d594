// Stand-in for the book that KmSmartBiz.dll (the accounting program's native engine behind part 054)
// opens: the office's settings, fiscal periods, input-lock date, accounts with their sub-accounts,
// departments, the tax settings the engine is asked for, the journal entries saved, the feedback and
// journal rules recorded, and their send counters. It is kept in the data file KmSmartBiz.xml in the
// folder that the environment variable OBTATO_KAIKEI_DATA_FOLDER names (a sample lies beside this
// file), read when the engine is initialised and written on every change. It holds no accounting rule.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Obtato.Kaikei.SmartRelation.Biz;

namespace Obtato.Kaikei.SmartRelation.Interop
{
	/// <summary>会計年度</summary>
	public class SmartBookNendo
	{
		public DateTime BOP;
		public DateTime EOP;
		public DateTime HyojiNendo;
		public bool Current;
	}

	/// <summary>GetParentKamokuId が返す、種別ごとの親科目</summary>
	public class SmartBookParentKamoku
	{
		public int Type;
		public int KanjoId;
	}

	/// <summary>From の日から使う税率</summary>
	public class SmartBookZeiRate
	{
		public DateTime From;
		public RateKBN Rate;
	}

	/// <summary>保存した仕訳1件（伝票）</summary>
	public class SmartBookShiwake
	{
		public bool Admitted;
		public List<SmartShiwakeRecord> Row = new List<SmartShiwakeRecord>();
	}

	public class SmartBook
	{
		public const string FolderVariable = "OBTATO_KAIKEI_DATA_FOLDER";
		public const string FileName = "KmSmartBiz.xml";

		public string JigyoshoName;
		public Guid KaishaGUID;
		public bool IsHojin;
		public bool IsIppan;
		public bool IsFudosan;
		public bool IsNogyo;
		public bool IsKazei;
		public bool IsKani;
		public int KaniKazeiJigyoKBN;
		public int KaikeiGrade;
		public int RoundMethod;
		public ZeiKeisanKBN ZeiKeisanKBN;
		public bool UseShiwakeShonin;
		public bool ExtFusenSettei;
		public bool ExtFusenSuiron;
		public List<SmartBookNendo> Nendo = new List<SmartBookNendo>();
		public DateTime AffectableDealingDate;
		public DateTime? ShiwakeRestrictDate;
		public DateTime LastTorikomiDate;
		public int KaribaraiId;
		public int KarikukeId;
		public List<SmartBookParentKamoku> ParentKamoku = new List<SmartBookParentKamoku>();
		public List<SmartKanjoRecord> Kanjo = new List<SmartKanjoRecord>();
		public List<SmartHojoRecord> Hojo = new List<SmartHojoRecord>();
		public List<SmartBumonRecord> Bumon = new List<SmartBumonRecord>();
		public List<ZeiKBN> ValidZeiKBN = new List<ZeiKBN>();
		public List<SmartBookZeiRate> ZeiRate = new List<SmartBookZeiRate>();
		public List<SmartBookShiwake> Shiwake = new List<SmartBookShiwake>();
		public List<FeedbackRecord> Feedback = new List<FeedbackRecord>();
		public List<ShiwakeRuleRecord> ShiwakeRule = new List<ShiwakeRuleRecord>();
		public int FeedbackCounter;
		public int ShiwakeRuleCounter;

		/// <summary>The data file, in the folder the setting names.</summary>
		public static string FilePath
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable(FolderVariable);
				if (string.IsNullOrEmpty(folder))
				{
					throw new InvalidOperationException("The data folder is not set: " + FolderVariable);
				}
				return Path.Combine(folder, FileName);
			}
		}

		public static SmartBook Load()
		{
			using (var stream = File.OpenRead(FilePath))
			{
				return (SmartBook)Serializer.Deserialize(stream);
			}
		}

		public void Save()
		{
			using (var stream = File.Create(FilePath))
			{
				Serializer.Serialize(stream, this);
			}
		}

		// The account's sub-accounts are kept in Hojo, not inside the record.
		private static readonly XmlSerializer Serializer = CreateSerializer();

		private static XmlSerializer CreateSerializer()
		{
			var overrides = new XmlAttributeOverrides();
			overrides.Add(typeof(SmartKanjoRecord), "hojoCollection", new XmlAttributes { XmlIgnore = true });
			return new XmlSerializer(typeof(SmartBook), overrides);
		}
	}
}
