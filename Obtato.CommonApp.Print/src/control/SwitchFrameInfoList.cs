/*
 * Holds SwitchFrameInfo objects keyed by frame id and offers three ways to add one. Adding a copy
 * or a single content merges into an existing entry with the same id. Adding from a SwitchFrame
 * returns an existing entry untouched and builds a new one only when none exists.
 */
namespace Obtato.CommonApp.Print.control
{
    using Obtato.CommonApp.Print.Frame;
    using System.Collections.Generic;
    using System.Linq;

    public class SwitchFrameInfoList : List<SwitchFrameInfo>
    {
        public SwitchFrameInfo Add(SwitchFrameInfo sfisrc)
        {
            SwitchFrameInfo item = this.InfoItem(sfisrc.ID());
            if (item == null)
            {
                item = new SwitchFrameInfo();
                base.Add(item);
            }
            if (item != null)
            {
                // CopyFrom clears and replaces all contents, so an existing entry ends up as an
                // independent copy of sfisrc.
                item.CopyFrom(sfisrc);
            }
            return item;
        }

        public SwitchFrameInfo Add(int sfid, int defid, int sid, SwitchFrameCondition c, int l)
        {
            SwitchFrameInfo item = this.InfoItem(sfid);
            if (item == null)
            {
                item = new SwitchFrameInfo();
                base.Add(item);
            }
            if (item != null)
            {
                item.SetOneContents(sfid, defid, sid, c, l);
            }
            return item;
        }

        public SwitchFrameInfo Add(SwitchFrame sf)
        {
            SwitchFrameInfo item = null;
            if (sf != null)
            {
                item = this.InfoItem(sf.ID());
            }
            // A null sf still appends a new entry, with id -1 and no contents.
            if (item == null)
            {
                item = new SwitchFrameInfo();
                item.SetContents(sf);
                base.Add(item);
            }
            return item;
        }

        public SwitchFrameInfo GetSwitchFrameInfo(SwitchFrame frame)
        {
            if (frame == null)
            {
                return null;
            }
            // Unlike Add, this lookup creates nothing, so a frame not yet added gives null.
            return this.InfoItem(frame.ID());
        }

        public SwitchFrameInfo InfoItem(int fid)
        {
            return (from item in this.ToList<SwitchFrameInfo>()
                    where item.ID() == fid
                    select item).FirstOrDefault<SwitchFrameInfo>();
        }
    }
}
