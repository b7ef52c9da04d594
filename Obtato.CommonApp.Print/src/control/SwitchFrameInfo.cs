/*
 * Holds one switch frame's candidate contents, each an ID with a condition and a line value, plus
 * the frame's own id and a default content id. Contents are keyed by ID: Add and
 * setContentsPrivate overwrite an entry whose ID already exists instead of appending another.
 * SetContents loads contents from a SwitchFrame and CopyFrom makes an independent copy. The two
 * GetHitFrame overloads choose which content applies, either by a given condition or by line count
 * and page status.
 */
namespace Obtato.CommonApp.Print.control
{
    using Obtato.CommonApp.Print.Frame;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class SwitchFrameInfo : List<SwitchFrameContents>
    {
        private int id;
        private int defaultid;

        public SwitchFrameInfo()
        {
            this.id = -1;
            this.defaultid = -1;
        }

        public SwitchFrameInfo(int i, int di)
        {
            this.id = i;
            this.defaultid = di;
        }

        /// <summary>
        /// Copies ID, condition and line into the existing entry with that ID, or into a new
        /// appended entry. The source object itself is not stored.
        /// </summary>
        public SwitchFrameContents Add(SwitchFrameContents sfcsrc)
        {
            SwitchFrameContents item = null;
            item = this.ContentsItem(sfcsrc.ID);
            if (item == null)
            {
                item = new SwitchFrameContents();
                base.Add(item);
            }
            if (item != null)
            {
                item.ID = sfcsrc.ID;
                item.condition = sfcsrc.condition;
                item.line = sfcsrc.line;
            }
            return item;
        }

        public SwitchFrameContents ContentsItem(int fid)
        {
            return (from sfc in this.ToList<SwitchFrameContents>()
                    where sfc.ID == fid
                    select sfc).FirstOrDefault<SwitchFrameContents>();
        }

        /// <summary>
        /// Clears first so the result mirrors src exactly. Each content is a new object, so editing
        /// the copy leaves src untouched.
        /// </summary>
        public void CopyFrom(SwitchFrameInfo src)
        {
            base.Clear();
            this.id = src.id;
            this.defaultid = src.defaultid;
            foreach (SwitchFrameContents contents in src)
            {
                SwitchFrameContents contents2 = new SwitchFrameContents();
                contents2.ID = contents.ID;
                contents2.condition = contents.condition;
                contents2.line = contents.line;
                base.Add(contents2);
            }
        }

        public int DefaultID()
        {
            return this.defaultid;
        }

        /// <summary>
        /// Takes the first content in list order whose condition equals cond and writes its ID to
        /// hid. When nothing matches, hid keeps its incoming value and the result is false.
        /// </summary>
        public bool GetHitFrame(ref int hid, SwitchFrameCondition cond)
        {
            bool flag = false;
            SwitchFrameContents contents = this.ToList<SwitchFrameContents>().FirstOrDefault<SwitchFrameContents>(item => item.condition == cond);
            if (contents != null)
            {
                hid = contents.ID;
                flag = true;
            }
            return flag;
        }

        public bool GetHitFrame(ref int hid, int linecnt, PageStatus pstatus)
        {
            // An empty list returns false with hid unchanged.
            if (this.ToList<SwitchFrameContents>().Count<SwitchFrameContents>() < 1)
            {
                return false;
            }
            bool flag = true;
            // Only non-default contents are checked, in list order, and the first hit wins. A
            // FixedNever content ends the search and makes the result false.
            hid = -1;
            foreach (SwitchFrameContents contents in from item in this.ToList<SwitchFrameContents>()
                                                     where item.ID != this.defaultid
                                                     select item)
            {
                if (contents.condition == SwitchFrameCondition.FixedNever)
                {
                    flag = false;
                    break;
                }
                if (((contents.condition == SwitchFrameCondition.FixedThis) || ((contents.condition == SwitchFrameCondition.FixLineRepeat) && (((linecnt + 1) % contents.line) == 0))) || (((contents.condition == SwitchFrameCondition.FirstPage) && (pstatus == PageStatus.layuoutFirstPage)) || ((contents.condition == SwitchFrameCondition.DataEndPage) && (pstatus == PageStatus.layuoutLastPage))))
                {
                    hid = contents.ID;
                    break;
                }
            }
            if (hid == -1)
            {
                hid = this.defaultid;
            }
            return flag;
        }

        public int ID()
        {
            return this.id;
        }

        /// <summary>
        /// A null sf leaves the object unchanged, and an sf without a contents list only updates
        /// the id. Existing contents whose IDs are absent from sf stay in the list.
        /// </summary>
        public void SetContents(SwitchFrame sf)
        {
            if (sf != null)
            {
                this.id = sf.ID();
                SwitchFrameContentsList list = sf.ContentsList();
                if (list != null)
                {
                    this.defaultid = list.DefaultID;
                    foreach (SwitchFrameContents contents in list.Values)
                    {
                        this.setContentsPrivate(contents.ID, contents.condition, contents.line);
                    }
                }
            }
        }

        /// <summary>
        /// Sets both ids and adds or updates one content while keeping the others, so repeated
        /// calls build the list one entry at a time.
        /// </summary>
        public void SetOneContents(int sfid, int defid, int sid, SwitchFrameCondition c, int l)
        {
            this.id = sfid;
            this.defaultid = defid;
            this.setContentsPrivate(sid, c, l);
        }

        private void setContentsPrivate(int fid, SwitchFrameCondition c, int l)
        {
            SwitchFrameContents contents = this.ContentsItem(fid);
            if (contents != null)
            {
                contents.SetContents(fid, c, l);
            }
            else
            {
                contents = new SwitchFrameContents(fid, c, l);
                base.Add(contents);
            }
        }
    }
}
