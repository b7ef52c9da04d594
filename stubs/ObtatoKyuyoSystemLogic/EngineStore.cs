// Stand-in for the data store of the payroll engine ObtatoKyuyoSystemLogic (native, held by no part).
// The engine's tables are kept as the data contracts of part 061, each record under its kind (its
// contract type) and a key (an employee id, or "" for a record the company has once), in memory and
// in one data file, ObtatoKyuyoSystemLogic.xml, in the folder that the environment variable
// OBTATO_KYUYO_DATA_FOLDER names. The file is read on first use after a start or a reset and written
// on every change, so a run can begin from a file made by hand. The year-end rules are in YearEndRules.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using Obtato.Kyuyo.DataContract;

internal static class EngineStore
{
	public const string FolderVariable = "OBTATO_KYUYO_DATA_FOLDER";
	public const string FileName = "ObtatoKyuyoSystemLogic.xml";

	[DataContract(Name = "Record", Namespace = "")]
	public class Record
	{
		[DataMember(Order = 0)]
		public string Key;
		[DataMember(Order = 1)]
		public object Value;
	}

	// The kinds of record the store holds.
	private static readonly Type[] Kinds =
	{
		typeof(PortalEmployeeContainerData), typeof(CommonMasterContainerData), typeof(LabelFilterContainerData),
		typeof(LabelColorContainerData), typeof(ShinkokushoCommonMasterContainerData), typeof(ShinkokushoEmployeeInfoContainerData),
		typeof(従業員マイナンバー情報Type), typeof(MynumberSalaryPayerContainerData), typeof(MynumberLogEntry),
		typeof(FuyoKojoShinkokushoContainerData), typeof(HokenryoKojoShinkokushoContainerData), typeof(KihaishoKojoShinkokushoContainerData),
		typeof(JutakuLoanShinkokushoContainerData), typeof(ZenshokuInfoContainerData), typeof(GensenChoshuhyoInfoData),
		typeof(PaymentSummaryData), typeof(NenchoSummaryData), typeof(ロック情報Type), typeof(AdjustTaxInfoContainerData),
		typeof(従業員賃金台帳), typeof(勤怠情報), typeof(MeisaiKomokuContainerData), typeof(WithholdingDataContainerData),
		typeof(HouteiChoshoGokeiHyoContainerData), typeof(HouteiChoshoGokeiHyoUchiwakeContainerData),
		typeof(KyuyoShiharaiSokatsuhyoContainer), typeof(PCDeskRenkeiData), typeof(OtherSalaryPayerData),
		typeof(PCDeskExportRecordData), typeof(TaxExemptionCarfareData), typeof(UserInformationData),
		typeof(double), typeof(byte[]),
	};

	private static readonly object Gate = new object();
	private static List<Record> records;

	/// <summary>The folder of the data file, as the setting names it.</summary>
	public static string Folder
	{
		get
		{
			string folder = Environment.GetEnvironmentVariable(FolderVariable);
			if (string.IsNullOrEmpty(folder))
			{
				throw new InvalidOperationException("The data folder is not set: " + FolderVariable);
			}
			return folder;
		}
	}

	private static DataContractSerializer Serializer
	{
		get { return new DataContractSerializer(typeof(List<Record>), Kinds); }
	}

	private static List<Record> Records
	{
		get
		{
			if (records == null)
			{
				string path = Path.Combine(Folder, FileName);
				if (!File.Exists(path))
				{
					records = new List<Record>();
				}
				else
				{
					using (var stream = File.OpenRead(path))
					{
						records = (List<Record>)Serializer.ReadObject(stream);
					}
				}
			}
			return records;
		}
	}

	private static void Write()
	{
		Directory.CreateDirectory(Folder);
		var settings = new XmlWriterSettings { Indent = true };
		using (var writer = XmlWriter.Create(Path.Combine(Folder, FileName), settings))
		{
			Serializer.WriteObject(writer, Records);
		}
	}

	/// <summary>Forgets what is held in memory; the next call reads the data file again.</summary>
	public static void Reset()
	{
		lock (Gate)
		{
			records = null;
		}
	}

