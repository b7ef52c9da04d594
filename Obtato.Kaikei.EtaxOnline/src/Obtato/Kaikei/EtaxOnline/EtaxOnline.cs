/*
 * COM-facing entry point. Initialize must run first: it creates the EtaxOnlineWebApi instance that
 * every other method delegates to, and each of those methods throws a COMException with E_POINTER
 * when that instance is absent. The boot-parameter sends return a BootParamResult, and its
 * SessionGuid is then passed to LaunchEtaxOnline, which opens the site's index page with that
 * token in the shell's default handler. The URL and deployment-environment getters and setters
 * pass straight through to the web API object.
 */
using Obtato.Kaikei.EtaxOnline.DataType;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Obtato.Kaikei.Logger;
using log4net;

namespace Obtato.Kaikei.EtaxOnline
{
	/// <summary>
	/// e-Taxオンラインモジュール.
	/// </summary>
	[Guid("98BACFD2-0C8B-4F15-A256-FB8B1D8BD497")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IEtaxOnline))]
	[ComVisible(true)]
	public class EtaxOnline : IEtaxOnline
	{
		/// <summary>
		/// ロガー
		/// </summary>
		private static readonly ILog Log = Logger.Logger.GetLogger();

			/// <summary>
			/// 初期化.
			/// 他のメソッドが呼ばれる前に実行されなければならない
			/// </summary>
			/// <param name="productName">製品名</param>
			/// <param name="productVersion">バージョン</param>
			/// <param name="productInnerVersion">内部バージョン</param>
			[ComVisible(true)]
			public void Initialize(string productName, string productVersion, string productInnerVersion)
			{
				// Calling Initialize again replaces the web API object. Any default URL or
				// environment set earlier is lost and reverts to the built-in defaults.
				ProductName = productName;
				ProductVersion = productVersion;
				ProductInnerVersion = productInnerVersion;
				WebApi = new EtaxOnlineWebApi(productName, productVersion, productInnerVersion);
			}


			/// <summary>
			/// 申告データ送信用ブートパラメータを送信する
			/// </summary>
			/// <param name="customerNumber">打ち込みNo</param>
			/// <param name="jigyoshoDataGuidForEtax">事業所データGUID 打ち込みNoを含み12文字</param>
			/// <param name="shotokuzeiXtx">所得税申告書等情報</param>
			/// <param name="shouhizeiXtx">消費税申告書等情報</param>
			[ComVisible(true)]
			public BootParamResult SendBootParamForEtaxSend(
				int customerNumber,
				string jigyoshoDataGuidForEtax,
				string shotokuzeiXtx,
				string shouhizeiXtx)
			{
				// The null check sits outside the try, so an uninitialized object throws to the
				// COM caller instead of being logged and turned into a null result.
				ThrowExceptionIfWebApiIsNull();
				try
				{
					// Null or empty form strings are dropped. Passing one tax form sends a
					// one-element array, and passing neither sends an empty array, which the web
					// API turns into a null Xtx.
					var xtxList = new List<string> { shotokuzeiXtx, shouhizeiXtx };
					xtxList.RemoveAll(s => string.IsNullOrEmpty(s));
					return WebApi.BootParam_ReportSend(customerNumber, jigyoshoDataGuidForEtax, xtxList.ToArray());
				}
				catch (Exception ex)
				{
					Log.Error("申告データ送信処理で例外が発生しました: " + ex.Message);
					// default(BootParamResult) is null, so the COM caller receives no object
					// rather than an error code, and the detail appears only in the log.
					return default(BootParamResult);
				}
			}


			/// <summary>
			/// メッセージボックスモード設定用ブートパラメータを送信する
			/// </summary>
			/// <param name="customerNumber">打ち込みNo</param>
			/// <param name="jigyoshoDataGuidForEtax">事業所データGUID 打ち込みNoを含み12文字</param>
			[ComVisible(true)]
			public BootParamResult SendBootParamForMessageBox(int customerNumber, string jigyoshoDataGuidForEtax)
			{
				ThrowExceptionIfWebApiIsNull();
				try
				{
					return WebApi.BootParam_MessageBox(customerNumber, jigyoshoDataGuidForEtax);
				}
				catch (Exception ex)
				{
					Log.Error("メッセージボックスモード設定処理で例外が発生しました: " + ex.Message);
					// Same null result on an exception as the report-send path.
					return default(BootParamResult);
				}
			}


			/// <summary>
			/// e-Taxオンラインを起動する
			/// </summary>
			/// <param name="sessionGuid">SessionGUID</param>
			[ComVisible(true)]
			public EtaxOnlineResponse LaunchEtaxOnline(string sessionGuid)
			{
				ThrowExceptionIfWebApiIsNull();
				var result = new EtaxOnlineResponse();
				try
				{
					// The path is resolved against the effective base URL. The session GUID is
					// appended as the token query value without encoding.
					var baseUrl = WebApi.CreateEtaxOnlineUrl("/etax/index.html?token=" + sessionGuid);
					result.RequestUrl = baseUrl;
					// UseShellExecute hands the URL to the shell. Any exception from building the
					// URL or from the launch is caught below and reported as E0005 with a user
					// message, and RequestUrl keeps whatever was set before the failure.
					Process.Start(new ProcessStartInfo { FileName = baseUrl, UseShellExecute = true });
				}
				catch (Exception ex)
				{
					Log.Error("確定申告e-Taxオンラインの起動で例外が発生しました: " + ex.Message);
					result.ErrorCode = (int)ErrorCode.E0005;
					result.Message = "確定申告e-Taxオンラインの起動に失敗しました。";
				}
				return result;
			}


			/// <summary>
			/// e-TaxオンラインシステムのデフォルトURLを設定する
			/// </summary>
			/// <param name="url">システムのURL</param>
			[ComVisible(true)]
			public void SetEtaxOnlineDefaultUrl(string url)
			{
				ThrowExceptionIfWebApiIsNull();
				// The default is used only when the registry value is absent, so GetEtaxOnlineUrl
				// can still return a different address.
				WebApi.SetEtaxOnlineDefaultUrl(url);
			}


			/// <summary>
			/// e-TaxオンラインシステムのデフォルトURLを取得する
			/// </summary>
			[ComVisible(true)]
			public string GetEtaxOnlineDefaultUrl()
			{
				ThrowExceptionIfWebApiIsNull();
				return WebApi.GetEtaxOnlineDefaultUrl();
			}


			/// <summary>
			/// e-TaxオンラインシステムのベースURLを取得する
			/// </summary>
			[ComVisible(true)]
			public string GetEtaxOnlineUrl()
			{
				ThrowExceptionIfWebApiIsNull();
				// Returns the effective base URL: the registry value if present, otherwise the
				// default, and null when the chosen value is empty.
				return WebApi.GetEtaxOnlineBaseUrl();
			}


			/// <summary>
			/// e-Taxオンラインシステムのデフォルトの展開環境名を設定する.
			/// </summary>
			/// <param name="env">展開環境名</param>
			public void SetEtaxOnlineDefaultDeploymentEnvironment(string env)
			{
				ThrowExceptionIfWebApiIsNull();
				WebApi.SetEtaxOnlineDefaultDeploymentEnvironment(env);
			}


			/// <summary>
			/// e-Taxオンラインシステムのデフォルトの展開環境名を取得する.
			/// </summary>
			/// <returns>展開環境名</returns>
			public string GetEtaxOnlineDefaultDeploymentEnvironment()
			{
				ThrowExceptionIfWebApiIsNull();
				return WebApi.GetEtaxOnlineDefaultDeploymentEnvironment();
			}


			/// <summary>
			/// e-Taxオンラインシステムの展開環境名を取得する.
			/// </summary>
			/// <returns>展開環境名</returns>
			public string GetEtaxOnlineDeploymentEnvironment()
			{
				ThrowExceptionIfWebApiIsNull();
				// Returns the registry value when present, otherwise the default set through
				// SetEtaxOnlineDefaultDeploymentEnvironment.
				return WebApi.GetEtaxOnlineDeploymentEnvironment();
			}


			private void ThrowExceptionIfWebApiIsNull()
			{
				if (WebApi == null)
				{
					// E_POINTER reaches COM clients as a failed HRESULT.
					throw new COMException("WebApiインスタンスがnull。Initializeが呼ばれていない可能性あり。", HResult.E_POINTER);
				}
			}


			private string ProductName { get; set; }
			private string ProductVersion { get; set; }
			private string ProductInnerVersion { get; set; }
			private EtaxOnlineWebApi WebApi { get; set; }
	}
}
