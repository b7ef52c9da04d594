using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Security.Permissions;
using System.Xml.Linq;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Xml;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Plugin.Contract;
using StaticRes = Obtato.Kaikei.eTax.Res;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.ServiceProxy;
using Obtato.Kaikei.Common;
using Obtato.Kaikei.eTax.Config;
using MessageBox = System.Windows.Forms.MessageBox;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Logging;
using static Obtato.Kaikei.Shotoku.Data.申告設定;
using Obtato.Kaikei.Common.UI.DummyWindow;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.UIModules.Dialogs.ProgressDialog;
using Obtato.Kaikei.eTax.XSLT;

namespace Obtato.Kaikei.eTax
{
	[Export(typeof(IEtaxOutput))]
	[Export(typeof(IEtaxMemoryOutput))]
	[ExportMetadata("Type", typeof(EtaxOutputPlugin))]
	public class EtaxOutputPlugin : MarshalByRefObject, IEtaxOutput2, IEtaxMemoryOutput
	{
		#region static members

		private static Microsoft.Practices.Composite.Logging.ILoggerFacade _logger = AsyncTextLogger.CreateLogger();

		public static System.IO.Stream GetResourceStream(string resname)
		{
			var type = typeof(EtaxOutputPlugin);
			var result = type.Assembly.GetManifestResourceStream(type, resname);
			if (result == null)
			{
				throw new ManifestResourceNotFoundException(type, resname);
			}
			return result;
		}

		private static XmlSchemaSet _schemaSet;
		public static XmlSchemaSet SchemaSet
		{
			get
			{
				// The schema set is built lazily and is not locked, so two threads reading it at
				// the same time could each start building it.
				if (_schemaSet == null)
				{
					_schemaSet = new XmlSchemaSet();

					var schemaFiles = new[] { 
						"nta_xsd.General.xsd", 
						"nta_xsd.RKO0010-240.xsd",
						"nta_xsd.TEA060-015.xsd",
					};

					foreach (var schemaFile in schemaFiles)
					{
						var reader = XmlReader.Create(GetResourceStream(schemaFile));
						_schemaSet.Add(null, reader);
					}
				}

				return _schemaSet;
			}
		}

		public static Microsoft.Practices.Composite.Logging.ILoggerFacade Logger
		{
			get { return _logger; }
		}

		#endregion static members

		public void EtaxOutput(String dstPath)
		{
			var dlg = new Action<String>(EtaxOutputImpl);
			// The work runs on a thread pool thread while this thread keeps pumping window
			// messages, so the host UI stays responsive; EndInvoke then rethrows any exception
			// from the work.
			var ar = dlg.BeginInvoke(dstPath, null, null);
			while (!ar.IsCompleted)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			dlg.EndInvoke(ar);
		}

		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		public IntPtr EtaxOutput2()
		{
			var dlg = new Func<String>(EtaxOutputImpl);
			var ar = dlg.BeginInvoke(null, null);
			while (!ar.IsCompleted)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			var result = dlg.EndInvoke(ar);
			if (string.IsNullOrEmpty(result))
			{
				return IntPtr.Zero;
			}

			// The string is copied into COM task memory for the unmanaged caller, which must free
			// it; an empty result gives IntPtr.Zero.
			return System.Runtime.InteropServices.Marshal.StringToCoTaskMemUni(result);
		}

		private void EtaxOutputImpl(String dstPath)
		{
			Logger.Log(String.Format("EtaxOutput(dstPath={0})", dstPath), Category.Info, Priority.Low);
			var userlog = new EtaxErrorLog(ErrorLogPath);
			EtaxOutputImpl(dstPath, userlog, FetchChohyoData, EtaxOutputExceptionHandler, ExceptionHandler);
		}

		private String EtaxOutputImpl()
		{
			Logger.Log("EtaxOutput", Category.Info, Priority.Low);
			var userlog = new EtaxErrorLog(ErrorLogPath);
			return EtaxOutputImpl(string.Empty, userlog, FetchChohyoData, EtaxOutputExceptionHandler, ExceptionHandler);
		}

		/// <summary>
		/// 値が0の場合はnullに置き換える。0または空欄の場合は開始括弧、終了括弧をnullにする
		/// </summary>
		/// <param name="getval">値取得関数</param>
		/// <param name="setval">値セット関数</param>
		/// <param name="setstr1">開始括弧等出力用文字列セット関数</param>
		/// <param name="setstr2">終了括弧等出力用文字列セット関数</param>
		private static void ReplaceZeroOrNullToNull(Func<decimal?> getval,
																											Action<decimal?> setval,
																											Action<string> setstr1,
																											Action<string> setstr2)
		{
			var val = getval();
			// A null amount keeps its null value but still clears both brackets, so no empty
			// bracket pair is output.
			if (val == null)
			{
				setstr1(null);
				setstr2(null);
				return;
			}
			// Non-zero amounts keep their value and brackets; only an exact zero is turned into
			// null with both brackets cleared.
			if (val.Value != decimal.Zero) return;
			setval(null);
			setstr1(null);
			setstr2(null);
		}

		/// <summary>
		/// 株式等に係る譲渡所得等の金額、上場株式等による譲渡損失の計算、本年分の損益通算前の上場株式等に係る譲渡損失の金額、
		/// 配当等の収入金額、負債の利子、配当等の収入金額税込み合計額、負債の利子合計額、本年分の損益通算前の分離課税配当所得金額、
		/// 本年分の損益通算後の上場株式等に係る譲渡損失の金額、本年分の損益通算後の分離課税配当所得金額の外書きは、0の場合はnullに置き換えて出力
		/// </summary>
		/// <param name="page"></param>
		private static void ReplaceZeroOrNullToNullFuhyoPage1(申告書BFuhyoPage1_V2_0 page)
		{
			ReplaceZeroOrNullToNull(() => page.株式等に係る譲渡所得等の金額_外書き,
															v => page.株式等に係る譲渡所得等の金額_外書き = v,
															v => page.株式等に係る譲渡所得等の金額_開始括弧 = v,
															v => page.株式等に係る譲渡所得等の金額_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.上場株式等による譲渡損失の計算_外書き,
													 												v => page.上場株式等による譲渡損失の計算_外書き = v,
																									v => page.上場株式等による譲渡損失の計算_開始括弧 = v,
																									v => page.上場株式等による譲渡損失の計算_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き,
				v => page.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き = v,
				v => page.本年分の損益通算前の上場株式等に係る譲渡損失の金額_開始括弧 = v,
				v => page.本年分の損益通算前の上場株式等に係る譲渡損失の金額_終了括弧 = v);

			foreach (var item in page.本年分の損益通算前の分離課税配当所得金額等_V2_0)
			{
				ReplaceZeroOrNullToNull(() => item.配当等の収入金額_外書き,
																v => item.配当等の収入金額_外書き = v,
																v => item.配当等の収入金額_開始括弧 = v,
																v => item.配当等の収入金額_終了括弧 = v);
				ReplaceZeroOrNullToNull(() => item.負債の利子_外書き,
																v => item.負債の利子_外書き = v,
																v => item.負債の利子_開始括弧 = v,
																v => item.負債の利子_終了括弧 = v);
			}

			ReplaceZeroOrNullToNull(() => page.配当等の収入金額税込み合計額_外書き,
															v => page.配当等の収入金額税込み合計額_外書き = v,
															v => page.配当等の収入金額税込み合計額_開始括弧 = v,
															v => page.配当等の収入金額税込み合計額_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.負債の利子合計額_外書き,
															v => page.負債の利子合計額_外書き = v,
															v => page.負債の利子合計額_開始括弧 = v,
															v => page.負債の利子合計額_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.本年分の損益通算前の分離課税配当所得金額_外書き,
				v => page.本年分の損益通算前の分離課税配当所得金額_外書き = v,
				v => page.本年分の損益通算前の分離課税配当所得金額_開始括弧 = v,
				v => page.本年分の損益通算前の分離課税配当所得金額_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き,
				v => page.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き = v,
				v => page.本年分の損益通算後の上場株式等に係る譲渡損失の金額_開始括弧 = v,
				v => page.本年分の損益通算後の上場株式等に係る譲渡損失の金額_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.本年分の損益通算後の分離課税配当所得金額_外書き,
				v => page.本年分の損益通算後の分離課税配当所得金額_外書き = v,
				v => page.本年分の損益通算後の分離課税配当所得金額_開始括弧 = v,
				v => page.本年分の損益通算後の分離課税配当所得金額_終了括弧 = v);
		}

		/// <summary>
		/// 前年から繰り越された上場株式等に係る譲渡損失の金額、株式等に係る譲渡所得等の金額から差し引く部分、
		/// 分離課税所得金額から差し引く部分、本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額、
		/// 本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額、本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額、
		/// 翌年以後に繰り越される上場株式等に係る譲渡損失の金額、本年分の分離課税配当所得金額
		/// は、0、空欄はnullに置き替える
		/// </summary>
		/// <param name="page"></param>
		private static void ReplaceZeroOrNullToNullFuhyoPage2(申告書BFuhyoPage2_V2_0 page)
		{
			foreach (var item in page.明細_V2_0)
			{
				ReplaceZeroOrNullToNull(() => item.前年から繰り越された上場株式等に係る譲渡損失の金額_外書き,
																v => item.前年から繰り越された上場株式等に係る譲渡損失の金額_外書き = v,
																v => item.前年から繰り越された上場株式等に係る譲渡損失の金額_開始括弧 = v,
																v => item.前年から繰り越された上場株式等に係る譲渡損失の金額_終了括弧 = v);
				ReplaceZeroOrNullToNull(() => item.株式等に係る譲渡所得等の金額から差し引く部分_外書き,
																v => item.株式等に係る譲渡所得等の金額から差し引く部分_外書き = v,
																v => item.株式等に係る譲渡所得等の金額から差し引く部分_開始括弧 = v,
																v => item.株式等に係る譲渡所得等の金額から差し引く部分_終了括弧 = v);
				ReplaceZeroOrNullToNull(() => item.分離課税所得金額から差し引く部分_外書き,
																v => item.分離課税所得金額から差し引く部分_外書き = v,
																v => item.分離課税所得金額から差し引く部分_開始括弧 = v,
																v => item.分離課税所得金額から差し引く部分_終了括弧 = v);
				ReplaceZeroOrNullToNull(() => item.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き,
																v => item.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き = v,
																v => item.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_開始括弧 = v,
																v => item.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_終了括弧 = v);
			}
			ReplaceZeroOrNullToNull(() => page.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き,
				v => page.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き = v,
				v => page.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_開始括弧 = v,
				v => page.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き,
				v => page.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き = v,
				v => page.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_開始括弧 = v,
				v => page.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き,
				v => page.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き = v,
				v => page.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_開始括弧 = v,
				v => page.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.本年分の分離課税配当所得金額_外書き,
				v => page.本年分の分離課税配当所得金額_外書き = v,
				v => page.本年分の分離課税配当所得金額_開始括弧 = v,
				v => page.本年分の分離課税配当所得金額_終了括弧 = v);
		}

