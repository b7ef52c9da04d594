// Stand-in for the native half of MynumberAdapter of Obtato.Kyuyo.MainUnit.BizAdapter (the engine
// ObtatoKyuyoSystemLogic's My Number tables and log; held by no part). The numbers are the
// 従業員マイナンバー情報Type records of the stand-in's store (EngineStore), one per employee, and the
// salary payer's record; each display, print and export is a MynumberLogEntry appended to the store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Obtato.Kyuyo.DataContract;

public static partial class MynumberAdapter
{
	// The initial vector of the company's My Number encryption: made once, then kept.
	private static byte[] GetIVInternal()
	{
		byte[] iv = EngineStore.Find<byte[]>("IV");
		if (iv == null)
		{
			iv = new byte[16];
			using (var random = RandomNumberGenerator.Create())
			{
				random.GetBytes(iv);
			}
			EngineStore.Save("IV", iv);
		}
		return iv;
	}

	private static bool EntriedMynumberExceptSalaryPayerInternal()
	{
		return EngineStore.FindAll<従業員マイナンバー情報Type>().Any(m =>
			m.本人マイナンバー情報 != null && m.本人マイナンバー情報.従業員の個人番号 != null && m.本人マイナンバー情報.従業員の個人番号.Length > 0);
	}

	private static MynumberIchiranContainerData GetMynumberIchiranContainerDataInternal(List<long> EmployeeIds)
	{
		var container = new MynumberIchiranContainerData();
		foreach (long id in EmployeeIds)
		{
			container.従業員マイナンバーList.Add(EngineStore.ForEmployee(id, () => new 従業員マイナンバー情報Type { 従業員ID = id }));
		}
		return container;
	}

	private static MynumberSalaryPayerContainerData GetMynumberSalaryPayerContainerDataInternal()
	{
		return EngineStore.Find<MynumberSalaryPayerContainerData>("") ?? new MynumberSalaryPayerContainerData();
	}

	private static void Log(string action, string place, string employeeName, string employeeCode, string detail)
	{
		int sequence = EngineStore.FindAll<MynumberLogEntry>().Count + 1;
		EngineStore.Save(sequence, new MynumberLogEntry
		{
			Time = DateTime.Now,
			Action = action,
			Place = place,
			EmployeeName = employeeName,
			EmployeeCode = employeeCode,
			Detail = detail,
		});
	}

	private static void EntryLog_PrintMynumberInternal(string formName)
	{
		Log("印刷", formName, null, null, null);
	}

	private static void EntryLog_PrintMynumberInternal(string formName, string employeeName, string employeeCode)
	{
		Log("印刷", formName, employeeName, employeeCode, null);
	}

	private static void EntryLog_ShowMynumberInternal(string screenName)
	{
		Log("表示", screenName, null, null, null);
	}

	private static void EntryLog_ShowMynumberInternal(string screenName, string employeeName, string employeeCode)
	{
		Log("表示", screenName, employeeName, employeeCode, null);
	}

	private static void EntryLog_ShowMynumberCityInternal(string screenName, string cityName)
	{
		Log("表示", screenName, null, null, cityName);
	}

	private static void EntryLog_PrintMynumberCityInternal(string formName, string cityName)
	{
		Log("印刷", formName, null, null, cityName);
	}

	private static bool EntryLog_FileExportStartInternal(string fileType, string filePath)
	{
		Log("出力開始", filePath, null, null, fileType);
		return true;
	}

	private static bool EntryLog_FileExportEndInternal(string fileType, string filePath)
	{
		Log("出力終了", filePath, null, null, fileType);
		return true;
	}

	private static bool EntryLog_FileExportAbortInternal(string fileType, string filePath)
	{
		Log("出力中断", filePath, null, null, fileType);
		return true;
	}

	private static void EntryLog_FileExportMynumberInternal(string employeeName, string employeeCode)
	{
		Log("出力", null, employeeName, employeeCode, null);
	}
}
