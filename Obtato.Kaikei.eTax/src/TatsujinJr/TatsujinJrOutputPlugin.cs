/*
 * Exported through MEF as ITatsujinJrOutput, it edits an XML parameter template embedded in the
 * assembly. _xml loads the template on first use. AddTzJrAppOption and AddRendoData change that
 * in-memory document. Output saves it, drops it so the next use starts from a fresh template, and
 * returns a URL built from the template's year and the saved path.
 */
using System;
using System.Diagnostics.Contracts;
using System.Reflection;
using System.Security;
using System.Web;
using System.Xml;
using System.Xml.XPath;
using Obtato.Kaikei.Plugin.Contract;

namespace Obtato.Kaikei.eTax.TatsujinJr
{
	[System.ComponentModel.Composition.Export(typeof(ITatsujinJrOutput))]
	public class TatsujinJrOutputPlugin : ITatsujinJrOutput
	{
		static private readonly string TemplateXml= "TatsujinJr.xml";

		#region プロパティ
		XmlDocument __xml;
		XmlDocument _xml
		{
			get
			{
				if( this.__xml == null )
				{
					Type	t	= typeof(TatsujinJrOutputPlugin);
					// The name is scoped by the type's namespace, e.g.
					// "Obtato.Kaikei.eTax.TatsujinJr.TatsujinJr.xml".
					var 	stream	= t.Assembly.GetManifestResourceStream( t, TemplateXml );
					if( stream == null ){
						throw new ManifestResourceNotFoundException( t, TemplateXml );
					}
					this.__xml	= new XmlDocument();
					this.__xml.Load( stream );
				}
				return __xml;
			}
			set{ this.__xml = value; }
		}
		int TatsujinNendo
		{
			get
			{
				var navi = this._xml.CreateNavigator();
				var nendoValue= navi.SelectSingleNode("/TZJRPARAMDATA/OBJECTYEAR");
				try{
					// A missing OBJECTYEAR node or non-integer text lands in the catch and yields
					// -1.
					return int.Parse( nendoValue.Value.Trim () );
				}
				catch
				{
					return -1;
				}
			}
		}
		#endregion

		/// <summary>達人Jr向けのオプションを設定する。</summary>
		/// <param name="key">項目名。SHOTOKUKBN, AOSHIROKBN, SHOUHIKBN, KEIKASOCHIKBNのみ設定可能。</param>
		/// <param name="value">設定値。数値として解釈できる値</param>
		public void AddTzJrAppOption( string key, object value )
		{
			// True when key matches none of the four names; the comparison is case-sensitive.
			if ( Array.TrueForAll(new[] { "SHOTOKUKBN", "AOSHIROKBN", "SHOUHIKBN", "KEIKASOCHIKBN" }
				,s => s != key))
			{
				throw new ArgumentException( "使用できないキー名です", "key" );
			}
			try{
				// Only checks that the text parses as an int, and the text is what gets stored. A
				// null value throws here and is wrapped as ArgumentException.
				int.Parse ( value.ToString() );
			}
			catch( Exception e )
			{
				throw new ArgumentException( "数値として解釈できない値が指定されています", "value", e );
			}

			var navi= this._xml.CreateNavigator () ;
			var options = navi.SelectSingleNode ( "/TZJRPARAMDATA/CUSTOMIZEDATA/TZJRAPPOPTION" );
			var keyStr  = string.Format ( "PARAM[@KEY=\"{0}\"]", key );
			var option	= options.SelectSingleNode ( keyStr );
			// The first call for a key appends an empty PARAM with that KEY; later calls overwrite
			// it, so each key appears once.
			if( option == null )
			{
				options.AppendChild (string.Format ( "<PARAM KEY=\"{0}\"/>" , key));
				option = options.SelectSingleNode ( keyStr);
			}
			option.SetValue ( value.ToString() );
		}

		/// <summary>達人Jr向けの連動設定を行う。</summary>
		/// <param name="element">OUTPUTFILEのみ設定可能</param>
		/// <param name="value">設定値。ファイルのパス</param>
		public void AddRendoData( string element, object value )
		{
			string 出力先 = string.Empty;
			if( element == "OUTPUTFILE" )
			{
				// Text that is not an absolute URI throws here, before the IsFile check. ToString
				// yields the file: URI form rather than the raw path.
				var 促すUri = new Uri ( value.ToString() );
				if( !促すUri.IsFile )
					throw new ArgumentException("ファイル名ではありません", "value");
				出力先 = 促すUri.ToString();
			}
			else
			{
				throw new ArgumentException( "使用できない要素名です", "element" );
			}

			var 要素 = this._xml.CreateNavigator().SelectSingleNode("/TZJRPARAMDATA/RENDODATA/" + element);

			if( 要素.Value == string.Empty ){
				要素.SetValue ( 出力先 );
				return ;
			}
			// InsertAfter parses markup, so the path is escaped here, unlike SetValue above. Each
			// extra entry goes directly after the first one, ahead of earlier extras.
			要素.InsertAfter ( "<OUTPUTFILE>" + SecurityElement.Escape( 出力先 ) + "</OUTPUTFILE>" );
		}

		public string Output( string dstPath )
		{
			this._xml.Save ( dstPath );
			this._xml	= null;
			string url = HttpUtility.UrlEncode ( "file:///" + dstPath );
            // TatsujinNendo runs after the reset, so the year comes from a reloaded template.
            return string.Format( "http://www.dataxreturn.com/obtato_k{0}/?PARAM={1}", this.TatsujinNendo, url );
		}
	}
}
