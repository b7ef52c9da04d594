/*
 * Holds a print target, a page ID, an operation-log ID and a selected flag, all set only in the
 * constructor and read through getter methods. The parameterless form gives a null target, zero
 * for both IDs and not selected.
 */
using System;
using Obtato.Kaikei.Shotoku.Interface;

namespace Obtato.Kaikei.Shotoku.UIModules.Print
{
	public class PrintPageInfo : IPrintPageInfo
	{
		private IKaikeiPrintTarget _target
		{
			get;
			set;
		}
		private Int32 _pageId
		{
			get;
			set;
		}
		private Int32 _opeLogId
		{
			get;
			set;
		}
		private bool _isSelected
		{
			get;
			set;
		}

        public PrintPageInfo()
            : this( null, 0, 0, false )
        { }

        public PrintPageInfo( IKaikeiPrintTarget t, Int32 pId, Int32 oId, bool bSelect )
		{
			_target = t;
			_pageId = pId;
			_opeLogId = oId;
			_isSelected = bSelect;
		}

		public IKaikeiPrintTarget GetTarget() { return _target; }
		public Int32 GetPageId() { return _pageId; }
		public Int32 GetOpeLogId() { return _opeLogId; }
		public bool IsSelected() { return _isSelected; }
	}
}
