/*
 * Small keyed lists that store, for one (line, nest level, process) entry of the recorded layout,
 * the chosen switch ID per frame ID, the selected ID lists per frame ID, and per-frame
 * horizontal-repeat header, footer and column-count answers. Each list finds entries by linear
 * search on the ID and reuses an existing entry rather than adding a duplicate.
 */
using System.Collections.Generic;
using System.Linq;

namespace Obtato.CommonApp.Print.provider {
	public class SwitchID {
		public int id;
		public int switchid;
		public SwitchID() {
			id = -1;
			switchid = -1;
		}
	}
	public class SwitchIDList : List<SwitchID> {
		public SwitchID SwitchIDItem(int id) {
			return this.FirstOrDefault(item => id == item.id);
		}
		/// <summary>
		/// Overwrites the switch ID of an existing entry, so each id appears at most once.
		/// </summary>
		public SwitchID Add(int id, int sid) {
			SwitchID swid = SwitchIDItem(id);
			if(swid == null) {
				swid = new SwitchID();
				base.Add(swid);
			}
			swid.id = id;
			swid.switchid = sid;
			return swid;
		}
		public int GetSwitchID(int id) {
			SwitchID swid = SwitchIDItem(id);
			if(swid != null) return swid.switchid;
			return -1;
		}
	}
	public class SelectID {
		public int id;
		public int[] selectid;
		public SelectID() {
			id = -1;
			selectid = null;
		}
		/// <summary>
		/// Keeps only the first n IDs; a null list or n of 0 or less leaves any earlier selection
		/// in place.
		/// </summary>
		public void SetSelectID(IEnumerable<int> idlist, int n) {
			if(idlist != null && n > 0) {
				selectid = idlist.Take(n).ToArray();
			}
		}
	}
	public class SelectIDList : List<SelectID> {
		public SelectID SelectIDItem(int id) {
			return this.FirstOrDefault(item => id == item.id);
		}
		public SelectID Add(int id, IEnumerable<int> select, int num) {
			SelectID seid = SelectIDItem(id);
			if(seid == null) {
				seid = new SelectID();
				base.Add(seid);
			}
			seid.id = id;
			seid.SetSelectID(select, num);
			return seid;
		}
		/// <summary>
		/// Hands back a copy, so the caller can change select without touching the stored array.
		/// </summary>
		public bool GetSelect(int id, ref int[] select) {
			SelectID seid = SelectIDItem(id);
			if(seid != null && seid.selectid != null) {
				select = new int[seid.selectid.Length];
				seid.selectid.CopyTo(select, 0);
				return true;
			}
			return false;
		}
	}
	/// <summary>
	/// Setters create the frame's entry when missing; getters leave the list unchanged and give
	/// false or 0 for an unknown frame.
	/// </summary>
	public class HRFrameInfoList {
		class HRFInfo {
			internal int id;
			internal bool header;
			internal bool footer;
			internal int horizonCount;
			internal HRFInfo(int n) {
				id = n;
				header = false;
				footer = false;
				horizonCount = 0;
			}
		}
		List<HRFInfo> list;
		HRFInfo hrfInfoItem(int id) { return list.FirstOrDefault(item => id == item.id); }

		HRFInfo addItem(int id) {
			HRFInfo info = hrfInfoItem(id);
			if(info == null) {
				info = new HRFInfo(id);
				list.Add(info);
			}
			return info;
		}
		public HRFrameInfoList() {
			list = new List<HRFInfo>();
		}
		public void setHeader(int n, bool set) {
			HRFInfo info = addItem(n);
			info.header = set;
		}
		public void setFooter(int n, bool set) {
			HRFInfo info = addItem(n);
			info.footer = set;
		}
		public void setCount(int n, int c) {
			HRFInfo info = addItem(n);
			info.horizonCount = c;
		}
		public bool getHeader(int n) {
			HRFInfo info = hrfInfoItem(n);
			if(info == null) return false;
			return info.header;
		}
		public bool getFooter(int n) {
			HRFInfo info = hrfInfoItem(n);
			if(info == null) return false;
			return info.footer;
		}
		public int getCount(int n) {
			HRFInfo info = hrfInfoItem(n);
			if(info == null) return 0;
			return info.horizonCount;
		}
	}
}
