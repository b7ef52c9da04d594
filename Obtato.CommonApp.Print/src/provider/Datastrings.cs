/*
 * Holds the recorded answers of one laid-out page. The outer list has one DataStringStorage per
 * (line, nest level, process) key, and each of those holds data strings by data ID together with
 * the next-data flag, page-turn code, switch and select choices, and horizontal-frame info.
 * Setters create a storage on first use; getters never create one and return false, 0 or an empty
 * result when the key is missing.
 */
using System.Collections.Generic;
using System.Linq;

namespace Obtato.CommonApp.Print.provider {
	public class DataString {
		public int ID;
		public string str;
		public bool horizon;
		/// <summary>
		/// -3 marks a non-horizontal string, apart from the header -1, footer -2 and body
		/// 0-or-above column keys.
		/// </summary>
		public int horizonstatus;
		public DataString() {
			ID = -1;
			str = null;
			horizon = false;
			horizonstatus = -3;
		}
		public DataString(int n, string s, bool h, int status) {
			ID = n;
			str = s;
			horizon = h;
			horizonstatus = horizon ? status : -3;
		}
	}
	public class DataStringStorage : List<DataString> {
		internal int nestlevel;
		internal int line;
		internal LayoutProcess process;
		/// <summary>
		/// Answer recorded for examineNextDataEntry.
		/// </summary>
		internal bool next;
		internal int gonext; // 0:next, 1:next page, 2:left page(or turn around)

		internal SelectIDList selectid;
		internal SwitchIDList switchid;
		
		internal HRFrameInfoList hrfInfo;

