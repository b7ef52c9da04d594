/*
 * Drives report output from form definition files. Each Output method builds a Frame.Form from
 * file, system and RFD names plus search paths, attaches the registered view models to that form's
 * resolver, picks an output device, and has a ReportWriter render to a printer, a file or a
 * window. Printer and file output drop the writer, device and form when they finish. Display
 * output keeps the writer and device, so later page navigation, repaint and hit-test calls reuse
 * them. Many entry points call clearFpkitContents first, so an instance handles one job at a time,
 * and flags set by public methods take effect on the next printer or display output or repaint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.CommonApp.Print.rfd;
using System.Runtime.InteropServices;
using System.Drawing;

using ReportWriter = Obtato.CommonApp.Print.RW.ReportWriter;
using OutputDevice = Obtato.CommonApp.Print.Device.OutputDevice;
using DisplayDevice = Obtato.CommonApp.Print.Device.DisplayDevice;
using PrintDevice = Obtato.CommonApp.Print.Device.PrintDevice;
using Printer = System.Printing.PrintQueue;
using PrintSystemJobInfo = System.Printing.PrintSystemJobInfo;

namespace Obtato.CommonApp.Print
{
	using Obtato.CommonApp.Print.Framework;
	public class FPKitClass	:
		IDisposable
	{
		/// <summary>
		/// The key under HKEY_CLASSES_ROOT whose presence switches output to the assessment text
		/// device; the following constants name values read from it.
		/// </summary>
		private const string QA_atkey = "IKKFPKit.AssesmentTextOut";
		/// <summary>
		/// Used both as the registry value that means "name the output after the RFD file" and as
		/// the fallback when that value can't be read.
		/// </summary>
		private const string RFDFileNameBase = "RFDFileNameBase";
		private const string FormTitleNameBase = "FormTitleNameBase";
		private const string QA_pathname = "Path";
		private const string QA_fnamename = "FileName";
		private const string QA_markcname = "MarkChar";
		private const string QA_quotname = "Quotation";

		public static bool FillRectColorMode { get; set; }

		/// <summary>
		/// These three are supplied through Initialize or InitializeForDisplay and are kept across
		/// clearFpkitContents, which only drops the per-job objects below.
		/// </summary>
		private provider.ProviderClass m_pProviderClass;
		private control.RWControllerClass m_pRWControllerClass;
		private canceldlg.CancelDialogManager m_pCancelDialogManager;
		/// <summary>
		/// These two are pending requests set by the public Reset methods; ReOutputToDisplay clears
		/// each one before acting on it, and only in metafile mode.
		/// </summary>
		private bool m_bResetCurrentPageMetaFile;
		private bool m_bResetAllPageMetaFile;
		/// <summary>
		/// Readonly, so it can only be set by the bool constructor; the parameterless constructor
		/// leaves it false.
		/// </summary>
		private readonly bool metafileMode;
		/// <summary>
		/// View models held here are copied with ToArray into the form's resolver at each output
		/// call, so later changes to this list only affect later outputs.
		/// </summary>
		private List<Framework.IViewModel> _viewModels;
		
		/// <summary>
		/// Nothing in this class sets these flags back to false once their public setters have run.
		/// </summary>
		private bool m_bNarrowFontPaper;
		private bool m_bUseRequestEntryDataWithNarrowMode;
		private bool m_bAdjustFontSizePaper;

		/// <summary>
		/// The writer, device and form for the current job; display output leaves them set so that
		/// the navigation and hit-test methods can work on them.
		/// </summary>
		private ReportWriter pRw;
		private Frame.Form pForm;
		private Device.OutputDevice pDevice;
		private RFDHeaderReader pHReader;
		public FPKitClass()
		{
			GC.Collect();
			m_pProviderClass = null;
			m_pRWControllerClass = null;
			m_pCancelDialogManager = null;
			pRw = null;
			pForm = null;
			pDevice = null;
			pHReader = null;
			m_bResetCurrentPageMetaFile = false;
			m_bResetAllPageMetaFile = false;
			_viewModels = new List<Framework.IViewModel>();

			m_bNarrowFontPaper = false;
			m_bUseRequestEntryDataWithNarrowMode = false;
			m_bAdjustFontSizePaper = false;
        }

        public FPKitClass(bool metafileMode)
			: this()
        {
			this.metafileMode = metafileMode;
        }

        /// <summary>
        /// Drops the per-job writer, form, device and header reader but keeps the controller,
        /// provider and cancel dialog.
        /// </summary>
        protected void clearFpkitContents()
        {
			pRw = null;
			pForm = null;
			pDevice = null;
			pHReader = null;
			GC.Collect();
        }

        public void Dispose()
        {
			GC.Collect();
        }
		private static bool checkAssesmentTextOutRegister()
		{
			Microsoft.Win32.RegistryKey key = null;
			try
			{
				// The key is opened for writing, so a key that exists but can't be opened that way
				// throws, and getOutputDevice logs this and falls back to the other devices.
				key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(QA_atkey, true);
				return key == null ? false : true;
			}
			finally
			{
				if (key != null)
				{
					key.Close();
				}
			}
		}
		private static string GetFromReg(string name)
		{
			Microsoft.Win32.RegistryKey key = null;
			try
			{
				// When the key is missing, key is null and GetValue throws;
				// setAssesmentTextoutData catches this for each value and applies that value's
				// fallback.
				key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(QA_atkey, true);
				return key.GetValue(name) as string;
			}
			finally
			{
				if (key != null)
				{
					key.Close();
				}
			}
		}

		/// <summary>
		/// Strips only the extension and keeps the folder, e.g. C:\forms\a.rfd gives C:\forms\a.
		/// </summary>
		private static string removeExt(string filename)
		{
			string folder = System.IO.Path.GetDirectoryName(filename);
			string name = System.IO.Path.GetFileNameWithoutExtension(filename);
			return System.IO.Path.Combine(folder, name);
		}
		/// <summary>
		/// Each setting is read in its own try block, so one unreadable value falls back on its own
		/// default without affecting the others.
		/// </summary>
		private static void setAssesmentTextoutData(
			Device.AssesmentTextoutData atdata
			, string rfdname
			, RW.ReportWriterInfo info
		)
		{
			try
			{
				atdata.pathname = GetFromReg(QA_pathname);
			}
			catch (Exception ex)
			{
				Log.Logger.Error(string.Empty, ex);
				atdata.pathname = ".";
			}
			{
				string regvalue = "";
				try
				{
					regvalue = GetFromReg(QA_fnamename);
				}
				catch (Exception ex)
				{
					Log.Logger.Error(string.Empty, ex);
					regvalue = RFDFileNameBase;
				}
				// Any other readable value, a missing one included, takes the document title from
				// info instead; a null rfdname or info leaves filename unchanged.
				if (regvalue == RFDFileNameBase)
				{
					if (rfdname != null)
					{
						atdata.filename = removeExt(rfdname);
					}
				}
				else
				{
					if (info != null)
					{
						atdata.filename = info.documentTitle;
					}
				}
			}
			try
			{
				string regval = GetFromReg(QA_markcname);
				switch (regval)
				{
					case "TAB":
						atdata.markchar = "\t";
						break;
					case "SP":
						atdata.markchar = " ";
						break;
					// A value that is absent from the key comes back as null and lands here,
					// setting markchar to null rather than to the tab fallback.
					default:
						atdata.markchar = regval;
						break;
				}
			}
			catch (Exception ex)
			{
				Log.Logger.Error(string.Empty, ex);
				atdata.markchar = "\t";
			}
			try
			{
				// Only the exact, case-sensitive string YES turns quotation on.
				atdata.useQuotation = GetFromReg(QA_quotname) == "YES";
			}
			catch (Exception ex)
			{
				Log.Logger.Error(string.Empty, ex);
				atdata.useQuotation = false;
			}
		}
		/// <summary>
		/// Chooses the device by priority: assessment text output when its registry key exists,
		/// then PDF when the printer name is recognised as PDF, otherwise a normal print device.
		/// Exceptions from the registry step are logged and the PDF and printer checks still run.
		/// </summary>
		protected Device.OutputDevice getOutputDevice(IntPtr hWnd, string rfdname, RW.ReportWriterInfo info, canceldlg.CancelDialogManager cancelDlg)
		{
			try
			{
				if (checkAssesmentTextOutRegister())
				{
					Device.AssesmentTextoutData atdata = new Device.AssesmentTextoutData();
					setAssesmentTextoutData(atdata, rfdname, info);
					return new Device.AssesmentTextoutOD(hWnd, atdata, cancelDlg);
				}
			}
			catch (Exception ex)
			{
				Log.Logger.Error(string.Empty, ex);
			}
			if (Device.PdfDevice.isPDFOutput(info.printername))
			{
				return new Device.PdfDevice(hWnd, cancelDlg, info);
			}
			// This cast assumes the cancel dialog passed in is a PrintCancelDialogManager.
			return new PrintDevice(hWnd, (canceldlg.PrintCancelDialogManager)cancelDlg);
		}

		public bool Initialize(control.RWControllerClass rw, provider.ProviderClass p, canceldlg.CancelDialogManager cd)
        {
			clearFpkitContents();
			m_pRWControllerClass = rw;
			m_pProviderClass = p;
			m_pCancelDialogManager = cd;
			return true;
        }

		public bool InitializeForDisplay(control.RWControllerClass rw, provider.ProviderClass p)
		{
			clearFpkitContents();
			m_pRWControllerClass = rw;
			m_pProviderClass = p;
			return true;
		}

		public bool OutputToPrinter(IntPtr hWnd, string lpcFileName, string lpcSysName, string lpcRFDName,
			string[] lppcSearchPath, Int16 nBaseCalc, RW.ReportWriterInfo pReportWriterInfo)
		{
			clearFpkitContents();

			// lppcSearchPath must have at least one element; when its first entry is null, the
			// bitmap folder from an earlier call stays in effect.
			if (lppcSearchPath[0] != null)
			{
				Frame.BitmapFrame.BitMapFolder = lppcSearchPath[0];
			}

			pForm = new Frame.Form(lpcFileName, lpcSysName, lpcRFDName, lppcSearchPath, nBaseCalc);
			// When Status is false, pForm stays set, so GetRFDReadErrorMessage can report why the
			// form failed to load.
			if (pForm != null && pForm.Status())
			{
				Print.Framework.Resolver.ViewModelManager.GetResolver(pForm).AppendViewModel(_viewModels.ToArray());

				// The cancel dialog is initialised before the device is built because the device
				// receives it.
				if (m_pCancelDialogManager != null)
				{
					m_pCancelDialogManager.Initialize(hWnd);
				}
				pDevice = getOutputDevice(hWnd, lpcRFDName, pReportWriterInfo, m_pCancelDialogManager);
				pRw = new ReportWriter(pForm, pDevice, m_pRWControllerClass, pReportWriterInfo);

				// Applied after the ReportWriter is constructed and before Print, so the device
				// carries these settings for the whole job.
				SetNarrowModeToDevice();
				SetAdjustFontSizeToDevice();

				pRw.Print();

				// Releases the resolver that was filled above and drops the job objects; a later
				// GetRFDReadErrorMessage then returns false.
				Print.Framework.Resolver.ViewModelManager.ReleaseResolver(pForm);
				pRw = null;
				pDevice = null;
				pForm = null;
				return true;
			}
			return false;
		}

		public bool OutputToFile(IntPtr hWnd, string lpcFileName, string lpcSysName, string lpcRFDName,
			string[] lppcSearchPath, RW.ReportWriterInfo pReportWriterInfo, Device.FilePDData pFilePDData)
		{
			clearFpkitContents();

			pForm = new Frame.Form(lpcFileName, lpcSysName, lpcRFDName, lppcSearchPath);
			if (pForm != null && pForm.Status())
			{
				Print.Framework.Resolver.ViewModelManager.GetResolver(pForm).AppendViewModel(_viewModels.ToArray());

				if (m_pCancelDialogManager != null)
				{
					m_pCancelDialogManager.Initialize(hWnd);
				}
				pDevice = new Device.FilePD(hWnd, pFilePDData, m_pCancelDialogManager);
				pRw = new ReportWriter(pForm, pDevice, m_pRWControllerClass, pReportWriterInfo);
				pRw.Print();

				Print.Framework.Resolver.ViewModelManager.ReleaseResolver(pForm);
				pRw = null;
				pDevice = null;
				pForm = null;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Unlike printer output, this does not call clearFpkitContents, so a device set earlier by
		/// SetOutputDisplayDevice is reused instead of being built here.
		/// </summary>
		public bool OutputToDisplay(IntPtr hWnd, string lpcFileName, string lpcSysName, string lpcRFDName,
			string[] lppcSearchPath, Int16 nBaseCalc, RW.ReportWriterInfo pReportWriterInfo)
		{
			pRw = null;
			pForm = null;
			bool ret = false;

			if (lppcSearchPath[0] != null)
			{
				Frame.BitmapFrame.BitMapFolder = lppcSearchPath[0];
			}
			else
			{
				// Display output resets the bitmap folder to empty when no first search path is
				// given, where printer output keeps the earlier one.
				Frame.BitmapFrame.BitMapFolder = "";
			}

			pForm = new Frame.Form(lpcFileName, lpcSysName, lpcRFDName, lppcSearchPath, nBaseCalc);
			if (pForm != null && pForm.Status())
			{
				Print.Framework.Resolver.ViewModelManager.GetResolver(pForm).AppendViewModel(_viewModels.ToArray());

				if (pDevice == null)
				{
					if (metafileMode)
					{
						if (m_pCancelDialogManager != null)
						{
							m_pCancelDialogManager.InitializeForPreview(hWnd);
						}
						pDevice = new Device.DisplayDevice(hWnd, false, (canceldlg.PrintCancelDialogManager)m_pCancelDialogManager);
					}
					else
					{
						pDevice = new Device.DisplayDevice(hWnd);
					}
					((DisplayDevice)pDevice).UseHypotheticPrinter(pReportWriterInfo.printername);
				}

				pRw = new ReportWriter(pForm, pDevice, m_pRWControllerClass, pReportWriterInfo);

				SetNarrowModeToDevice();
				SetAdjustFontSizeToDevice();

				// In metafile mode the device is only switched to metafile use and the call
				// reports success without drawing; otherwise the result is that of DisplayMeta.
				if (metafileMode)
				{
					((DisplayDevice)pDevice).UseMetaFile();
					ret = true;
				}
				else
				{
					ret = pRw.DisplayMeta();
				}
			}

			return ret;
		}

		private void SetNarrowModeToDevice()
		{
			if (m_bNarrowFontPaper)
			{
				((PrintDevice)pDevice).NarrowFontPaper(true);
			}
			if (m_bUseRequestEntryDataWithNarrowMode)
			{
				((PrintDevice)pDevice).UseRequestEntryDataWithNarrowMode(true);
			}
		}
		private void SetAdjustFontSizeToDevice()
		{
			if (m_bAdjustFontSizePaper)
			{
				((PrintDevice)pDevice).AdjustFontSizePaper(true);
			}
		}

		public bool OutputToDisplayNoMeta(IntPtr hWnd, string lpcFileName, string lpcSysName, string lpcRFDName,
			string[] lppcSearchPath, Int16 nBaseCalc, RW.ReportWriterInfo pReportWriterInfo)
		{
			pRw = null;
			pForm = null;
			bool ret = false;

			pForm = new Frame.Form(lpcFileName, lpcSysName, lpcRFDName, lppcSearchPath, nBaseCalc);
			if (pForm != null && pForm.Status())
			{
				Print.Framework.Resolver.ViewModelManager.GetResolver(pForm).AppendViewModel(_viewModels.ToArray());

				if (pDevice == null)
				{
					pDevice = new Device.DisplayDevice(hWnd);
					((DisplayDevice)pDevice).UseHypotheticPrinter(pReportWriterInfo.printername);
				}

				pRw = new ReportWriter(pForm, pDevice, m_pRWControllerClass, pReportWriterInfo);

				SetNarrowModeToDevice();
				SetAdjustFontSizeToDevice();

				ret = pRw.DisplayPrint();
			}
			return ret;
		}

		/// <summary>
		/// Creates a display device ahead of OutputToDisplay, which then reuses it, and sizes it to
		/// the named printer so that GetOutputDisplayPaperSize can be asked before any output.
		/// </summary>
		public bool SetOutputDisplayDevice(IntPtr hWnd, string lpcPrintername)
		{
			pDevice = new Device.DisplayDevice(hWnd);
			if (pDevice != null)
			{
				(pDevice as DisplayDevice).UseHypotheticPrinter(lpcPrintername);
			}
			return pDevice != null;
		}

		public bool GetOutputDisplayPaperSize(ref Size size, bool fPixel)
		{
			if (pDevice != null)
			{
				Frame.FrameSize frameSize = new Frame.FrameSize();
				// fPixel selects pixel units; otherwise the frame size comes from HypoPaperSize.
				if (fPixel)
				{
					(pDevice as DisplayDevice).HypoPaperSizePix(ref frameSize);
				}
				else
				{
					(pDevice as DisplayDevice).HypoPaperSize(ref frameSize);
				}
				size.Width = frameSize.Width;
				size.Height = frameSize.Height;
				return true;
			}
			return false;
		}
		public bool CanGoPreviousPage()
		{
			if (pRw != null && pRw.CanGoDisplayPrevious())
			{
				return true;
			}
			return false;
		}
		public bool CanGoNextPage()
		{
			if (pRw != null && pRw.CanGoDisplayNext())
			{
				return true;
			}
			return false;
		}
		public int GetOutputDisplayNowPage()
		{
			if (pRw != null)
			{
				return pRw.GetOutputDisplayNowPage();
			}
			// Returns 1 when no writer is held, i.e. before any display output.
			return 1;
		}
		/// <summary>
		/// Each navigation call reapplies margin, ghost mode, hatching and view scale from the
		/// given info, so changes made to info between calls take effect on the next page shown.
		/// </summary>
		public bool OutputToDisplayPage(RW.ReportWriterInfo pReportWriterInfo, int page)
		{
			if (pRw != null)
			{
				pRw.SetMargin(pReportWriterInfo);
				pRw.SetGhostMode(pReportWriterInfo);
				pRw.SetHatching(pReportWriterInfo);
				pRw.SetViewScale(pReportWriterInfo);
				((DisplayDevice)pDevice).ResetDC();
				return pRw.DisplayMetaPage(page);
			}
			return false;
		}
		public bool OutputToDisplayPreviousPage(RW.ReportWriterInfo pReportWriterInfo)
		{
			if (pRw != null)
			{
				pRw.SetMargin(pReportWriterInfo);
				pRw.SetGhostMode(pReportWriterInfo);
				pRw.SetHatching(pReportWriterInfo);
				pRw.SetViewScale(pReportWriterInfo);
				if (this.metafileMode)
				{
					((DisplayDevice)pDevice).ResetDC();
				}
				return pRw.DisplayMetaPrevious();
			}
			return false;
		}
		public bool OutputToDisplayNextPage(RW.ReportWriterInfo pReportWriterInfo)
		{
			if (pRw != null)
			{
				pRw.SetMargin(pReportWriterInfo);
				pRw.SetGhostMode(pReportWriterInfo);
				pRw.SetHatching(pReportWriterInfo);
				pRw.SetViewScale(pReportWriterInfo);
				if (this.metafileMode)
				{
					((DisplayDevice)pDevice).ResetDC();
				}
				return pRw.DisplayMetaNext();
			}
			return false;
		}

		public bool ReOutputToDisplay(Win32Wrapper.HDC hdc, Win32Wrapper.RECT rect,
			RW.ReportWriterInfo pReportWriterInfo)
		{
			if (pRw != null)
			{
				pRw.SetMargin(pReportWriterInfo);
				pRw.SetGhostMode(pReportWriterInfo);
				pRw.SetHatching(pReportWriterInfo);
				pRw.SetViewScale(pReportWriterInfo); 
				// Pending reset requests are consumed only in metafile mode; in the other mode the
				// flags stay set.
				if (this.metafileMode)
				{
					if (m_bResetCurrentPageMetaFile)
					{
						m_bResetCurrentPageMetaFile = false;
						pRw.ResetCurrentPageMetaFile();
					}
					if (m_bResetAllPageMetaFile)
					{
						m_bResetAllPageMetaFile = false;
						pRw.ResetAllPageMetaFile();
					}
				}
				pRw.RePrint(hdc, rect);
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only while a form from the last output failed to load.
		/// </summary>
		public bool GetRFDReadErrorMessage(ref string lpMessage)
		{
			if (pForm != null && pForm.Status() == false)
			{
				lpMessage = pForm.ErrorMessage();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Starts an enumeration: the reader is kept in pHReader so GetRFDInfoNext and the other
		/// GetRFDInfoFirst overload can continue on the same file. clearFpkitContents discards any
		/// reader from an earlier enumeration.
		/// </summary>
		public bool GetRFDInfoFirst(string lpcFileName, string lpcSysName, string lpcRFDName,
			string[] lppcSearchPath, ref rfd.RFDHeaderInfo rRFDHInfo)
		{
			clearFpkitContents();

			pHReader = new RFDHeaderReader(lpcFileName, lpcSysName, lppcSearchPath);
			return pHReader.getInfoContentsFirst(ref rRFDHInfo, lpcRFDName);
		}
		/// <summary>
		/// Restarts the enumeration on the existing reader for another RFD name; it returns false
		/// if the file-based overload has not run.
		/// </summary>
		public bool GetRFDInfoFirst(string lpcRFDName, ref rfd.RFDHeaderInfo rRFDHIndo)
		{
			if (pHReader != null)
			{
				return pHReader.getInfoContentsFirst(ref rRFDHIndo, lpcRFDName);
			}
			return false;
		}
		public bool GetRFDInfoNext(ref rfd.RFDHeaderInfo rRFDHInfo)
		{
			if (pHReader != null)
			{
				return pHReader.getInfoContentsNext(ref rRFDHInfo);
			}
			return false;
		}
		/// <summary>
		/// Keyword search follows the same pattern, with GetRFDInfoListByWordNext continuing on the
		/// reader kept here.
		/// </summary>
		public bool GetRFDInfoListByWordFirst(string lpcFileName, string lpcSysName, string[] lppcSearchPath,
			string lpcKeyword, ref rfd.RFDHeaderInfo rRFDHInfo, ref string lpRFDName)
		{
			clearFpkitContents();

			pHReader = new RFDHeaderReader(lpcFileName, lpcSysName, lppcSearchPath);
			if (pHReader != null)
			{
				return pHReader.getInfoListFirst(lpcKeyword, ref lpRFDName, ref rRFDHInfo);
			}
			return false;
		}
		public bool GetRFDInfoListByWordNext(ref rfd.RFDHeaderInfo rRFDHInfo, ref string lpRFDName)
		{
			if (pHReader != null)
			{
				return pHReader.getInfoListNext(ref lpRFDName, ref rRFDHInfo);
			}
			return false;
		}
		/// <summary>
		/// Returns the named data block as a byte array read in one call, sized from the stream's
		/// Stat; the result is null if the stream is not found or reports a size of zero. The
		/// reader is disposed when the method returns.
		/// </summary>
		public byte[] GetRFDAdditionalDataStream(string lpcFileName, string lpcSysName
			, string lpcDataName, string[] lppcSearchPath)
		{
			clearFpkitContents();
			byte[] result = null;
			using (RFDAdditionalDataReader addrdr = new rfd.RFDAdditionalDataReader(
				lpcFileName, lpcSysName, lppcSearchPath))
			{
				System.Runtime.InteropServices.ComTypes.IStream st
					= addrdr.GetAddDataStrm(lpcDataName);
				if (st != null)
				{
					System.Runtime.InteropServices.ComTypes.STATSTG stat;
					st.Stat(out stat, 0);
					if (stat.cbSize != 0)
					{
						result = new byte[stat.cbSize];
						// IntPtr.Zero means the count of bytes actually read is not reported back.
						st.Read(result, (int)stat.cbSize, IntPtr.Zero);
					}
				}

				return result;
			}
		}
		public void ReleaseRFDAdditionalDataStream()
		{
		}
		/// <summary>
		/// Looks only at the header block of the current page, with no offset. It returns true
		/// whenever that block exists, even if no frame is hit, in which case Id stays 1 and rect
		/// stays zeroed.
		/// </summary>
		public bool HitTestFrame(System.Drawing.Point point, ref int Id, ref Win32Wrapper.RECT rect)
		{
			rect.Left = rect.Top = rect.Right = rect.Bottom = 0;
			Id = 1;

			if (pRw != null && pForm != null)
			{
				Frame.FramePoint pos = new Frame.FramePoint(point.X, point.Y);
				Frame.FramePoint delta = new Frame.FramePoint(0, 0);

				Frame.FormPage blk = pForm.CurrentPage().HeaderBlock();
				if (blk != null)
				{
					Frame.Frame frame = blk.HitFrame(pos, delta, ref rect, pDevice);
					if (frame != null)
					{
						Id = frame.ID();
					}
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// A negative Id, no writer or form, or an unknown Id returns false with rect zeroed.
		/// </summary>
		public bool FrameRectFromId(int Id, ref Win32Wrapper.RECT rect)
		{
			rect.Left = rect.Top = rect.Right = rect.Bottom = 0;

			if (pRw != null && pForm != null && Id >= 0)
			{
				Frame.FormPage blk = pForm.CurrentPage().HeaderBlock();
				if (blk != null)
				{
					Frame.Frame frame = blk.SearchFrameByID(Id);
					if (frame != null)
					{
						Frame.FramePoint delta = new Frame.FramePoint(0, 0);
						Frame.FrameRectangle now = new Frame.FrameRectangle();
						frame.GetRealRect(ref now, delta, pDevice);
						// Converts position and size to edges, e.g. X 10 and Width 30 give Left 10
						// and Right 40.
						rect.Left = now.X;
						rect.Top = now.Y;
						rect.Right = now.X + now.Width;
						rect.Bottom = now.Y + now.Height;

						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Only records the request; the metafile is reset on the next ReOutputToDisplay in
		/// metafile mode.
		/// </summary>
		public void ResetCurrentPageMetaFile()
		{
			m_bResetCurrentPageMetaFile = true;
		}
		public void ResetAllPageMetaFile()
		{
			m_bResetAllPageMetaFile = true;
		}

		public void ClearViewModels()
		{
			_viewModels.Clear();
		}
		/// <summary>
		/// A null array is ignored; entries are added as given, so duplicates and null elements are
		/// kept.
		/// </summary>
		public void AppendViewModels(params Framework.IViewModel[] viewModels)
		{
			if (viewModels != null)
			{
				StaticUtil.ForEach<Framework.IViewModel>(viewModels, viewModel => _viewModels.Add(viewModel));
			}
		}
		public void RemoveViewModel(Framework.IViewModel viewModel)
		{
			if (viewModel != null && _viewModels.Contains(viewModel))
			{
				_viewModels.Remove(viewModel);
			}
		}
		/// <summary>
		/// Removes only the first view model whose value type is exactly T and whose label equals
		/// tag; when none matches, the null result makes this a no-op.
		/// </summary>
		public void RemoveViewModel<T>(string tag)
		{
			var viewModel = _viewModels.FirstOrDefault(item => item.GetViewModelValueType() == typeof(T)
				&& item.GetViewModelLabel(typeof(T)) == tag);
			RemoveViewModel(viewModel);
		}

		/// <summary>
		/// The flags set here are applied to the device by SetNarrowModeToDevice and
		/// SetAdjustFontSizeToDevice on the next printer or display output.
		/// </summary>
		public void NarrowFontPaper()
		{
			m_bNarrowFontPaper = true;
		}

		public void UseRequestEntryDataWithNarrowMode()
		{
			m_bUseRequestEntryDataWithNarrowMode = true;
		}

		public void AdjustFontSizePaper()
		{
			m_bAdjustFontSizePaper = true;
		}
	}
}
