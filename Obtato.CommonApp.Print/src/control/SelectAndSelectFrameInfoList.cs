/*
 * Keeps, per select frame id, the ids it chooses among plus an isSelecting flag, holding at most
 * one entry per positive id. Both Add overloads refuse ids of zero or less and ids already
 * present, and return null in those cases. GetSelectFrameInfo finds a frame's entry and creates an
 * empty one when missing.
 */
namespace Obtato.CommonApp.Print.control
{
    using Obtato.CommonApp.Print.Frame;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class SelectFrameInfo
    {
        public int ID;
        public int[] selectID;
        public bool isSelecting;

        public SelectFrameInfo()
        {
            this.ID = -1;
            this.selectID = null;
            this.isSelecting = false;
        }

        public SelectFrameInfo(int i, IEnumerable<int> list, int n)
        {
            // selectID stays null when n is 0 or less. Otherwise it holds the first n values, so
            // list {4, 7, 9} with n 2 gives {4, 7}.
            this.ID = i;
            if (n > 0)
            {
                this.selectID = list.Take<int>(n).ToArray<int>();
            }
            this.isSelecting = false;
        }

        /// <summary>
        /// Makes a separate selectID array, so later changes to either array do not affect the
        /// other. isSelecting is not copied and keeps the target's value.
        /// </summary>
        public void CopyFrom(SelectFrameInfo src)
        {
            this.ID = src.ID;
            if (src.selectID == null)
            {
                this.selectID = null;
                return;
            }
            this.selectID = new int[src.selectID.Length];
            src.selectID.CopyTo(this.selectID, 0);
        }
    }

    public class SelectFrameInfoList : List<SelectFrameInfo>
    {
        public SelectFrameInfo Add(int id, IEnumerable<int> list, int n)
        {
            SelectFrameInfo item = null;
            if ((id > 0) && (this.InfoItem(id) == null))
            {
                item = new SelectFrameInfo(id, list, n);
                base.Add(item);
            }
            return item;
        }

        public SelectFrameInfo Add(SelectFrameInfo sfisrc)
        {
            SelectFrameInfo item = null;
            if ((sfisrc.ID > 0) && (this.InfoItem(sfisrc.ID) == null))
            {
                item = new SelectFrameInfo();
                item.CopyFrom(sfisrc);
                base.Add(item);
            }
            return item;
        }

        public SelectFrameInfo GetSelectFrameInfo(SelectFrame frame)
        {
            SelectFrameInfo item = null;
            if (frame != null)
            {
                item = this.InfoItem(frame.ID());
                if (item == null)
                {
                    // Passes null with n 0, so the new entry has no selectID. If the frame id is 0
                    // or less, Add returns null and so does this method.
                    item = this.Add(frame.ID(), null, 0);
                }
            }
            return item;
        }

        public SelectFrameInfo InfoItem(int fid)
        {
            return (from item in this.ToList<SelectFrameInfo>()
                    where item.ID == fid
                    select item).FirstOrDefault<SelectFrameInfo>();
        }
    }
}