		internal DataStringStorage():this(0, 0, LayoutProcess.Header) { }
		internal DataStringStorage(int l, int n, LayoutProcess p) {
			selectid = new SelectIDList();
			switchid = new SwitchIDList();
			hrfInfo = new HRFrameInfoList();
			nestlevel = n;
			line = l;
			process = p;
			next = false;
			gonext = 0;
		}
		/// <summary>
		/// A non-horizontal lookup matches the first item with the ID whatever its column; a
		/// horizontal one also needs the horizontal flag and an equal column key.
		/// </summary>
		internal DataString DataStringItem(int dataid, bool horizon, int horizonstatus) {
			return this.FirstOrDefault(item => (item.ID == dataid) && (!horizon ||
				(horizon && item.horizon && (item.horizonstatus == horizonstatus))));
		}
		internal bool GetData(int dataid, ref string str, bool horizon, int horizonstatus) {
			DataString ds = DataStringItem(dataid, horizon, horizonstatus);
			if(ds != null && ds.str != null) {
				str = ds.str;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null strings and negative IDs are not stored and yield null; a repeated (ID, column) key
		/// replaces the old string.
		/// </summary>
		internal DataString SetData(int dataid, string str, bool horizon, int horizonstatus) {
			DataString ds = null;
			if(dataid > -1 && str != null) {
				ds = DataStringItem(dataid, horizon, horizonstatus);
				if(ds != null) {
					ds.str = str;
				} else {
					ds = new DataString(dataid, str, horizon, horizonstatus);
					base.Add(ds);
				}
			}
			return ds;
		}
	}
	public class DataStringStorageList : List<DataStringStorage> {
		/// <summary>
		/// Linear search on all three key parts.
		/// </summary>
		public DataStringStorage StorageItem(int line, int nestlevel, LayoutProcess proc) {
			return this.FirstOrDefault(item => (item.line == line) && (item.nestlevel == nestlevel) && (item.process == proc));
		}

		/// <summary>
		/// Finds or appends the storage for the key, then applies the change to it.
		/// </summary>
		DataStringStorage editItem(int line, int nestLevel, LayoutProcess proc, System.Action<DataStringStorage> act) {
			DataStringStorage item = StorageItem(line, nestLevel, proc);
			if(item == null) {
				item = new DataStringStorage(line, nestLevel, proc);
				this.Add(item);
			}
			act(item);
			return item;
		}

		public DataStringStorage SetData(int line, int nestLevel, LayoutProcess proc, int dataid, string str, bool horizon, int horizonstatus) {
			return editItem(line, nestLevel, proc, item => item.SetData(dataid, str, horizon, horizonstatus));
		}
		public DataStringStorage SetNext(int line, int nestLevel, LayoutProcess proc, bool set) {
			return editItem(line, nestLevel, proc, item => item.next = set);
		}
		public DataStringStorage SetGoNext(int line, int nestLevel, LayoutProcess proc, int set) {
			return editItem(line, nestLevel, proc, item => item.gonext = set);
		}
		public DataStringStorage SetHRHeader(int line, int nestLevel, LayoutProcess proc, int id, bool set) {
			return editItem(line, nestLevel, proc, item => item.hrfInfo.setHeader(id, set));
		}
		public DataStringStorage SetHRFooter(int line, int nestLevel, LayoutProcess proc, int id, bool set) {
			return editItem(line, nestLevel, proc, item => item.hrfInfo.setFooter(id, set));
		}
		public DataStringStorage SetHRCount(int line, int nestLevel, LayoutProcess proc, int id, int c) {
			return editItem(line, nestLevel, proc, item => item.hrfInfo.setCount(id, c));
		}
		public DataStringStorage SetSwitch(int line, int nestLevel, LayoutProcess proc, int id, int switchid) {
			return editItem(line, nestLevel, proc, item => item.switchid.Add(id, switchid));
		}
		public DataStringStorage SetSelect(int line, int nestLevel, LayoutProcess proc, int id, IEnumerable<int> selectid, int num) {
			return editItem(line, nestLevel, proc, item => item.selectid.Add(id, selectid, num));
		}

		public bool GetData(int line, int nestLevel, LayoutProcess proc, int dataid, ref string str, bool horizon, int horizonstatus) {
			DataStringStorage  dss = StorageItem(line, nestLevel, proc);
			if(dss != null) {
				if(dss.GetData(dataid, ref str, horizon, horizonstatus)) return true;
			}
			return false;
		}
		public bool GetNext(int line, int nestLevel, LayoutProcess proc) {
			DataStringStorage dss = StorageItem(line, nestLevel, proc);
			return dss != null ? dss.next : false;
		}
		/// <summary>
		/// 0 for an unknown key, the same as the "next" code.
		/// </summary>
		public int GetGoNext(int line, int nestLevel, LayoutProcess proc) {
			DataStringStorage dss = StorageItem(line, nestLevel, proc);
			return dss != null ? dss.gonext : 0;
		}
		public bool GetHRHeader(int line, int nestLevel, LayoutProcess proc, int id) {
			DataStringStorage dss = StorageItem(line, nestLevel, proc);
			return dss != null ? dss.hrfInfo.getHeader(id) : false;
		}
		public bool GetHRFooter(int line, int nestLevel, LayoutProcess proc, int id) {
			DataStringStorage dss = StorageItem(line, nestLevel, proc);
			return dss != null ? dss.hrfInfo.getFooter(id) : false;
		}
		public int GetHRCount(int line, int nestLevel, LayoutProcess proc, int id) {
			DataStringStorage dss = StorageItem(line, nestLevel, proc);
			return dss != null ? dss.hrfInfo.getCount(id) : 0;
		}
		/// <summary>
		/// 0 for an unknown key, while a known key without this id gives -1 from SwitchIDList.
		/// </summary>
		public int GetSwitch(int line, int nestLevel, LayoutProcess proc, int id) {
			DataStringStorage dss = StorageItem(line, nestLevel, proc);
			return dss != null ? dss.switchid.GetSwitchID(id) : 0;
		}
		public bool GetSelect(int line, int nestLevel, LayoutProcess proc, int id, ref int[] selectid) {
			DataStringStorage dss = StorageItem(line, nestLevel, proc);
			if(dss != null) {
				if(dss.selectid.GetSelect(id, ref selectid)) return true;
			}
			return false;
		}
	}

}