		/// <summary>
		/// 収入金額_譲渡_未公開分、収入金額_譲渡_上場分、収入金額_その他_未公開分、
		/// 収入金額_その他_上場分、収入金額_小計_未公開分、収入金額_小計_上場分、
		/// 必要経費又は譲渡に要した費用等_取得費_未公開分、必要経費又は譲渡に要した費用等_取得費_上場分、
		/// 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分、必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分、
		/// 必要経費又は譲渡に要した費用等_その他_未公開分、必要経費又は譲渡に要した費用等_その他_上場分、
		/// 必要経費又は譲渡に要した費用等_小計_未公開分、必要経費又は譲渡に要した費用等_小計_上場分、
		/// 特定管理株式等のみなし譲渡損失の金額_未公開分、差引金額_未公開分、
		/// 差引金額_上場分、特定投資株式の取得に要した金額の控除_未公開分、特定投資株式の取得に要した金額の控除_上場分、
		/// 所得金額_未公開分、所得金額_上場分、損失の金額_未公開分、
		/// 損失の金額_上場分、繰越控除後の所得金額_未公開分、繰越控除後の所得金額_上場分
		/// は、0、空欄はnullに置き替える
		/// </summary>
		/// <param name="page"></param>
		private static void ReplaceZeroOrNullToNullJotoPage1(申告書BJotoPage1_V2_0 page)
		{
			ReplaceZeroOrNullToNull(() => page.収入金額_譲渡_未公開分_外書き,
				v => page.収入金額_譲渡_未公開分_外書き = v,
				v => page.収入金額_譲渡_未公開分_開始括弧 = v,
				v => page.収入金額_譲渡_未公開分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.収入金額_譲渡_上場分_外書き,
				v => page.収入金額_譲渡_上場分_外書き = v,
				v => page.収入金額_譲渡_上場分_開始括弧 = v,
				v => page.収入金額_譲渡_上場分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.収入金額_その他_未公開分_外書き,
				v => page.収入金額_その他_未公開分_外書き = v,
				v => page.収入金額_その他_未公開分_開始括弧 = v,
				v => page.収入金額_その他_未公開分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.収入金額_その他_上場分_外書き,
				v => page.収入金額_その他_上場分_外書き = v,
				v => page.収入金額_その他_上場分_開始括弧 = v,
				v => page.収入金額_その他_上場分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.収入金額_小計_未公開分_外書き,
				v => page.収入金額_小計_未公開分_外書き = v,
				v => page.収入金額_小計_未公開分_開始括弧 = v,
				v => page.収入金額_小計_未公開分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.収入金額_小計_上場分_外書き,
				v => page.収入金額_小計_上場分_外書き = v,
				v => page.収入金額_小計_上場分_開始括弧 = v,
				v => page.収入金額_小計_上場分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.必要経費又は譲渡に要した費用等_取得費_未公開分_外書き,
				v => page.必要経費又は譲渡に要した費用等_取得費_未公開分_外書き = v,
				v => page.必要経費又は譲渡に要した費用等_取得費_未公開分_開始括弧 = v,
				v => page.必要経費又は譲渡に要した費用等_取得費_未公開分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.必要経費又は譲渡に要した費用等_取得費_上場分_外書き,
				v => page.必要経費又は譲渡に要した費用等_取得費_上場分_外書き = v,
				v => page.必要経費又は譲渡に要した費用等_取得費_上場分_開始括弧 = v,
				v => page.必要経費又は譲渡に要した費用等_取得費_上場分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書き,
				v => page.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書き = v,
				v => page.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_開始括弧 = v,
				v => page.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_終了括弧 = v);

			ReplaceZeroOrNullToNull(() => page.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き,
				v => page.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き = v,
				v => page.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_開始括弧 = v,
				v => page.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.必要経費又は譲渡に要した費用等_その他_未公開分_外書き,
				v => page.必要経費又は譲渡に要した費用等_その他_未公開分_外書き = v,
				v => page.必要経費又は譲渡に要した費用等_その他_未公開分_開始括弧 = v,
				v => page.必要経費又は譲渡に要した費用等_その他_未公開分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.必要経費又は譲渡に要した費用等_その他_上場分_外書き,
				v => page.必要経費又は譲渡に要した費用等_その他_上場分_外書き = v,
				v => page.必要経費又は譲渡に要した費用等_その他_上場分_開始括弧 = v,
				v => page.必要経費又は譲渡に要した費用等_その他_上場分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.必要経費又は譲渡に要した費用等_小計_未公開分_外書き,
				v => page.必要経費又は譲渡に要した費用等_小計_未公開分_外書き = v,
				v => page.必要経費又は譲渡に要した費用等_小計_未公開分_開始括弧 = v,
				v => page.必要経費又は譲渡に要した費用等_小計_未公開分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.必要経費又は譲渡に要した費用等_小計_上場分_外書き,
				v => page.必要経費又は譲渡に要した費用等_小計_上場分_外書き = v,
				v => page.必要経費又は譲渡に要した費用等_小計_上場分_開始括弧 = v,
				v => page.必要経費又は譲渡に要した費用等_小計_上場分_終了括弧 = v);

			ReplaceZeroOrNullToNull(() => page.特定管理株式等のみなし譲渡損失の金額_未公開分_外書き,
				v => page.特定管理株式等のみなし譲渡損失の金額_未公開分_外書き = v,
				v => page.特定管理株式等のみなし譲渡損失の金額_未公開分_開始括弧 = v,
				v => page.特定管理株式等のみなし譲渡損失の金額_未公開分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.差引金額_未公開分_外書き,
				v => page.差引金額_未公開分_外書き = v,
				v => page.差引金額_未公開分_開始括弧 = v,
				v => page.差引金額_未公開分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.差引金額_上場分_外書き,
				v => page.差引金額_上場分_外書き = v,
				v => page.差引金額_上場分_開始括弧 = v,
				v => page.差引金額_上場分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.特定投資株式の取得に要した金額の控除_未公開分_外書き,
				v => page.特定投資株式の取得に要した金額の控除_未公開分_外書き = v,
				v => page.特定投資株式の取得に要した金額の控除_未公開分_開始括弧 = v,
				v => page.特定投資株式の取得に要した金額の控除_未公開分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.特定投資株式の取得に要した金額の控除_上場分_外書き,
				v => page.特定投資株式の取得に要した金額の控除_上場分_外書き = v,
				v => page.特定投資株式の取得に要した金額の控除_上場分_開始括弧 = v,
				v => page.特定投資株式の取得に要した金額の控除_上場分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.所得金額_未公開分_外書き,
				v => page.所得金額_未公開分_外書き = v,
				v => page.所得金額_未公開分_開始括弧 = v,
				v => page.所得金額_未公開分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.所得金額_上場分_外書き,
				v => page.所得金額_上場分_外書き = v,
				v => page.所得金額_上場分_開始括弧 = v,
				v => page.所得金額_上場分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.損失の金額_未公開分_外書き,
				v => page.損失の金額_未公開分_外書き = v,
				v => page.損失の金額_未公開分_開始括弧 = v,
				v => page.損失の金額_未公開分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.損失の金額_上場分_外書き,
				v => page.損失の金額_上場分_外書き = v,
				v => page.損失の金額_上場分_開始括弧 = v,
				v => page.損失の金額_上場分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.繰越控除後の所得金額_未公開分_外書き,
				v => page.繰越控除後の所得金額_未公開分_外書き = v,
				v => page.繰越控除後の所得金額_未公開分_開始括弧 = v,
				v => page.繰越控除後の所得金額_未公開分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.繰越控除後の所得金額_上場分_外書き,
				v => page.繰越控除後の所得金額_上場分_外書き = v,
				v => page.繰越控除後の所得金額_上場分_開始括弧 = v,
				v => page.繰越控除後の所得金額_上場分_終了括弧 = v);
		}

		/// <summary>
		/// 譲渡による収入金額_合計_未公開分、譲渡による収入金額_合計_上場分、取得費_合計_未公開分、
		/// 取得費_合計_上場分、譲渡のための委託手数料_合計_未公開分、譲渡のための委託手数料_合計_上場分、
		/// は、0、空欄はnullに置き替える
		/// </summary>
		/// <param name="page"></param>
		private static void ReplaceZeroOrNullToNullJotoPage2(申告書BJotoPage2_V2_0 page)
		{
			foreach (var item in page.参考_V2_0)
			{
				ReplaceZeroOrNullToNull(() => item.参考_数量_外書き,
													v => item.参考_数量_外書き = v,
													v => item.参考_数量_開始括弧 = v,
													v => item.参考_数量_終了括弧 = v);
				ReplaceZeroOrNullToNull(() => item.参考_譲渡による収入金額_外書き,
													v => item.参考_譲渡による収入金額_外書き = v,
													v => item.参考_譲渡による収入金額_開始括弧 = v,
													v => item.参考_譲渡による収入金額_終了括弧 = v);
				ReplaceZeroOrNullToNull(() => item.参考_取得費_外書き,
													v => item.参考_取得費_外書き = v,
													v => item.参考_取得費_開始括弧 = v,
													v => item.参考_取得費_終了括弧 = v);
				ReplaceZeroOrNullToNull(() => item.参考_譲渡のための委託手数料_外書き,
													v => item.参考_譲渡のための委託手数料_外書き = v,
													v => item.参考_譲渡のための委託手数料_開始括弧 = v,
													v => item.参考_譲渡のための委託手数料_終了括弧 = v);
			}
			ReplaceZeroOrNullToNull(() => page.譲渡による収入金額_合計_未公開分_外書き,
													v => page.譲渡による収入金額_合計_未公開分_外書き = v,
													v => page.譲渡による収入金額_合計_未公開分_開始括弧 = v,
													v => page.譲渡による収入金額_合計_未公開分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.取得費_合計_未公開分_外書き,
													v => page.取得費_合計_未公開分_外書き = v,
													v => page.取得費_合計_未公開分_開始括弧 = v,
													v => page.取得費_合計_未公開分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.譲渡のための委託手数料_合計_未公開分_外書き,
													v => page.譲渡のための委託手数料_合計_未公開分_外書き = v,
													v => page.譲渡のための委託手数料_合計_未公開分_開始括弧 = v,
													v => page.譲渡のための委託手数料_合計_未公開分_終了括弧 = v);

			ReplaceZeroOrNullToNull(() => page.譲渡による収入金額_合計_上場分_外書き,
													v => page.譲渡による収入金額_合計_上場分_外書き = v,
													v => page.譲渡による収入金額_合計_上場分_開始括弧 = v,
													v => page.譲渡による収入金額_合計_上場分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.取得費_合計_上場分_外書き,
													v => page.取得費_合計_上場分_外書き = v,
													v => page.取得費_合計_上場分_開始括弧 = v,
													v => page.取得費_合計_上場分_終了括弧 = v);
			ReplaceZeroOrNullToNull(() => page.譲渡のための委託手数料_合計_上場分_外書き,
													v => page.譲渡のための委託手数料_合計_上場分_外書き = v,
													v => page.譲渡のための委託手数料_合計_上場分_開始括弧 = v,
													v => page.譲渡のための委託手数料_合計_上場分_終了括弧 = v);
		}

