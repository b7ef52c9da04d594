/*
 * Loads a form definition into a SwitchFrame, reads its page children back as FormPage, and
 * converts its sizes to device units. Each constructor calls init before any reading, because init
 * clears incfile, status and the scales. readForm then sets status, MScale, BScale, the default
 * property and the error message from an RFDReader. The sysname constructors try RFDBinaryForming
 * first and fall back to readForm. FormWidth(hdc, num) goes through SetCurrentPage, so measuring a
 * page also changes the current page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Obtato.CommonApp.Print.rfd;
using Obtato.CommonApp.Print.Win32Wrapper;
using System.Xml.Linq;

namespace Obtato.CommonApp.Print.Frame
{
	public class Form : SwitchFrame
	{
		public bool horizonCtrl;
		/// <summary>
		/// Holds the basescale argument only when the text reader is used; it is 0 after the
		/// default constructor and after a successful binary load.
		/// </summary>
		public int tmpbscale = 0;

		public void SetCurrentPage(int id)
		{
			// Folds every negative id into -1 before switching, so any negative value means the
			// same as -1.
			if( id < 0 ) id = -1;
			SwitchChild(id);
		}

		/// <summary>
		/// 現在のページを取得する
		/// </summary>
		/// <returns></returns>
		public FormPage CurrentPage()
		{
			return SwitchedChild() as FormPage;
		}

		/// <summary>
		/// Creates a form without reading any file, so status stays true and ErrorMessage returns
		/// null.
		/// </summary>
		public Form(): base(null)
		{
			init();
			makeFrameList = false;
			isGetIDStr = false;
			tmpbscale = 0;
		}

		public Form(string filename): this(filename, null, 0, null, false, false)
		{
		}

		public Form(string filename, IEnumerable<string> search):
				this(filename, search, 0, null, false, false)
		{
		}

		public Form(string filename, IEnumerable<string> search,
			int basescale): this(filename, search, basescale, null, false, false)
		{
		}

		public Form(string filename, IEnumerable<string> search,
				int basescale, string specfile): 
				this(filename, search, basescale, specfile, false, false)
		{
		}

		public Form(string filename, IEnumerable<string> search,
				int basescale, string specfile, bool idstr):
				this(filename, search, basescale, specfile, idstr, false)
		{
		}

		public Form(string filename, IEnumerable<string> search, 
				int basescale, string specfile, bool idstr, bool makelist):
				base(null)
		{

			// These three fields are set before init, which leaves them untouched; setIncludeFile
			// must come after init because init clears incfile.
			tmpbscale = basescale;

			isGetIDStr = idstr;
			makeFrameList = makelist;

			init();
			setIncludeFile(specfile);

			readForm( filename, search );

		}

		public Form(string filename,
					string sysname,
					string rfdname) :
		this( filename, sysname, rfdname, null, 0 )
		{
		}

		public Form(string filename,
					string sysname,
					string rfdname,
					IEnumerable<string> search) :
		this( filename, sysname, rfdname, search, 0 )
		{
		}

		public Form(string filename,
					string sysname,
					string rfdname,
					IEnumerable<string> search,
					int basescale) : base(null)
		{
			init();
			makeFrameList = false;
			isGetIDStr = false;
			tmpbscale = 0;

			// The binary path is tried only when rfdname is non-empty and filename and sysname are
			// non-null; otherwise bform is null, which using accepts without disposing anything.
			using(RFDBinaryForming bform = 
						( String.IsNullOrEmpty(rfdname) == false &&
						  filename != null && sysname != null ) ?
						new RFDBinaryForming( filename,
										  	  sysname,
											  rfdname,
											  search,
											  this,
											  basescale,
											  true) : null)
			{
				// With an empty rfdname nothing is loaded and status stays true from init.
				// Otherwise the text reader is the fallback when the binary path was skipped or
				// Forming returns false, and only then is tmpbscale set.
				if( String.IsNullOrEmpty(rfdname) == false )
				{
					if( bform == null || bform.Forming() == false )
					{
						tmpbscale = basescale;
						readForm(rfdname, search);
					}
				}
			}
		}

		public void init()
		{
			horizonCtrl = false;
			incfile = null;

			switchList = null;
			selectList = null;
			idString = null;
			status = true;

			nowPage = 0;
			BScale = 0;
			MScale = 10;

			Title = null;
			defaultFormProperty = null;
			errorMessage = null;

			// errorMessage was just nulled, so this default becomes the message reported if a
			// later read fails without giving its own.
			setErrorMessage("error......Probably not enough memory.");

			// An existing ExtendData is kept, so calling init again does not discard it.
			if (ExtendData == null)
			{
				ExtendData = new XDocument();
			}
		}

		/// <summary>
		/// Returns 0 for a paper with no size, and the raw PaperSize.Height when BScale is 0; a
		/// non-positive MScale is treated as 10.
		/// </summary>
		public int MaxPaperHeight()
		{
			int h = 0;

			if( !PaperSize.IsNonSize())
			{
				h = PaperSize.Height;
				if( BScale != 0)
				{
					double m =
						(MScale > 0) ? MScale : (double)(10);

					// Scaled, then rounded in three steps; e.g. Height 297, BScale 1, MScale 10:
					// 297*7200*100/254 = 841889.76 rounds to 841890, then 84189.0 to 84189, then
					// 8418.9 to 8419.
					double ph = h * 7200.0
									* 100.0/( 25.4 * BScale * m );

					ph = Math.Round( ph,
										MidpointRounding.AwayFromZero );
					ph = ph/10.0;
					ph = Math.Round( ph,
										MidpointRounding.AwayFromZero );
					ph = ph/10.0;
					ph = Math.Round( ph,
										MidpointRounding.AwayFromZero );
					h = (int)ph;
				}
			}
			return h;
		}

		public int MScale { get; set; }

		public int BScale { get; set; }

		public FrameSize PaperSize { get; set; }

		public DefaultFormProperty? defaultFormProperty;

		public DefaultFormProperty? DefaultForm()
		{
			return defaultFormProperty;
		}


		public string Title { get; set; }

		public void setTitle( string str )
		{
			if( str != null ) Title = str;
		}

		/// <summary>
		/// True after init and after a successful read; readForm clears it first.
		/// </summary>
		protected bool status;			

		public bool Status()
		{
			return status;
		}

		protected int nowPage;

		public int PageNum()
		{
			return childNum();
		}

		/// <summary>
		/// 帳票の幅を取得する
		/// </summary>
		/// <param name="hdc"></param>
		/// <returns></returns>
		public int FormWidth(HDC hdc)
		{
			// Passes -1, which SetCurrentPage forwards unchanged to SwitchChild.
			return FormWidth(hdc, -1);
		}

		/// <summary>
		/// 指定したページの帳票の幅を取得する
		/// </summary>
		/// <param name="hdc"></param>
		/// <param name="num"></param>
		/// <returns></returns>
		public int FormWidth(HDC hdc, int num)
		{
			// Switches the current page as a side effect; a missing page gives width 0 before
			// conversion.
			SetCurrentPage(num);
			FormPage page = CurrentPage();
			return ConvertV(hdc, page != null ? page.PageWidth() : 0);
		}

		/// <summary>
		/// 横方向制御の帳票か
		/// </summary>
		/// <returns></returns>
		public bool IsHorizonCtlrForm()
		{
			return horizonCtrl;
		}

		protected bool isGetIDStr;

		/// <summary>
		/// Created lazily by addIDString, so it stays null unless isGetIDStr is set and at least
		/// one entry was added.
		/// </summary>
		protected List<frIDandString> idString;

		protected bool IsGetIDString()
		{
			return isGetIDStr;
		}

		public List<frIDandString> IDandString()
		{
			return idString;
		}

		protected bool makeFrameList;

		protected frFormIDandString? switchList;

		public frFormIDandString? SwitchList()
		{
			return switchList;
		}

		protected List<frFrameIDandString> selectList;

		public List<frFrameIDandString> SelectList()
		{
			return selectList;
		}

		protected string incfile;

		public string specIncludeFile()
		{
			return incfile;
		}
		///////////
		// utilities

		protected void addIDString( frIDandString keyid)
		{
			if( isGetIDStr == false ) return;

			if( idString == null )
				idString = new List<frIDandString>();

			idString.Add(keyid);
		}

		protected void setMakeFrameList(bool set)
		{
			// Does nothing for false; for true it replaces both lists with new empty ones, so each
			// read fills fresh lists.
			if( !set ) return;

			makeFrameList = true;
			switchList = new frFormIDandString();
			selectList = new List<frFrameIDandString>();
		}

		protected void setIncludeFile(string filename)
		{
			if( filename != null )	incfile = filename;
		}

		/// <summary>
		/// Converts a length p in form units to device pixels using the vertical DPI of hdc. The
		/// result then goes through the target device's FrexRound and is truncated to int.
		/// </summary>
		protected int ConvertV(HDC hdc, int p)
		{
			int dpi = 
				GDIWrapper.GetDeviceCaps( hdc, GDIWrapper.DeviceCap.LOGPIXELSY );
			double z;
			if( BScale != 0)
			{
				// e.g. p 720, BScale 1, dpi 96: 720*96*100/7200 = 960, then 96.0, then 9.6.
				z = p * BScale * dpi * 100.0 / 7200.0;
				z = Math.Round(z, MidpointRounding.AwayFromZero);
				z = z/10.0;
				z = Math.Round(z, MidpointRounding.AwayFromZero);
				z = z/10.0;
			}else{
				// e.g. p 100, dpi 254, MScale 10: 100*254/254 = 100.
				z = p * (dpi / (25.4 * MScale));
			}

			z = TargetDevice().FrexRound( z, TargetDevice().Dpi() );

			return (int)z;
		}

		protected void setErrorMessage( string msg)
		{
			if( msg != null ) errorMessage = msg;
		}

		protected string errorMessage;

		public string ErrorMessage()
		{
			// Returns null whenever status is true, even if a message is stored.
			if( !status ) return errorMessage;
			else return null;
		}

		protected void readForm( string filename,
								 IEnumerable<string> search)
		{
			// Cleared first, so an exception during the read leaves the form marked as failed.
			status = false;

			using (var reader = new RFDReader(filename, search))
			{
				// Runs before the reader is handed the lists, and runs even when the reader failed
				// to open.
				setMakeFrameList(makeFrameList);

				if (reader.status == true)
				{
					if (makeFrameList)
					{
						reader.setFrameIDandString(switchList, selectList);
					}
					Cursor rsave = Cursor.Current;
					Cursor.Current = Cursors.WaitCursor;
					reader.readFormContents(this);
					Cursor.Current = rsave;

					if (reader.defaultvalue != null)
					{
						defaultFormProperty = (DefaultFormProperty)reader.defaultvalue;
					}
				}
				// Takes the reader's status, so a reader that failed to open leaves the form
				// failed.
				status = reader.status;

				if (status == true)
				{
					// A zero from the reader keeps the current value, which after init is MScale
					// 10 and BScale 0.
					if (reader.mscale != 0)
					{
						MScale = reader.mscale;
					}

					if (reader.bscale != 0)
					{
						BScale = reader.bscale;
					}
					// Input left unread counts as failure even when the reader reported success.
					if (reader.isEndOfRead() == false)
					{
						status = false;
					}

				}
				if (status == false)
				{
					// setErrorMessage ignores null, so the init default remains if the reader
					// gives no message.
					setErrorMessage(reader.errorMessage);
				}
			}
		}

		/// <summary>
		/// Returns false only when the file does not exist. Otherwise it returns true even if no
		/// Title line was found, and in that case setstr is unchanged. Every line starting with
		/// Title is used, so the last one wins.
		/// </summary>
		public static bool GetFormTitle( ref string setstr, string filename)
		{
			bool result;

			if (!File.Exists(filename))
			{
				return false;
			}

			result = false;
			string line;
			using( StreamReader reader = new StreamReader( filename ) )
			{   
				result = true;
				line = reader.ReadLine();
				while( line != null )
				{
					if( line.StartsWith( "Title" ))
					{
						// Drops the listed characters anywhere in the rest of the line, including
						// inside the title; e.g. Title = "Sales (Q1)"; gives SalesQ1.
						string foo = line.Substring( 5 );
						StringBuilder str = new StringBuilder();
						foreach( var c in foo )
						{
							if( c == '\t' ) continue;
							if( c == '\r' ) continue;
							if( c == ' ' ) continue;
							if( c == '"' ) continue;
							if( c == '(' ) continue;
							if( c == ')' ) continue;
							if( c == ';' ) continue;
							if( c == '=' ) continue;
							str.Append(c);
						}
						setstr = str.ToString();
					}
					line = reader.ReadLine();
				}
			}
			return result;
		}




		public static bool IsFormFrame( Frame frame )
		{
			return IsFrame<Form>( frame );
		}
	}
}
