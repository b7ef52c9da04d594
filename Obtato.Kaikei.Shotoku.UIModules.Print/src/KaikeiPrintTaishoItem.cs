/*
 * Print entry that keeps the reports it was built from and gives the base class all their Contents
 * pages, flattened in report order. Two constructors take reports; the third takes ready-made
 * pages and leaves Reports empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Obtato.CommonApp.Print.Window;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku;

namespace Obtato.Kaikei.Shotoku.UIModules.Print
{
	public class KaikeiPrintTaishoItem : PrintTaishoItem
	{
		public ObservableCollection<IReport> Reports
		{
			get;
			set;
		} = new ObservableCollection<IReport>();
		
		public KaikeiPrintTaishoItem( string s, params IReport[] reports )
			// IReportはdynamicな変動はないので、PrintPageはここで生成して、page数は固定してよし
			: base( s, reports.SelectMany( x => x.Contents ) )
		{
			// Reports is filled after the base has already received the flattened pages, so both
			// follow the same report order; an empty params array gives no pages and no reports.
			foreach( var bo in reports )
				Reports.Add( bo );
			PropertyChanged += ( sender, e ) =>
			{
			};
		}

		public KaikeiPrintTaishoItem( string s, bool isSet, params IReport[] reports )
			: base( s, reports.SelectMany( x => x.Contents ), isSet )
		{
			foreach( var bo in reports )
				Reports.Add( bo );
			PropertyChanged += ( sender, e ) =>
			{
			};
		}

		public KaikeiPrintTaishoItem( string s, bool isSet, IEnumerable<PrintPage> pages )
			: base( s, pages, isSet )
		{
			PropertyChanged += ( sender, e ) =>
			{
			};
		}

		/// <summary>
		/// 控え印刷時に使用できない場合にtrue
		/// </summary>
		public bool UnavailableWhenHikae { get; set; }

		/// <summary>
		/// ページ数が固定でない時の、最大ページ数
		/// </summary>
		public int? DynamicPageCount { get; set; }

		public override string ToString()
		{
			// Gives Meisho, a colon, then True or False, for example "name:False".
			return String.Format( "{0}:{1}", Meisho, IsSet );
		}
	}
}