		private static void ReplaceZeroOrNullToNullForSotogaki(EtaxChohyo chohyoData)
		{
			var bhyo = chohyoData.BHyo.AsV20();
			if (bhyo == null) return;
			var fuhyoPage1 = bhyo.FuhyoPage1.AsV20();
			var fuhyoPage2 = bhyo.FuhyoPage2.AsV20();
			var jotoPage1 = bhyo.JotoPage1.AsV20();
			var jotoPage2 = bhyo.JotoPage2.AsV20();

			if (fuhyoPage1 != null)
			{
				ReplaceZeroOrNullToNullFuhyoPage1(fuhyoPage1);
			}

			if (fuhyoPage2 != null)
			{
				ReplaceZeroOrNullToNullFuhyoPage2(fuhyoPage2);
			}

			if (jotoPage1 != null)
			{
				ReplaceZeroOrNullToNullJotoPage1(jotoPage1);
			}

			if (jotoPage2 != null)
			{
				ReplaceZeroOrNullToNullJotoPage2(jotoPage2);
			}
		}

		private static void SetupSakimonoMeisaiEtax(EtaxChohyo chohyoData)
		{
			var bhyo = chohyoData.BHyo.AsV100();
			if (bhyo == null) return;
			var meisai = bhyo.SakimonoMeisai;
			申告書BSakimonoMeisaiEtax etax = null;

			if (meisai == null) return;
			// The row count comes from 種類 alone; every other per-column list of the detail is
			// indexed by the same i, so each must hold at least that many items.
			var rowCount = meisai.種類.Count;
			etax = new 申告書BSakimonoMeisaiEtax();
			etax.列 = new System.Collections.ObjectModel.ObservableCollection<申告書BSakimonoMeisaiEtaxColumn>();
			for (var i = 0; i < rowCount; i++)
			{
				var row = new 申告書BSakimonoMeisaiEtaxColumn();
				etax.列.Add(row);
			}
			etax.合計列 = new 申告書BSakimonoMeisaiEtaxColumn();

			etax.所得区分 = meisai.所得区分;
			etax.その他の経費7項目名 = meisai.その他の経費7.項目名;
			etax.その他の経費8項目名 = meisai.その他の経費8.項目名;
			etax.その他の経費9項目名 = meisai.その他の経費9.項目名;
			for (var i = 0; i < rowCount; i++)
			{
				etax.列[i].種類 = meisai.種類[i];
				etax.列[i].決済年月日 = meisai.決済年月日[i];
				etax.列[i].数量.本書き = meisai.数量.本書き[i];
				etax.列[i].数量.外書き = meisai.数量.外書き[i];
				etax.列[i].決済の方法 = meisai.決済の方法[i];
				etax.列[i].差金等決済に係る利益又は損失の額.本書き = meisai.差金等決済に係る利益又は損失の額.本書き[i];
				etax.列[i].差金等決済に係る利益又は損失の額.外書き = meisai.差金等決済に係る利益又は損失の額.外書き[i];
				etax.列[i].譲渡による収入金額.本書き = meisai.譲渡による収入金額.本書き[i];
				etax.列[i].譲渡による収入金額.外書き = meisai.譲渡による収入金額.外書き[i];
				etax.列[i].その他の収入.本書き = meisai.その他の収入.本書き[i];
				etax.列[i].その他の収入.外書き = meisai.その他の収入.外書き[i];
				etax.列[i].総収入金額_計.本書き = meisai.総収入金額_計.本書き[i];
				etax.列[i].総収入金額_計.外書き = meisai.総収入金額_計.外書き[i];
				etax.列[i].手数料等.本書き = meisai.手数料等.本書き[i];
				etax.列[i].手数料等.外書き = meisai.手数料等.外書き[i];
				etax.列[i].項目2に係る取得費.本書き = meisai.項目2に係る取得費.本書き[i];
				etax.列[i].項目2に係る取得費.外書き = meisai.項目2に係る取得費.外書き[i];
				etax.列[i].その他の経費7.本書き = meisai.その他の経費7.本書き[i];
				etax.列[i].その他の経費7.外書き = meisai.その他の経費7.外書き[i];
				etax.列[i].その他の経費8.本書き = meisai.その他の経費8.本書き[i];
				etax.列[i].その他の経費8.外書き = meisai.その他の経費8.外書き[i];
				etax.列[i].その他の経費9.本書き = meisai.その他の経費9.本書き[i];
				etax.列[i].その他の経費9.外書き = meisai.その他の経費9.外書き[i];
				etax.列[i].その他の経費_小計.本書き = meisai.その他の経費_小計.本書き[i];
				etax.列[i].その他の経費_小計.外書き = meisai.その他の経費_小計.外書き[i];
				etax.列[i].必要経費等_計.本書き = meisai.必要経費等_計.本書き[i];
				etax.列[i].必要経費等_計.外書き = meisai.必要経費等_計.外書き[i];
				etax.列[i].所得金額.本書き = meisai.所得金額.本書き[i];
				etax.列[i].所得金額.外書き = meisai.所得金額.外書き[i];
			}
			etax.合計列.差金等決済に係る利益又は損失の額.本書き = meisai.差金等決済に係る利益又は損失の額.本書き合計;
			etax.合計列.差金等決済に係る利益又は損失の額.外書き = meisai.差金等決済に係る利益又は損失の額.外書き合計;
			etax.合計列.譲渡による収入金額.本書き = meisai.譲渡による収入金額.本書き合計;
			etax.合計列.譲渡による収入金額.外書き = meisai.譲渡による収入金額.外書き合計;
			etax.合計列.その他の収入.本書き = meisai.その他の収入.本書き合計;
			etax.合計列.その他の収入.外書き = meisai.その他の収入.外書き合計;
			etax.合計列.総収入金額_計.本書き = meisai.総収入金額_計.本書き合計;
			etax.合計列.総収入金額_計.外書き = meisai.総収入金額_計.外書き合計;
			etax.合計列.手数料等.本書き = meisai.手数料等.本書き合計;
			etax.合計列.手数料等.外書き = meisai.手数料等.外書き合計;
			etax.合計列.項目2に係る取得費.本書き = meisai.項目2に係る取得費.本書き合計;
			etax.合計列.項目2に係る取得費.外書き = meisai.項目2に係る取得費.外書き合計;
			etax.合計列.その他の経費7.本書き = meisai.その他の経費7.本書き合計;
			etax.合計列.その他の経費7.外書き = meisai.その他の経費7.外書き合計;
			etax.合計列.その他の経費8.本書き = meisai.その他の経費8.本書き合計;
			etax.合計列.その他の経費8.外書き = meisai.その他の経費8.外書き合計;
			etax.合計列.その他の経費9.本書き = meisai.その他の経費9.本書き合計;
			etax.合計列.その他の経費9.外書き = meisai.その他の経費9.外書き合計;
			etax.合計列.その他の経費_小計.本書き = meisai.その他の経費_小計.本書き合計;
			etax.合計列.その他の経費_小計.外書き = meisai.その他の経費_小計.外書き合計;
			etax.合計列.必要経費等_計.本書き = meisai.必要経費等_計.本書き合計;
			etax.合計列.必要経費等_計.外書き = meisai.必要経費等_計.外書き合計;
			etax.合計列.所得金額.本書き = meisai.所得金額.本書き合計;
			etax.合計列.所得金額.外書き = meisai.所得金額.外書き合計;
			bhyo.SakimonoMeisaiEtax = etax;
		}

		private static void CleanupSakimonoMeisaiEtax(EtaxChohyo chohyoData)
		{
			if (chohyoData == null) return;
			var bhyo = chohyoData.BHyo.AsV100();
			if (bhyo == null) return;
			bhyo.SakimonoMeisaiEtax = null;
		}

		/// <summary>
		/// 退職明細を次葉用紙に分散する
		/// </summary>
		/// <param name="data">印刷データ</param>
		internal static void 退職所得のある配偶者親族を次葉に分散(申告書B_V11 data)
		{
			var 明細一覧 = data.Page2Main.AsV110().退職所得のある配偶者親族.ToList();

			// 総枚数を設定
			data.SetNumPage2(明細一覧.Count);

			for (var i = 0; i < 明細一覧.Count; i++)
			{
				var pageData = data.Page2[i].AsV110();

				// Each page is cleared before its single entry is added, so entries copied onto
				// pages by SetNumPage2 are not listed twice.
				pageData.退職所得のある配偶者親族.Clear();

				// 1枚に1件ずつ格納する
				pageData.退職所得のある配偶者親族.Add(明細一覧[i]);
			}
		}

		/// <summary>
		/// 譲渡一時所得を次葉用紙に分散する
		/// </summary>
		/// <param name="data">印刷データ</param>
		internal static void 譲渡一時所得を次葉に分散(申告書B_V11 data)
		{
			var 譲渡一時明細 = new System.Collections.Generic.Queue<申告書BPage2譲渡一時所得_V11>
					 (data.Page2Main.雑所得等.Cast<申告書BPage2譲渡一時所得_V11>().Where(x => !x.IsBlank));

			// With no non-blank entries the list is emptied and the page count is left unchanged.
			if (譲渡一時明細.Count == 0)
			{
				data.Page2Main.雑所得等.Clear();
				return;
			}

			// Two entries fit on one continuation page, so 5 entries give Ceiling(2.5) = 3 pages
			// holding 2, 2 and 1.
			var page = (int)Math.Ceiling(譲渡一時明細.Count / 2.0);
			data.SetNumPage2(page);
			foreach (var item in data.Page2)
			{
				item.雑所得等.Clear();
				// Fills each page up to two entries in queue order; once the queue is empty the
				// remaining pages stay cleared.
				while (item.雑所得等.Count < 2 && 譲渡一時明細.Count > 0)
				{
					item.雑所得等.Add(譲渡一時明細.Dequeue());
				}
			}
		}

