using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Obtato.Kaikei.SmartRelation.UI.Utility;

namespace Obtato.Kaikei.SmartRelation.Biz
{
	/// <summary>
	/// 利用者にメッセージ ID で知らせる業務エラー。
	/// </summary>
	public class BizException : Exception
	{
		public BizException(ErrMsgID errMsgID)
			: base(errMsgID.ToString())
		{
			ErrMsgID = errMsgID;
		}

		public ErrMsgID ErrMsgID { get; private set; }
	}

	/// <summary>
	/// バックアップの失敗。InnerException はエンジンが返した COMException（ErrorCode が HRESULT）。
	/// </summary>
	public class BackupException : Exception
	{
		public BackupException(COMException inner)
			: base(inner.Message, inner)
		{
		}
	}

	/// <summary>
	/// 追加できなかった補助科目（親勘定科目ごとに 1 件）。
	/// </summary>
	public class InvalidHojoException : Exception
	{
		public InvalidHojoException(List<HojoListItem> hojos)
		{
			Hojos = hojos;
		}

		public List<HojoListItem> Hojos { get; private set; }
	}
}