	/// <summary>The record of kind T under the key, or null.</summary>
	public static T Find<T>(object key)
	{
		lock (Gate)
		{
			Record found = Records.FirstOrDefault(r => r.Value is T && r.Key == key.ToString());
			return found == null ? default(T) : (T)found.Value;
		}
	}

	/// <summary>Every record of kind T, in the order they were stored.</summary>
	public static List<T> FindAll<T>()
	{
		lock (Gate)
		{
			return Records.Where(r => r.Value is T).Select(r => (T)r.Value).ToList();
		}
	}

	/// <summary>Stores the record of kind T under the key, replacing the one held there.</summary>
	public static void Save<T>(object key, T value)
	{
		lock (Gate)
		{
			Record found = Records.FirstOrDefault(r => r.Value is T && r.Key == key.ToString());
			if (found == null)
			{
				Records.Add(new Record { Key = key.ToString(), Value = value });
			}
			else
			{
				found.Value = value;
			}
			Write();
		}
	}

	/// <summary>Removes the record of kind T under the key; false when none is held.</summary>
	public static bool Remove<T>(object key)
	{
		lock (Gate)
		{
			int removed = Records.RemoveAll(r => r.Value is T && r.Key == key.ToString());
			if (removed > 0)
			{
				Write();
			}
			return removed > 0;
		}
	}

	/// <summary>The held record of kind T under the key; the engine's NO_DATA failure when none is.</summary>
	public static T Get<T>(object key)
	{
		T found = Find<T>(key);
		if (found == null)
		{
			throw NoData((Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T)).Name, key);
		}
		return found;
	}

	/// <summary>The engine's failure for a record it does not hold.</summary>
	public static NativeEngineException NoData(string kind, object key)
	{
		return new NativeEngineException(BizAdapterException.ErrorCode.NO_DATA_EXCEPTION, kind + " " + key);
	}

	/// <summary>The employee under the id; the engine's NO_DATA failure for an id it does not hold.</summary>
	public static PortalEmployeeContainerData Employee(long employeeId)
	{
		return Get<PortalEmployeeContainerData>(employeeId);
	}

	/// <summary>
	/// One employee's record of kind T: the held one, or a new one for a held employee who has none
	/// yet; the NO_DATA failure for an employee the store does not hold.
	/// </summary>
	public static T ForEmployee<T>(long employeeId, Func<T> create)
	{
		T found = Find<T>(employeeId);
		if (found != null)
		{
			return found;
		}
		Employee(employeeId);
		return create();
	}

	/// <summary>Stores one employee's record of kind T; the NO_DATA failure for an employee not held.</summary>
	public static void SaveForEmployee<T>(long employeeId, T value)
	{
		Employee(employeeId);
		Save(employeeId, value);
	}

	/// <summary>Copies the public properties of a held record into the record the adapter filled.</summary>
	public static void CopyInto<T>(T from, T to)
	{
		foreach (var property in typeof(T).GetProperties().Where(p => p.CanRead && p.CanWrite))
		{
			property.SetValue(to, property.GetValue(from, null), null);
		}
	}
}

/// <summary>A failure the engine reports, with its error code (BizAdapterException's).</summary>
internal class NativeEngineException : Exception
{
	public NativeEngineException(BizAdapterException.ErrorCode code, string what)
		: base(BizAdapterUtil.GetErrCodeString(code) + ": " + what)
	{
		Code = code;
	}

	public BizAdapterException.ErrorCode Code { get; private set; }
}

/// <summary>
/// One line of the My Number log: what was shown, printed or exported (Action), on which screen, form
/// or file (Place), whose, and the city or file kind it names (Detail).
/// </summary>
[DataContract(Namespace = "")]
internal class MynumberLogEntry
{
	[DataMember(Order = 0)]
	public DateTime Time { get; set; }
	[DataMember(Order = 1)]
	public string Action { get; set; }
	[DataMember(Order = 2)]
	public string Place { get; set; }
	[DataMember(Order = 3)]
	public string EmployeeName { get; set; }
	[DataMember(Order = 4)]
	public string EmployeeCode { get; set; }
	[DataMember(Order = 5)]
	public string Detail { get; set; }
}