		private static decimal? SumOrNull(params decimal?[] values)
		{
			// Returns null only when every value is null; otherwise nulls are skipped, e.g. (null,
			// 300, 200) gives 500.
			if (!values.Any(v => v.HasValue)) return null;
			return values.Where(v => v.HasValue).Sum();
		}

		internal static void SetupJotoshotoku_Goukeigaku(EtaxChohyo chohyoData)
		{
			var data = chohyoData.BHyo.AsV130();
			Action<申告書BTochiTatePage3譲渡所得金額の計算等_V13, 申告書BTochiTatePage3譲渡所得金額の計算等_V13>
					Plus = (記録対象, 合算対象) =>
					{
						// SumOrNull keeps the total null until at least one addend has a value, so
						// a group whose rows are all blank does not output a 0 total.
						記録対象.収入金額_長短期別合計額 = SumOrNull(記録対象.収入金額_長短期別合計額, 合算対象.譲渡所得金額の計算_収入金額);
						記録対象.必要経費_長短期別合計額 = SumOrNull(記録対象.必要経費_長短期別合計額, 合算対象.譲渡所得金額の計算_必要経費);
						記録対象.差引金額_長短期別合計額 = SumOrNull(記録対象.差引金額_長短期別合計額, 合算対象.譲渡所得金額の計算_差引金額);
						記録対象.特別控除額_長短期別合計額 = SumOrNull(記録対象.特別控除額_長短期別合計額, 合算対象.譲渡所得金額の計算_特別控除額);
						記録対象.譲渡所得金額_長短期別合計額 = SumOrNull(記録対象.譲渡所得金額_長短期別合計額, 合算対象.譲渡所得金額の計算_譲渡所得金額);
					};

			var 長期ColumnCount = 0;
			var 短期ColumnCount = 0;
			var 記録対象明細行_長期 = default(申告書BTochiTatePage3譲渡所得金額の計算等_V13);
			var 記録対象明細行_短期 = default(申告書BTochiTatePage3譲渡所得金額の計算等_V13);

			for (var pageIndex = 0; pageIndex < chohyoData.譲渡所得の内訳書_土地建物用_作成枚数; pageIndex++)
			{
				var page = data.TochiTate[pageIndex];
				foreach (var item in page.TochiTatePage3.譲渡所得金額の計算等.Cast<申告書BTochiTatePage3譲渡所得金額の計算等_V13>())
				{
					switch (item.譲渡所得金額の計算_長期短期区分)
					{
						case 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分.長期:
							// The first row of each term group becomes the row that carries the
							// group total, and every row, including that first one, is added into
							// it by Plus.
							if (長期ColumnCount == 0)
							{
								記録対象明細行_長期 = item;
								記録対象明細行_長期.長短期別合計額_出力あり = true;
							}
							長期ColumnCount++;
							Plus(記録対象明細行_長期, item);
							break;
						case 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分.短期:
							if (短期ColumnCount == 0)
							{
								記録対象明細行_短期 = item;
								記録対象明細行_短期.長短期別合計額_出力あり = true;
							}
							短期ColumnCount++;
							Plus(記録対象明細行_短期, item);
							break;
					}

				}
			}

			InitGoukeiIfNeeded(長期ColumnCount, 記録対象明細行_長期);
			InitGoukeiIfNeeded(短期ColumnCount, 記録対象明細行_短期);
		}

		private static void InitGoukeiIfNeeded(int count, 申告書BTochiTatePage3譲渡所得金額の計算等_V13 記録対象明細行)
		{
			// Totals are kept only when a long or short term group has two or more rows; with one
			// row the total would just repeat it, so it is cleared and its output flag turned off.
			if (count >= 2 || 記録対象明細行 == null) return;
			記録対象明細行.収入金額_長短期別合計額 = null;
			記録対象明細行.必要経費_長短期別合計額 = null;
			記録対象明細行.差引金額_長短期別合計額 = null;
			記録対象明細行.特別控除額_長短期別合計額 = null;
			記録対象明細行.譲渡所得金額_長短期別合計額 = null;
			記録対象明細行.長短期別合計額_出力あり = false;
		}

		private static void ProcessChohyoData(EtaxChohyo chohyoData)
		{
			ReplaceZeroOrNullToNullForSotogaki(chohyoData);
			SetupSakimonoMeisaiEtax(chohyoData);

			退職所得のある配偶者親族を次葉に分散(chohyoData.BHyo.AsV110());
			譲渡一時所得を次葉に分散(chohyoData.BHyo.AsV110());

			if (chohyoData.譲渡所得の内訳書_土地建物用_作成枚数 > 0)
			{
				if (chohyoData.BHyo != null)
				{
					if (chohyoData.BHyo is 申告書B_V13)
					{
						SetupJotoshotoku_Goukeigaku(chohyoData);
					}
				}
			}
		}

		private static XDocument Serialize(EtaxChohyo ChohyoData, ErrorInfo errInfo)
		{
			errInfo.UserLog.JigyoshoName = ChohyoData.Jigyosho.JigyoshoName;
			return Serialize(ChohyoData);
		}

		protected virtual EtaxChohyo テストデータ取得(bool withSoshinhyo) { return null; }
		protected virtual bool 自動テスト用スタブ { get { return false; } }

		private XDocument FetchChohyoData(ErrorInfo errInfo, bool withSoshinhyo)
		{
			string process = null;
			ChohyoDataCheckException cdcex = null;
			EtaxChohyo chohyoData = null;

			// 自動テスト用スタブの時はサーバに接続しない
			if (!自動テスト用スタブ) SetupServiceEndpoint();

			try
			{
				process = StaticRes.Process_ChohyoCheck;
				// ここから帳票作成
				if (自動テスト用スタブ)
				{
					chohyoData = テストデータ取得(withSoshinhyo);
				}
				else
				{
					chohyoData = FetchChohyoData(withSoshinhyo);
				}
				if (chohyoData == null)
				{
					return null;
				}
				ProcessChohyoData(chohyoData);
				return Serialize(chohyoData, errInfo);
			}
			catch (ChohyoDataCheckException ex)
			{
				// Errorの場合はRethrowする
				if (ex.Severity == Severities.Error) throw;

				// それ以外の場合は帳票の作成を許可する
				chohyoData = ex.ChohyoData;
				cdcex = ex;
				ProcessChohyoData(chohyoData);
				return Serialize(chohyoData, errInfo);
			}
			finally
			{
				errInfo.Process = process;
				errInfo.Cdcex = cdcex;
				errInfo.ChohyoData = chohyoData;
			}
		}

		private String EtaxOutputImpl(String dstPath,
																		EtaxErrorLog userlog,
																		Func<ErrorInfo, bool, XDocument> FetchChohyoDataAction,
																		Action<EtaxOutputException, EtaxErrorLog> EtaxOutputExceptionHandlerAction,
																		Action<Exception, EtaxErrorLog, string> ExceptionHandlerAction)
		{
			var isReturnXml = false;
			var rtrnXml = default(String);
			// An empty path means the caller wants the XML back as a string; a temp file name is
			// still created, though the string path never writes to it.
			if (String.IsNullOrEmpty(dstPath))
			{
				isReturnXml = true;
				dstPath = System.IO.Path.GetTempFileName();
			}
			var process = default(String);
			var chohyoData = default(EtaxChohyo);

			var xdoc = default(XDocument);

			try
			{
				ChohyoDataCheckException cdcex = null;
				var errinfo = new ErrorInfo { UserLog = userlog };
				var chohyoSource = FetchChohyoDataAction.Invoke(errinfo, isReturnXml);
				// A null source means there was nothing to output, and the caller gets an empty
				// string with no error logged.
				if (chohyoSource == null) return String.Empty;
				process = errinfo.Process;
				cdcex = errinfo.Cdcex;
				userlog = errinfo.UserLog;
				chohyoData = errinfo.ChohyoData;

				// Strip must run before the transform so that empty and nil elements from
				// serialization do not reach the stylesheet.
				EtaxOutputPlugin.Strip(chohyoSource.Root);

				userlog.Nenbun = 0;
				var dt = DateTime.MinValue;
				// The first BOP element whose text parses as a date sets the year for the user
				// log; Any stops at that match, so dt holds that element's date. If none parses,
				// Nenbun stays 0.
				if (chohyoSource.Root.
					Descendants("BOP")
					.Any(n => DateTime.TryParse(n.Value, out dt)))
				{
					userlog.Nenbun = dt.Year;
				}

				// ここからe-Tax
				process = StaticRes.Process_Xslt;
				xdoc = EtaxOutputPlugin.TransformExceptionWrapper(chohyoSource);
				// The schemaLocation attribute is taken off before validation and output.
				RemoveAttributesForDeveloping(xdoc);

				process = StaticRes.Process_Validation;
				EtaxOutputPlugin.Validate(xdoc);
				// Comments are removed only after validation so that they are not present in the
				// returned or saved XML.
				xdoc.Root.DescendantNodes().OfType<XComment>().Remove();

				if (isReturnXml)
				{
					var sb = new StringBuilder();
					using (var sw = new StringWriter(sb))
					{
						xdoc.Save(sw, SaveOptions.DisableFormatting);
					}
					rtrnXml = sb.ToString();
					var s = "encoding=\"utf-16\"";
					var index = rtrnXml.IndexOf(s);
					// Save to a StringWriter always declares utf-16, so the declaration is
					// rewritten to utf-8 for the caller; IndexOf returns -1 if the text is absent,
					// which would make Substring fail, so this relies on the declaration always
					// being written.
					rtrnXml = rtrnXml.Substring(0, index) + @"encoding=""utf-8""" + rtrnXml.Substring(index + s.Length);
				}
				else
				{
					EtaxOutputPlugin.SaveToFile(xdoc, dstPath);
				}

				// The timestamp is marked only on real runs; under the test stub chohyoData comes
				// from test data.
				if (自動テスト用スタブ == false)
				{
					chohyoData.MarkTimestamp();
				}

				// A non-error check exception still allowed the file to be produced; it is
				// reported to the user only after the output succeeded.
				if (cdcex != null) EtaxOutputExceptionHandlerAction(cdcex, userlog);

				return rtrnXml;
			}
			catch (EtaxOutputException ex1)
			{
				try
				{
					EtaxOutputExceptionHandlerAction(ex1, userlog);
				}
				catch (Exception ex2)
				{
					ExceptionHandlerAction(ex2, userlog, process);
				}
				// The handler's own failure is logged as an internal error, but the original
				// EtaxOutputException is always rethrown to the caller.
				throw;
			}
			catch (Exception ex)
			{
				ExceptionHandlerAction(ex, userlog, process);
				// Any other failure is logged with the step name in process and then wrapped, so
				// callers only see EtaxOutputException types.
				throw new EtaxOtherException(ex);
			}
			finally
			{
				// The e-Tax form of the futures detail is built only for serialization and is
				// removed here on every path, including failures; chohyoData may still be null,
				// which the cleanup checks.
				CleanupSakimonoMeisaiEtax(chohyoData);
				if (userlog != null)
				{
					userlog.Dispose();
				}
			}
		}

