/*
 * Front end for the マイナンバー records. It returns the initial vector, reports whether any employee
 * other than the salary payer has a number registered, loads the list and salary-payer data, and
 * writes log entries when numbers are shown, printed or exported to a file. Every method forwards
 * to a same-named Internal method and keeps no state between calls. Any exception is rethrown as a
 * SystemException that holds the original as InnerException. The export log calls also return the
 * Internal bool unchanged, so a false result and a thrown exception are two separate failure
 * signals.
 */
using System;
using System.Collections.Generic;
using Obtato.Kyuyo.DataContract;

public static partial class MynumberAdapter
{
    /// <summary>
    /// 初期ベクタを取得
    /// </summary>
    public static byte[] GetIV()
    {
        try {
            // The array comes straight from GetIVInternal; on failure the message names the
            // initial-vector fetch, not a generic database read.
            return GetIVInternal();
        }catch(Exception e){
            throw new SystemException("初期ベクタの取得に失敗", e);
        }            
    }

    /// <summary>
    /// マイナンバーを登録した従業員が存在するかどうか取得(給与支払者を除く)
    /// </summary>
    /// <returns>存在すればtrue</returns>
    public static bool EntriedMynumberExceptSalaryPayer()
    {
        try
        {
            return EntriedMynumberExceptSalaryPayerInternal();
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }

    /// <summary>
    /// マイナンバー一覧画面のデータを取得
    /// </summary>
    public static MynumberIchiranContainerData GetMynumberIchiranContainerData(List<long> EmployeeIds)
    {
        try{
            // EmployeeIds is passed on unchecked, so a null or empty list reaches
            // GetMynumberIchiranContainerDataInternal as it is.
            return GetMynumberIchiranContainerDataInternal(EmployeeIds);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }

    /// <summary>
    /// マイナンバー 給与支払者データを取得
    /// </summary>
    public static MynumberSalaryPayerContainerData GetMynumberSalaryPayerContainerData()
    {
        try{
            return GetMynumberSalaryPayerContainerDataInternal();
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }

    /// <summary>
    /// マイナンバーを画面に表示した場合ログを書き込む。
    /// formName に使用する機能名を適切な値で入力してください。
    /// </summary>
    public static void EntryLog_PrintMynumber(string formName)
    {
        try	{
            // Overload without employee details; the three-argument form below also records the
            // employee's name and code with the entry.
            EntryLog_PrintMynumberInternal(formName);
        }catch(Exception e){
            throw new SystemException("DBの書き込みに失敗", e);
        }
    }

    /// <summary>
    /// マイナンバーを画面に表示した場合ログを書き込む。
    /// formName に使用する機能名を適切な値で入力してください。
    /// </summary>
    public static void EntryLog_PrintMynumber(string formName, string employeeName, string employeeCode)
    {
        try	{
            EntryLog_PrintMynumberInternal ( formName, employeeName,  employeeCode);
        }catch(Exception e){
            throw new SystemException("DBの書き込みに失敗", e);
        }
    }

    /// <summary>
    /// マイナンバーを画面に表示した場合ログを書き込む。
    /// screenName に使用する画面名を適切な値で入力してください。
    /// </summary>
    public static void EntryLog_ShowMynumber(string screenName)
    {
        // The Show and Print variants take the same arguments and differ only in which Internal
        // logger they call, so choose by whether the number was displayed or printed.
        try	{
            EntryLog_ShowMynumberInternal(screenName);
        }catch(Exception e){
            throw new SystemException("DBの書き込みに失敗", e);
        }
    }
    /// <summary>
    /// マイナンバーを画面に表示した場合ログを書き込む。
    /// screenName に使用する画面名を適切な値で入力してください。
    /// </summary>
    public static void EntryLog_ShowMynumber(string screenName, string employeeName, string employeeCode)
    {
        try	{
            EntryLog_ShowMynumberInternal(screenName,employeeName,  employeeCode);
        }catch(Exception e){
            throw new SystemException("DBの書き込みに失敗", e);
        }
    }
    /// <summary>
    /// 給与支払者 住民税市区町村コードを画面に表示した場合ログを書き込む。
    /// screenName に使用する画面名を適切な値で入力してください。
    /// </summary>
    public static void EntryLog_ShowMynumberCity(string screenName, string cityName)
    {
        try	{
            // The City variants log a municipality name in place of employee details.
            EntryLog_ShowMynumberCityInternal(screenName,cityName);
        }catch(Exception e){
            throw new SystemException("DBの書き込みに失敗", e);
        }
    }
    /// <summary>
    /// 給与支払者 住民税市区町村コードを画面に表示した場合ログを書き込む。
    /// formName に使用する機能名を適切な値で入力してください。
    /// </summary>
    public static void EntryLog_PrintMynumberCity(string formName, string cityName)
    {
        try	{
            EntryLog_PrintMynumberCityInternal( formName,  cityName);
        }catch(Exception e){
            throw new SystemException("DBの書き込みに失敗", e);
        }
    }

	/// <summary>
	/// マイナンバーを含むファイルの出力開始のログを書き込む。
	/// </summary>
	public static bool EntryLog_FileExportStart(string fileType, string filePath)
	{
		try
		{
			// The bool from EntryLog_FileExportStartInternal is returned unchanged, so callers
			// must check it as well as catch SystemException.
			return EntryLog_FileExportStartInternal(fileType, filePath);
		}
		catch (Exception e)
		{
			throw new SystemException("DBの書き込みに失敗", e);
		}
	}

	/// <summary>
	/// マイナンバーを含むファイルの出力終了のログを書き込む。
	/// </summary>
	public static bool EntryLog_FileExportEnd(string fileType, string filePath)
	{
		try
		{
			// Returns the Internal result as it is, just like the start and abort entries.
			return EntryLog_FileExportEndInternal(fileType, filePath);
		}
		catch (Exception e)
		{
			throw new SystemException("DBの書き込みに失敗", e);
		}
	}

	/// <summary>
	/// マイナンバーを含むファイルの出力中断のログを書き込む。
	/// </summary>
	public static bool EntryLog_FileExportAbort(string fileType, string filePath)
	{
		try
		{
			return EntryLog_FileExportAbortInternal(fileType, filePath);
		}
		catch (Exception e)
		{
			throw new SystemException("DBの書き込みに失敗", e);
		}
	}

	/// <summary>
	/// マイナンバーをファイルに出力した従業員のログを書き込む。
	/// </summary>
	public static void EntryLog_FileExportMynumber(string employeeName, string employeeCode)
	{
		try
		{
			// Logs one employee whose number went into the file; it returns nothing, so only an
			// exception signals failure.
			EntryLog_FileExportMynumberInternal(employeeName, employeeCode);
		}
		catch (Exception e)
		{
			throw new SystemException("DBの書き込みに失敗", e);
		}
	}
}
