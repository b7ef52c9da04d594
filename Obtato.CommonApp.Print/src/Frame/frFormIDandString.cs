/*
 * Groups frame ID and string entries into header, body and footer lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obtato.CommonApp.Print.Frame
{
	public struct frFormIDandString
	{
		public List<frFrameIDandString> header;

		public List<frFrameIDandString> body;

		public List<frFrameIDandString> footer;

		/// <summary>
		/// Null and empty lists count the same; the result is true if any of the three has an
		/// entry.
		/// </summary>
		private bool IsSwFrameExist()
		{
			if( (header == null || header.Count <= 0) &&
				(body == null || body.Count <=0) &&
				(footer == null || footer.Count <= 0) )
				return false;
			return true;
		}
	}
}