		protected virtual int KaikeiMajorVersion
		{
			get { return System.Diagnostics.Process.GetCurrentProcess().MainModule.FileVersionInfo.FileMajorPart; }
		}

		private void SetupServiceEndpoint()
		{
			var bizUriSvc = new ServiceProxy<IBizServiceURIService>(ServiceEndpoint.BizServiceURIServiceURI + "/" + KaikeiMajorVersion);
			try
			{
				Obtato.Kaikei.Shotoku.ServiceEndpoint.Initialize(bizUriSvc.Channel.GetAditonalArgs());
				bizUriSvc.Close();
			}
			catch
			{
				bizUriSvc.Abort();
				throw;
			}
		}

		internal event EventHandler<ChohyoDataLoadedEventArgs> ChohyoDataLoaded;
		internal event EventHandler<ChohyoDataLoadedEventArgs> SummedUp;

		private EtaxChohyo FetchChohyoData(Boolean withSoshinhyo)
		{
			Logger.Log("Fetch EtaxSource", Category.Info, Priority.Low);

			var chohyoData = new EtaxChohyo();
			chohyoData.ChohyoDataLoaded += (s, e) =>
			{
				if (ChohyoDataLoaded != null) ChohyoDataLoaded(this, e);
			};
			chohyoData.SummedUp += (s, e) =>
			{
				if (SummedUp != null) SummedUp(this, e);
			};

			chohyoData.Load();
			// No form marked for output means nothing to produce; returning null makes the caller
			// return an empty result.
			if (chohyoData.HasOutputChohyo == false)
			{
				return null;
			}
			if (withSoshinhyo)
			{
				chohyoData.SetEtaxSoshinhyoData();
				chohyoData.EtaxSoshinhyo.Output = true;
				// A blank user code is filled with sixteen zeros when the cover sheet is produced.
				if (string.IsNullOrEmpty(chohyoData.Settei.userCode))
				{
					chohyoData.Settei.userCode = "0000000000000000";
				}
			}

			/* 帳票エラーがある場合は例外にする */
			if (0 < chohyoData.帳票エラー情報.エラー発生帳票名.Count() ||
				青色申告特別控除エラー.None != chohyoData.青色申告特別控除エラー &&
				青色申告特別控除エラー.既定で55万円の控除が入力されています != chohyoData.青色申告特別控除エラー)
			{
				throw new ChohyoDataCheckException(chohyoData);
			}
			return chohyoData;
		}

		public static XDocument TransformExceptionWrapper(XDocument chohyo)
		{
			try
			{
				return Transform(chohyo);
			}
			catch (System.Xml.Xsl.XsltException ex)
			{
				throw new EtaxXsltException(ex);
			}
			catch (System.Xml.XmlException ex)
			{
				throw new EtaxXsltException(ex);
			}
		}

		private static void RemoveAttributesForDeveloping(XDocument xtx)
		{
			Logger.Log("RemoveAttributesForDeveloping", Category.Info, Priority.Low);
			var nsShotoku = (XNamespace)@"http://xml.e-tax.nta.go.jp/XSD/shotoku";
			var xsi = (XNamespace)@"http://www.w3.org/2001/XMLSchema-instance";
			xtx.Elements(nsShotoku + "DATA").Attributes(xsi + "schemaLocation").Remove();
		}

		protected virtual bool SuppressMessageBox { get { return false; } }

		private void EtaxOutputExceptionHandler(EtaxOutputException e, EtaxErrorLog log)
		{
			if (e == null) return;
			Logger.LogException(e, Priority.Medium);
			if (log != null && e.GetType() != typeof(ChohyoDataCheckException))
			{
				log.Write(e.FriendlyMessages);
			}
			if (SuppressMessageBox == false)
			{
				ShowMessageBox(e);
			}
		}

		private void ExceptionHandler(Exception e, EtaxErrorLog log, string process)
		{
			if (e == null) return;
			Logger.LogException(e, Priority.High);
			if (log != null)
			{
				log.Write(new XElement("Message",
																new XElement("Process", process),
																new XElement("Msg",
																						 new XAttribute("Severity", "Error"),
																						 StaticRes.Err_Internal)
													)
									);
			}

			if (SuppressMessageBox == false)
			{
				ShowUnexpectedError(e);
			}
		}

		public string ErrorLogDir { get; set; } = Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);

		public string ErrorLogPath
		{
			get
			{
				// Picks the first desktop file name not yet taken, e.g. with the base name and
				// "(1)" present it picks "(2)"; the name is then kept until it is reset to empty.
				if (_errorLogPath == null || _errorLogPath == string.Empty)
				{
					var template = Path.Combine(ErrorLogDir, "経理ソフト e-Tax データの書き出しエラー{0}.txt");
					var num = 0;
					while (File.Exists(_errorLogPath = String.Format(template, num == 0 ? "" : String.Format("({0})", num))))
					{
						num++;
					}
				}

				return _errorLogPath;
			}
			set
			{
				Logger.Log(String.Format("set_ErrorLogPath({0})", value), Category.Info, Priority.Low);
				_errorLogPath = value;
			}
		}

		private string _errorLogPath;

		private static void SaveToFile(XDocument xdoc, string dstPath)
		{
			Logger.Log("SaveToFile", Category.Info, Priority.Low);
			try
			{
				xdoc.Save(dstPath, SaveOptions.DisableFormatting);
			}
			catch (Exception ex)
			{
				var innerExceptionText = XtxFileOutputException.GetExceptionText(ex);
				// Only messages matching the "target not found" pattern are wrapped as an
				// output-file error with the path; anything else is rethrown as it is.
				if (innerExceptionText != string.Empty)
				{
					throw new XtxFileOutputException(dstPath, ex);
				}
				else
				{
					throw;
				}
			}
		}

		private static void WriteToMemory(XDocument xdoc, System.Text.StringBuilder sb)
		{
			Logger.Log("SaveToFile", Category.Info, Priority.Low);
			try
			{
				using (var sw = new StringWriter(sb))
				{
					xdoc.Save(sw, SaveOptions.DisableFormatting);
				}
			}
			catch (Exception ex)
			{
				var innerExceptionText = XtxFileOutputException.GetExceptionText(ex);
				if (innerExceptionText != string.Empty)
				{
					throw new XtxFileOutputException(String.Empty, ex);
				}
				else
				{
					throw;
				}
			}
		}

		[Conditional("DEBUG")]
		private static void SaveToFileForDebug(XDocument xdoc, string dstPath)
		{
			if (xdoc == null) return;

			try
			{
				EtaxOutputPlugin.SaveToFile(xdoc, dstPath);
			}
			catch
			{
			}
		}

		#region serialize

		public static XDocument Serialize<T>(T src)
		{
			var result = new XDocument();
			using (var xw = result.CreateWriter())
			{
				var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
				serializer.Serialize(xw, src);
			}
			return result;
		}

		public static void Strip(XElement src)
		{
			var xsi = (XNamespace)@"http://www.w3.org/2001/XMLSchema-instance";
			// Removes elements that are self-closed, marked nil="true" (matched by local name
			// only, not the xsi namespace), or have no text at all; a parent whose children are
			// all empty also has empty Value and is removed with them.
			src.DescendantsAndSelf()
				.Where(e => e.IsEmpty ||
					e.Attributes("nil").Any(nil => nil.Value == "true") ||
					e.Value.Length == 0
					)
				.Remove();
			// Only leaf elements are rewritten, because SetValue on an element with children would
			// replace those children with plain text.
			foreach (var e in src.DescendantsAndSelf()
				.Where(e => e.HasElements == false))
			{
				e.SetValue(Regex.Replace(e.Value, "[\r\n\t]", string.Empty));
			}
		}
		#endregion

		private object _lockCall = new object();

		public static XDocument Transform(XDocument src)
		{
			Logger.Log("Transform", Category.Info, Priority.Low);
			var xslt = new XslCompiledTransform();
			xslt.Load(typeof(RootXslt));
			return Transform(src, xslt);
		}

		public static XDocument Transform(XDocument src, String stylesheetUri, Boolean debug)
		{
			var xslt = new XslCompiledTransform(debug);
			xslt.Load(stylesheetUri);
			return Transform(src, xslt);
		}

		public static XDocument Transform(XDocument src, XslCompiledTransform xslt)
		{
			var args = new XsltArgumentList();
			// The stylesheet calls helper functions through this namespace, so it must match the
			// one the stylesheet declares.
			args.AddExtensionObject("http://www.vendor.example/account/etax", new XsltExtension());

			var xdoc = new XDocument();
			using (var xw = xdoc.CreateWriter())
			using (var xr = src.CreateReader())
			{
				xslt.Transform(xr, args, xw);
				return xdoc;
			}
		}

		public static void Validate(XDocument src)
		{
			Logger.Log("Validate", Category.Info, Priority.Low);
			var validator = new EtaxValidationException(src.Root);
			src.Validate(SchemaSet,
				new ValidationEventHandler((o, e) => validator.Add((XObject)o, (XmlSchemaValidationException)e.Exception)),
				true);
			// On schema failure the character check still runs so both kinds of problem can be
			// reported together; without a character failure only the schema errors are thrown.
			if (src.Root.GetSchemaInfo().Validity != XmlSchemaValidity.Valid)
			{
				try
				{
					EtaxCharValidator.ValidateEtaxChars(src);
				}
				catch (EtaxCharValidationException ex)
				{
					throw new EtaxOutputExceptionAggregator(new EtaxOutputException[] { validator, ex });
				}
				throw validator;
			}
			// A valid document is still checked for characters e-Tax does not accept.
			EtaxCharValidator.ValidateEtaxChars(src);
		}

		private void ShowUnexpectedError(Exception e)
		{
			var current = System.Diagnostics.Process.GetCurrentProcess();
			MessageBox.Show(new Win32WindowWrapper(current.MainWindowHandle), StaticRes.Emsg_Internal, StaticRes.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void ShowMessageBox(EtaxOutputException e)
		{
			var icon = MessageBoxIcon.None;
			switch (e.Severity)
			{
				case Severities.Error:
					icon = MessageBoxIcon.Error;
					break;
				case Severities.Warning:
					icon = MessageBoxIcon.Warning;
					break;
				case Severities.Information:
					icon = MessageBoxIcon.Information;
					break;
				default:
					// 処理なし
					break;
			}

			var current = System.Diagnostics.Process.GetCurrentProcess();
			MessageBox.Show(new Win32WindowWrapper(current.MainWindowHandle), e.MessageBoxText, StaticRes.ProductName, MessageBoxButtons.OK, icon);
		}

		public void EtaxOutputAsync(string dstPath)
		{
			Action<string> dlg = this.EtaxOutputImpl;
			// Only EtaxOutputException is passed to the completed event; any other exception from
			// the work is not caught here.
			dlg.BeginInvoke(dstPath, ar =>
			{
				EtaxOutputException ex = null;
				try
				{
					dlg.EndInvoke(ar);
				}
				catch (EtaxOutputException e)
				{
					ex = e;
				}
				RaiseEtaxOutputCompleted(ex, false);
			}, null);
		}

		public event System.ComponentModel.AsyncCompletedEventHandler EtaxOutputCompleted;

		private void RaiseEtaxOutputCompleted(EtaxOutputException e, bool canceled)
		{
			var handler = this.EtaxOutputCompleted;
			if (handler != null)
			{
				handler(this,
					new System.ComponentModel.AsyncCompletedEventArgs(e, canceled, null));
			}
		}

		public bool ShowSoshinhyoSettei(IntPtr hParent)
		{
			var data = default(所得税申告書_V2_0);
			IDictionary<お知らせメッセージID, お知らせ項目> omdic = new SortedDictionary<お知らせメッセージID, お知らせ項目>();
			IETax帳票エラー情報 userlog = null;
			var dlg = default(ProgressDialog);

			try
			{
				dlg = new ProgressDialog();
				dlg.Show();
				// The return data is loaded off the UI thread while messages are pumped, so the
				// progress dialog keeps drawing.
				Func<所得税申告書_V2_0> f2m = () => 帳票選択設定();
				var ar = f2m.BeginInvoke(null, null);
				while (!ar.IsCompleted)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(10);
				}
				data = f2m.EndInvoke(ar);
				EtaxOutputPlugin.提出書類の識別(data);
			}
			finally
			{
				dlg.Close();
				dlg = default(ProgressDialog);
			}

			using (new DummyWindowManager(hParent))
			{
				var soshinhyoSetteidata = data.申告書B.AsV80().申告書等送信票設定;
				var dialog = new SoshinhyoSetteiDialog(hParent, soshinhyoSetteidata);
				// Cancelling the settings dialog returns before anything is saved.
				if (dialog.ShowDialog() != true) return false;
			}

			Action save = () =>
			{
				using (var k = KessanshoAdapterContainer.Create())
				using (var s = new 申告設定_Model())
				using (var kojinbango = 個人番号_Model.Factory(s))
				using (var m = 所得税申告書_Model.Factory(k, omdic, s, userlog, kojinbango))
				{
					m.SaveData(data);
				}
			};

			var ar2 = save.BeginInvoke(null, null);
			while (!ar2.IsCompleted)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			save.EndInvoke(ar2);
			return true;
		}

		internal 所得税申告書_V2_0 帳票選択設定(所得税申告書 dat = null)
		{
			IDictionary<お知らせメッセージID, お知らせ項目> omdic = new SortedDictionary<お知らせメッセージID, お知らせ項目>();
			IETax帳票エラー情報 userlog = null;

			SetupServiceEndpoint();

			using (var k = KessanshoAdapterContainer.Create())
			using (var s = new 申告設定_Model())
			using (var kojinbango = 個人番号_Model.Factory(s))
			using (var m = 所得税申告書_Model.Factory(k, omdic, s, userlog, kojinbango))
			{
				if (dat == null) dat = m.LoadData(true);
				// The form selection is rebuilt from the business settings each time: blue or
				// white return, and business type in priority order general, farming, real estate.
				dat.AsV20().帳票選択.申告区分 = (k.JigyoshoAdp.ShinkokuKind == Obtato.Kaikei.Shotoku.Data.ShinkokuKind.青色
					? Kaikei.Shotoku.Data.申告区分.青色
					: Kaikei.Shotoku.Data.申告区分.白色);
				if (k.JigyoshoAdp.IsIppan) dat.AsV20().帳票選択.事業種別 = Kaikei.Shotoku.Data.事業種別.一般;
				else if (k.JigyoshoAdp.IsNogyo) dat.AsV20().帳票選択.事業種別 = Kaikei.Shotoku.Data.事業種別.農業;
				else if (k.JigyoshoAdp.IsFudosan) dat.AsV20().帳票選択.事業種別 = Kaikei.Shotoku.Data.事業種別.不動産;
				if (k.JigyoshoAdp.IsFudosanKengyo)
					dat.AsV20().帳票選択.不動産兼業か = true;
				return dat.AsV20();
			}
		}

		internal static void 提出書類の識別(所得税申告書_V2_0 data)
		{
			var soshinInfo = data.申告書B.AsV80().申告書等送信票設定;
			var iryouhi = data.申告書B.AsV80().Iryouhi.AsV90();
			// First throws if any listed document ID is missing from the cover sheet list, so
			// every ID used below must exist in it.
			var soshinDoc_01_Shinkokusho = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._01_申告書);
			var soshinDoc_02_Daisanhyo = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._02_申告書第三表);
			var soshinDoc_03_Daiyonhyo = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._03_申告書第四表);
			var soshinDoc_04_AoiroKessanIppan = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._04_青色申告決算書_一般用);
			var soshinDoc_05_AoiroKessanNogyo = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._05_青色申告決算書_農業所得用);
			var soshinDoc_06_AoiroKessanFudosan = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._06_青色申告決算書_不動産所得用);
			var soshinDoc_07_ShushiUchiwakeIppan = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._07_収支内訳書_一般用);
			var soshinDoc_08_ShushiUchiwakeFudosan = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._08_収支内訳書_不動産所得用);
			var soshinDoc_09_ShotokuUchiwake = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._09_所得の内訳書);
			var soshinDoc_10_KabushikiMeisai = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._10_株式等に係る譲渡所得等の金額の計算明細書);
			var soshinDoc_11_JojoKabushikiFuhyo = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._11_確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用);
			var soshinDoc_31_SakimonoMeisai = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._31_先物取引に係る雑所得等の金額の計算明細書);
			var soshinDoc_32_SakimonoFuhyo = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._32_確定申告書付表_先物取引に係る繰越損失用);
			var soshinDoc_12_TochiTateJoto = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._12_譲渡所得の内訳書_土地_建物用);
			var soshinDoc_13_Iryouhi = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._13_医療費控除の明細書);
			var soshinDoc_14_Selfmedication = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._14_セルフメディケーション税制の明細書);
			var soshinDoc_15_IryouhiTsuchi = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._15_医療費通知);
			var soshinDoc_16_SogoJoto = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._16_譲渡所得の内訳書_総合譲渡用);
			var soshinDoc_17_KyojuyoJotoSonshitsu = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._17_居住用財産の譲渡損失の金額の明細書);
			var soshinDoc_18_KyojuyoKurikoshi = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._18_居住用財産の譲渡損失の損益通算及び繰越控除の計算明細書);
			var soshinDoc_19_JotoTempu = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._19_譲渡に関する添付書類);
			var soshinDoc_20_IryouhiRyoshusho = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._20_医療費の領収書);
			var soshinDoc_21_Torikumi = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._21_一定の取組を行ったことを明らかにする書類);
			var soshinDoc_26_JutakuKariirekin = soshinInfo.提出書類リスト.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._26_住宅借入金等特別控除額の計算明細書);

			soshinDoc_01_Shinkokusho.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.電子送信;
			soshinDoc_01_Shinkokusho.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.申告書等;

			if (data.帳票選択.第三表)
			{
				soshinDoc_02_Daisanhyo.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.申告書等;
				soshinDoc_02_Daisanhyo.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.電子送信;
			}
			else
			{
				soshinDoc_02_Daisanhyo.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_02_Daisanhyo.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			if (data.帳票選択.第四表)
			{
				soshinDoc_03_Daiyonhyo.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.申告書等;
				soshinDoc_03_Daiyonhyo.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.電子送信;
			}
			else
			{
				soshinDoc_03_Daiyonhyo.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_03_Daiyonhyo.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			if (data.帳票選択.申告区分 == Kaikei.Shotoku.Data.申告区分.青色 && data.帳票選択.事業種別 == Kaikei.Shotoku.Data.事業種別.一般)
			{
				soshinDoc_04_AoiroKessanIppan.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.申告書等;
				soshinDoc_04_AoiroKessanIppan.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.電子送信;
			}
			else
			{
				soshinDoc_04_AoiroKessanIppan.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_04_AoiroKessanIppan.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			if (data.帳票選択.申告区分 == Kaikei.Shotoku.Data.申告区分.青色 && data.帳票選択.事業種別 == Kaikei.Shotoku.Data.事業種別.農業)
			{
				soshinDoc_05_AoiroKessanNogyo.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.申告書等;
				soshinDoc_05_AoiroKessanNogyo.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.電子送信;
			}
			else
			{
				soshinDoc_05_AoiroKessanNogyo.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_05_AoiroKessanNogyo.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			if (data.帳票選択.申告区分 == Kaikei.Shotoku.Data.申告区分.青色 &&
				(data.帳票選択.事業種別 == Kaikei.Shotoku.Data.事業種別.不動産 || data.帳票選択.不動産兼業か))
			{
				soshinDoc_06_AoiroKessanFudosan.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.申告書等;
				soshinDoc_06_AoiroKessanFudosan.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.電子送信;
			}
			else
			{
				soshinDoc_06_AoiroKessanFudosan.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_06_AoiroKessanFudosan.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			if (data.帳票選択.申告区分 == Kaikei.Shotoku.Data.申告区分.白色 && data.帳票選択.事業種別 == Kaikei.Shotoku.Data.事業種別.一般)
			{
				soshinDoc_07_ShushiUchiwakeIppan.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.申告書等;
				soshinDoc_07_ShushiUchiwakeIppan.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.電子送信;
			}
			else
			{
				soshinDoc_07_ShushiUchiwakeIppan.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_07_ShushiUchiwakeIppan.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			if (data.帳票選択.申告区分 == Kaikei.Shotoku.Data.申告区分.白色 &&
				(data.帳票選択.事業種別 == Kaikei.Shotoku.Data.事業種別.不動産 || data.帳票選択.不動産兼業か))
			{
				soshinDoc_08_ShushiUchiwakeFudosan.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.申告書等;
				soshinDoc_08_ShushiUchiwakeFudosan.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.電子送信;
			}
			else
			{
				soshinDoc_08_ShushiUchiwakeFudosan.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_08_ShushiUchiwakeFudosan.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			if ((data.帳票選択.第三表 || data.帳票選択.第四表) && data.帳票選択.株式等に係る譲渡所得等の金額の計算明細書)
			{
				soshinDoc_10_KabushikiMeisai.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.申告書等;
				soshinDoc_10_KabushikiMeisai.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.電子送信;
			}
			else
			{
				soshinDoc_10_KabushikiMeisai.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_10_KabushikiMeisai.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			if ((data.帳票選択.第三表 || data.帳票選択.第四表) && data.帳票選択.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用)
			{
				soshinDoc_11_JojoKabushikiFuhyo.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.申告書等;
				soshinDoc_11_JojoKabushikiFuhyo.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.電子送信;
			}
			else
			{
				soshinDoc_11_JojoKabushikiFuhyo.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_11_JojoKabushikiFuhyo.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			if ((data.帳票選択.第三表 || data.帳票選択.第四表) && data.帳票選択.先物取引に係る雑所得等の金額の計算明細書)
			{
				soshinDoc_31_SakimonoMeisai.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.申告書等;
				soshinDoc_31_SakimonoMeisai.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.電子送信;
			}
			else
			{
				soshinDoc_31_SakimonoMeisai.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_31_SakimonoMeisai.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			if ((data.帳票選択.第三表 || data.帳票選択.第四表) && data.帳票選択.確定申告書付表_先物取引に係る繰越損失用)
			{
				soshinDoc_32_SakimonoFuhyo.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.申告書等;
				soshinDoc_32_SakimonoFuhyo.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.電子送信;
			}
			else
			{
				soshinDoc_32_SakimonoFuhyo.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_32_SakimonoFuhyo.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			if ((data.帳票選択.第三表 || data.帳票選択.第四表) && data.帳票選択.譲渡所得の内訳書_土地_建物用)
			{
				soshinDoc_12_TochiTateJoto.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.申告書等;
				soshinDoc_12_TochiTateJoto.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.電子送信;
			}
			else
			{
				soshinDoc_12_TochiTateJoto.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_12_TochiTateJoto.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			if (data.申告書B.AsV80().Shotoku.明細.Count() > 0)
			{
				soshinDoc_09_ShotokuUchiwake.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.申告書等;
				soshinDoc_09_ShotokuUchiwake.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.電子送信;
			}
			else
			{
				soshinDoc_09_ShotokuUchiwake.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_09_ShotokuUchiwake.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			if (iryouhi.セルフメディケーション税制の適用を受ける == false &&
				(iryouhi.Enum医療費控除の明細().Count() > 0 ||
					iryouhi.医療費通知_額 != null || iryouhi.医療費通知_支払った額 != null || iryouhi.医療費通知_補填される金額 != null))
			{
				soshinDoc_13_Iryouhi.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.申告書等;
				soshinDoc_13_Iryouhi.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.電子送信;
			}
			else
			{
				soshinDoc_13_Iryouhi.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_13_Iryouhi.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			if (iryouhi.セルフメディケーション税制の適用を受ける && iryouhi.Enumセルフメディケーション税制の明細().Count() > 0)
			{
				soshinDoc_14_Selfmedication.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.申告書等;
				soshinDoc_14_Selfmedication.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.電子送信;
			}
			else
			{
				soshinDoc_14_Selfmedication.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_14_Selfmedication.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			// The receipt line follows the medical expense statement: omitted when omission is
			// chosen, otherwise attached, keeping a paper mail choice the user already made.
			if (soshinDoc_13_Iryouhi.書類種別 != Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要)
			{
				if (iryouhi.提出省略 == true)
				{
					soshinDoc_20_IryouhiRyoshusho.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.提出省略;
					soshinDoc_20_IryouhiRyoshusho.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.省略;
				}
				else
				{
					if (soshinDoc_20_IryouhiRyoshusho.Typed提出区分 != Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.書面送付)
					{
						soshinDoc_20_IryouhiRyoshusho.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
					}
					soshinDoc_20_IryouhiRyoshusho.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.添付;
				}
			}

			else
			{
				soshinDoc_20_IryouhiRyoshusho.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_20_IryouhiRyoshusho.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			// The proof of health efforts is listed as omitted only when the self-medication
			// statement is sent and an effort or issuer name was entered.
			if (soshinDoc_14_Selfmedication.書類種別 != Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要 &&
				(!string.IsNullOrEmpty(iryouhi.取組内容) || !string.IsNullOrEmpty(iryouhi.発行者名)))
			{
				soshinDoc_21_Torikumi.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.提出省略;
				soshinDoc_21_Torikumi.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.省略;
			}
			else
			{
				soshinDoc_21_Torikumi.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_21_Torikumi.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			if (data.帳票選択.第四表 &&
				(data.申告書B.AsV80().Shinkoku4Page1.B_譲渡_短期_総合_E損失額又は所得金額下段 != null ||
				 data.申告書B.AsV80().Shinkoku4Page1.B_譲渡_長期_総合_E損失額又は所得金額下段 != null))
			{
				soshinDoc_16_SogoJoto.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.書面送付;
				soshinDoc_16_SogoJoto.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.添付_原本;
			}
			else if (data.帳票選択.第四表 == false &&
				(data.申告書B.AsV80().Page1.AsV60().収入金額等.総合譲渡_短期_ケ != null ||
				 data.申告書B.AsV80().Page1.AsV60().収入金額等.総合譲渡_長期_コ != null))
			{
				soshinDoc_16_SogoJoto.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.書面送付;
				soshinDoc_16_SogoJoto.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.添付_原本;
			}
			else
			{
				soshinDoc_16_SogoJoto.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_16_SogoJoto.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			if (iryouhi.セルフメディケーション税制の適用を受ける == false &&
					 (iryouhi.医療費通知_額 != null || iryouhi.医療費通知_支払った額 != null ||
						iryouhi.医療費通知_補填される金額 != null))
			{
				soshinDoc_15_IryouhiTsuchi.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.提出省略;
				soshinDoc_15_IryouhiTsuchi.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.省略;
			}
			else
			{
				soshinDoc_15_IryouhiTsuchi.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_15_IryouhiTsuchi.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			{
				var zeikin = data.申告書B.Page1.AsV60().税金の計算.AsV90();
				var 住宅借入金等特別控除区分2 = zeikin.住宅借入金等特別控除区分2 ?? 0M;
				// 住宅借入金等特別控除がある場合は、計算明細書を添付する
				if ((Amount)zeikin.住宅借入金等特別控除_30 > (Amount)(decimal?)0M && 住宅借入金等特別控除区分2 != 1)
				{
					soshinDoc_26_JutakuKariirekin.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.書面送付;
					soshinDoc_26_JutakuKariirekin.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.添付_原本;
				}
				else
				{
					soshinDoc_26_JutakuKariirekin.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
					soshinDoc_26_JutakuKariirekin.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
				}
			}

			// The residential loss statement is attached when page three shows a negative
			// long-term general amount or page four has a residential loss after offset.
			if ((data.帳票選択.第三表 && data.申告書B.AsV80().Shinkoku3.AsV80().所得金額_分離課税_長期譲渡_一般分 < 0) ||
				(data.帳票選択.第四表 && data.申告書B.AsV80().Shinkoku4Page2.AsV40().居住用財産に係る通算後譲渡損失の金額 != null))
			{
				soshinDoc_17_KyojuyoJotoSonshitsu.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.添付;
			}
			else
			{
				soshinDoc_17_KyojuyoJotoSonshitsu.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_17_KyojuyoJotoSonshitsu.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			if (soshinDoc_17_KyojuyoJotoSonshitsu.書類種別 != Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要 ||
				((data.帳票選択.第三表 || data.帳票選択.第四表) && data.帳票選択.譲渡所得の内訳書_土地_建物用))
			{
				soshinDoc_18_KyojuyoKurikoshi.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.添付;
			}
			else
			{
				soshinDoc_18_KyojuyoKurikoshi.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_18_KyojuyoKurikoshi.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			// Transfer attachments are listed whenever any transfer or stock related document
			// above is listed, so this check must stay after those documents are decided.
			if (soshinDoc_10_KabushikiMeisai.書類種別 != Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要 ||
				soshinDoc_11_JojoKabushikiFuhyo.書類種別 != Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要 ||
				soshinDoc_31_SakimonoMeisai.書類種別 != Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要 ||
				soshinDoc_32_SakimonoFuhyo.書類種別 != Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要 ||
				soshinDoc_12_TochiTateJoto.書類種別 != Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要 ||
				soshinDoc_16_SogoJoto.書類種別 != Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要 ||
				soshinDoc_17_KyojuyoJotoSonshitsu.書類種別 != Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要 ||
				soshinDoc_18_KyojuyoKurikoshi.書類種別 != Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要)
			{
				soshinDoc_19_JotoTempu.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.添付;
			}
			else
			{
				soshinDoc_19_JotoTempu.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
				soshinDoc_19_JotoTempu.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			}

			// 社会保険料
			提出書類の識別_社会保険料の支払額を証する書類(data);

			// 生命保険料
			提出書類の識別_生命保険料の支払額を証する書類(data);

			// 地震保険料
			提出書類の識別_地震保険料等の支払額を証する書類(data);

			// 小規模企業共済等
			提出書類の識別_小規模企業共済等掛金の支払額を証する書類(data);

			// 寄附金控除
			提出書類の識別_寄附金の受領証等_寄附金控除に関する書類(data);

			// 政党等寄附金税額控除
			提出書類の識別_寄附金の受領証等_政党等寄附金等特別控除に関する書類(data);

			// 収支内訳書_業務に係る雑所得用
			収支内訳書_業務に係る雑所得用(data);
		}

		private static void 提出書類の識別_社会保険料の支払額を証する書類(所得税申告書_V2_0 data)
		{
			var soshinDoc = data.申告書B.AsV100().申告書等送信票設定.提出書類リスト
				.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._22_社会保険料控除証明書);

			var 社会保険料情報 = data.申告書B.AsV100().社会保険料情報;
			var page1hikiotoshi = data.申告書B.Page1.差引金額.AsV90();

			if (社会保険料情報 != null)
			{
				decimal? 支払額合計 = 0;
				foreach (var item in 社会保険料情報.証明書記載事項.Where(x => x.支払保険料 != null))
				{
					支払額合計 += item.支払保険料;
				}
				// Omission is only allowed for a positive total when the page one subtotal has not
				// been edited by hand; otherwise the paper original is listed.
				if (社会保険料情報.提出省略 && 支払額合計 > 0 && page1hikiotoshi.小計_編集 == false)
				{
					soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.提出省略;
					soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.省略;
					return;
				}

				if (支払額合計 > 0 && page1hikiotoshi.小計_編集 == false)
				{
					soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.書面送付;
					soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.添付_原本;
					return;
				}
			}
			soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
			soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			return;
		}

		private static void 提出書類の識別_生命保険料の支払額を証する書類(所得税申告書_V2_0 data)
		{
			var soshinDoc = data.申告書B.AsV100().申告書等送信票設定.提出書類リスト
				.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._27_生命保険料控除証明書);

			var 生命保険料情報 = data.申告書B.AsV100().生命保険料情報;
			var page1hikiotoshi = data.申告書B.Page1.差引金額.AsV90();

			if (生命保険料情報 != null)
			{
				if (生命保険料情報.源泉徴収票の入力 == false && 生命保険料情報.提出省略 == true)
				{
					var 控除額合計 = new decimal?[]
					{
						data.申告書B.Page2Main.AsV90().生命保険料控除_一般_うち年末調整等以外_新,
						data.申告書B.Page2Main.AsV90().生命保険料控除_一般_うち年末調整等以外,
						data.申告書B.Page2Main.AsV90().生命保険料控除_個人年金_うち年末調整等以外_新,
						data.申告書B.Page2Main.AsV90().生命保険料控除_個人年金_うち年末調整等以外,
						data.申告書B.Page2Main.AsV90().生命保険料控除_介護医療_うち年末調整等以外_新,
					}.Sum();
					if (控除額合計 > 0 &&
						page1hikiotoshi.小計_編集 == false)
					{
						soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.提出省略;
						soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.省略;
						return;
					}
				}

				// 控除証明書の記載事項
				var 年末調整等以外の支払保険料合計 = default(decimal);

				// Only general life premiums not covered by year-end adjustment and above 9000
				// count toward whether the certificate must be mailed.
				var list =
				  生命保険料情報.証明書記載事項
					  .Where(x => x.区分 == Obtato.Kaikei.Shotoku.Data.生命保険料の区分._01_生命保険料 &&
						  x.年末調整 == Obtato.Kaikei.Shotoku.Data.年末調整等での申告._0_年末調整など以外 &&
						  x.支払保険料 > 9000);

				if (list != null)
				{
					if (list.Count() > 0)
					{
						年末調整等以外の支払保険料合計 = list.Select(x => x.支払保険料).Sum().GetValueOrDefault();
					}
				}

				if (生命保険料情報.源泉徴収票の入力 == false && 生命保険料情報.提出省略 == false)
				{
					var 控除額合計 = new decimal?[]
					{
						data.申告書B.Page2Main.AsV90().生命保険料控除_一般_うち年末調整等以外_新,
						data.申告書B.Page2Main.AsV90().生命保険料控除_個人年金_うち年末調整等以外_新,
						data.申告書B.Page2Main.AsV90().生命保険料控除_個人年金_うち年末調整等以外,
						data.申告書B.Page2Main.AsV90().生命保険料控除_介護医療_うち年末調整等以外_新,
					}.Sum();

					if (控除額合計 > 0 || 年末調整等以外の支払保険料合計 > 0)
					{
						if (page1hikiotoshi.小計_編集 == false)
						{
							soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.書面送付;
							soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.添付_原本;
							return;
						}
					}
				}
			}
			soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
			soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			return;
		}

		private static void 提出書類の識別_地震保険料等の支払額を証する書類(所得税申告書_V2_0 data)
		{
			var soshinDoc = data.申告書B.AsV100().申告書等送信票設定.提出書類リスト
				.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._28_地震保険料控除証明書);
			var 地震保険料情報 = data.申告書B.AsV100().地震保険料情報;
			var page1hikiotoshi = data.申告書B.Page1.差引金額.AsV90();

			if (地震保険料情報 != null)
			{
				if (地震保険料情報.源泉徴収票の入力 == false &&
					地震保険料情報.提出省略 == true)
				{
					if (new decimal?[]
						{
							data.申告書B.Page2Main.AsV90().地震保険料控除_地震保険_うち年末調整等以外,
							data.申告書B.Page2Main.AsV90().地震保険料控除_旧長期損害_うち年末調整等以外,
						}.Sum() > 0 &&
						page1hikiotoshi.小計_編集 == false)
					{
						soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.提出省略;
						soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.省略;
						return;
					}
				}

				if (地震保険料情報.源泉徴収票の入力 == false && 地震保険料情報.提出省略 == false)
				{
					if (new decimal?[]
						{
							data.申告書B.Page2Main.AsV90().地震保険料控除_地震保険_うち年末調整等以外,
							data.申告書B.Page2Main.AsV90().地震保険料控除_旧長期損害_うち年末調整等以外,
						}.Sum() > 0 &&
						page1hikiotoshi.小計_編集 == false)
					{
						soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.書面送付;
						soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.添付_原本;
						return;
					}
				}
			}
			soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
			soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			return;
		}

		private static void 提出書類の識別_小規模企業共済等掛金の支払額を証する書類(所得税申告書_V2_0 data)
		{
			var soshinDoc = data.申告書B.AsV100().申告書等送信票設定.提出書類リスト
				.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._23_小規模企業共済等掛金控除証明書);

			var 小規模企業共済情報 = data.申告書B.AsV100().小規模企業共済情報;
			var page1hikiotoshi = data.申告書B.Page1.差引金額.AsV90();

			if (小規模企業共済情報 != null)
			{
				decimal? 掛金総額 = 0;
				foreach (var item in 小規模企業共済情報.証明書記載事項.Where(x => x.支払掛金 != null))
				{
					掛金総額 += item.支払掛金;
				}
				if (小規模企業共済情報.提出省略 && 掛金総額 > 0 && page1hikiotoshi.小計_編集 == false)
				{
					soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.提出省略;
					soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.省略;
					return;
				}

				if (掛金総額 > 0 && page1hikiotoshi.小計_編集 == false)
				{
					soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.書面送付;
					soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.添付_原本;
					return;
				}
			}

			soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
			soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			return;
		}

		private static void 提出書類の識別_寄附金の受領証等_寄附金控除に関する書類(所得税申告書_V2_0 data)
		{
			var soshinDoc = data.申告書B.AsV100().申告書等送信票設定.提出書類リスト
				.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._29_寄附金の受領証);
			var 寄附金情報 = data.申告書B.AsV100().寄附金情報;

			if (寄附金情報 != null)
			{
				if (寄附金情報.提出省略 == true)
				{
					var hyo3sashihiki = data.申告書B.Page1.AsV60().差引金額.寄附金控除_16;
					if ((hyo3sashihiki ?? 0M) > 0)
					{
						soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.提出省略;
						soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.省略;
						return;
					}
				}

				if (寄附金情報.提出省略 == false)
				{
					var hyo3sashihiki = data.申告書B.Page1.AsV60().差引金額.寄附金控除_16;
					if ((hyo3sashihiki ?? 0M) > 0)
					{
						soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.書面送付;
						soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.添付_原本;
						return;
					}
				}
			}

			soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
			soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			return;
		}

		private static void 提出書類の識別_寄附金の受領証等_政党等寄附金等特別控除に関する書類(所得税申告書_V2_0 data)
		{
			var soshinDoc = data.申告書B.AsV100().申告書等送信票設定.提出書類リスト
				.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._30_政党等寄附金の受領証);

			// Any non-zero party donation credit means the receipt must be mailed; a null credit
			// counts as zero.
			if (0 != data.申告書B.Page1.税金の計算.政党等寄附金特別控除_31.GetValueOrDefault())
			{
				soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.書面送付;
				soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.添付_原本;
				return;
			}

			soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
			soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			return;
		}

		/// <summary>雑所得の業務の金額の前々年収入チェック</summary>
		/// <param name="data"></param>
		private static void 収支内訳書_業務に係る雑所得用(所得税申告書_V2_0 data)
		{
			var soshinDoc = 
				data.申告書B.AsV100().申告書等送信票設定.提出書類リスト
				.First(x => x.Typed書類ID == Obtato.Kaikei.Shotoku.Data.SoshinhyoId._33_収支内訳書_業務に係る雑所得用);

			// 前々年分の収入金額区分が4の場合
			if (data.申告書B.申告書B_スライディングボード.雑所得.AsV90().業務の金額.AsV110().前々年分の収入金額 == Obtato.Kaikei.Shotoku.Data.前々年分の収入金額区分._4_1000万円超)
			{
				// 差引金額の記載有りのもの存在チェック
				var IsExistsItem = data.申告書B.申告書B_スライディングボード.雑所得.AsV90().業務の金額.AsV110().差引金額 != null;

				if (IsExistsItem)
				{
					soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.書面送付;
					soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.添付_原本;
					return;
				}
			}

			soshinDoc.Typed提出区分 = Obtato.Kaikei.Shotoku.Data.SoshinhyoTeishutsuKBN.未使用;
			soshinDoc.書類種別 = Obtato.Kaikei.Shotoku.Data.送信票書類種別.送付不要;
			return;
		}

		public class ErrorInfo
		{
			public ChohyoDataCheckException Cdcex { get; set; }
			public string Process { get; set; }
			public EtaxErrorLog UserLog { get; set; }
			public EtaxChohyo ChohyoData { get; set; }
		}

		private class Win32WindowWrapper : IWin32Window
		{
			public IntPtr Handle { get; }

			public Win32WindowWrapper(IntPtr handle)
			{
				this.Handle = handle;
			}
		}
	}

#if XTX_FILE_OUTPUT_EXCEPTION_OTHER_VERSION
	// Another version of the class that EtaxException.cs builds: it lacks the members the
	// abstract base requires and the resource text it names, so it stays out of the build.
	[Serializable]
	public class XtxFileOutputException : EtaxOutputException
	{
		public string FileName { get; private set; }

		private static Regex InnerXtxExceptionTextRegex = new Regex(@"\A(.+?)：(.+? ← 対象が見つかりません)\z");
		public static string GetExceptionText(Exception e)
		{
			if (e == null) return string.Empty;
			// Group 2 is the text after the full-width colon, ending with the not-found marker; a
			// message of any other shape gives an empty string.
			var m = InnerXtxExceptionTextRegex.Match(e.Message);
			if (m.Success)
			{
				return m.Groups[2].Value;
			}
			else
			{
				return string.Empty;
			}
		}

		public XtxFileOutputException(string filename, Exception e) : base(e.Message)
		{
			this.FileName = filename;
		}

		public override string ToString()
		{
			var exceptionText = XtxFileOutputException.GetExceptionText(this);
			var message = string.Empty;
			// An empty FileName marks a failure during an in-memory write, so the fixed resource
			// message is shown instead of a path.
			if (!this.FileName.Equals(string.Empty))
			{
				message = exceptionText + Environment.NewLine + this.FileName;
			}
			else
			{
				message = StaticRes.XtxFileOutputException_Message00;
			}
			return message;
		}
	}
#endif
	[Serializable]
	public class ManifestResourceNotFoundException : Exception
	{
		public ManifestResourceNotFoundException(Type type, string name)
			: base(String.Format("{0},{1}", type.Assembly.FullName, name))
		{
		}
	}
}
