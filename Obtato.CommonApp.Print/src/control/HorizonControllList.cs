/*
 * Tracks, per frame id, how many parts of a horizontally split frame have been output and whether
 * its footer is done, and reports when every tracked frame is finished. Most methods look entries
 * up through HorizonControllItem, which creates a missing entry, so queries also register frames.
 * SetHorizonControll sets the expected part count. IncrementItemCount adds at most once per round.
 * ResetIncrementFlag ends a round and snapshots partscount into nowcount, which NowItemCount
 * returns.
 */
namespace Obtato.CommonApp.Print.control
{
    using System.Collections.Generic;
    using System.Linq;

    public class HorizonControll
    {
        public int frameid;
        public int partsNumber;
        public int partscount;
        public int nowcount;
        public bool isFooterFinish;
        public bool incFlag;

        public HorizonControll()
        {
            // frameid stays -1 until HorizonControllItem assigns the id the entry was looked up
            // with.
            this.frameid = -1;
            this.partsNumber = 0;
            this.partscount = 0;
            this.nowcount = 0;
            this.isFooterFinish = false;
            this.incFlag = false;
        }
    }

    public class HorizonControllList : List<HorizonControll>
    {
        /// <summary>
        /// True until the first CheckPage call, and IsAutoFirstPage reports it.
        /// </summary>
        private bool isFirstPage;

        public HorizonControllList()
        {
            this.isFirstPage = true;
        }

        public void CheckPage()
        {
            if (this.isFirstPage)
            {
                this.isFirstPage = false;
            }
        }

        public void FooterPartsExec(int id)
        {
            HorizonControll item = this.HorizonControllItem(id);
            if (item != null)
            {
                item.isFooterFinish = true;
            }
        }

        public HorizonControll HorizonControllItem(int id)
        {
            // Returns the first entry with this frameid. As long as entries are added only here,
            // there is at most one entry per id.
            HorizonControll item = (from h in this.ToList<HorizonControll>()
                                    where h.frameid == id
                                    select h).FirstOrDefault<HorizonControll>();
            // A missing id gets a fresh entry with zero counts, so the result is never null.
            if (item == null)
            {
                item = new HorizonControll();
                item.frameid = id;
                base.Add(item);
            }
            return item;
        }

        public void IncrementItemCount(int id, int count)
        {
            HorizonControll item = this.HorizonControllItem(id);
            // incFlag lets each frame be counted once per round, so a second call before
            // ResetIncrementFlag is ignored. For example, starting at partscount 0, calling
            // IncrementItemCount(5, 2) twice gives 2, not 4.
            if ((item != null) && !item.incFlag)
            {
                item.incFlag = true;
                item.partscount += count;
            }
        }

        public bool IsAutoFirstPage()
        {
            return this.isFirstPage;
        }

        public bool IsControllEnd()
        {
            // Starts true, so an empty list counts as finished. The loop stops at the first entry
            // whose parts are not all counted or whose footer is not done; partsNumber 3,
            // partscount 3 and isFooterFinish false gives false.
            bool flag = true;
            foreach (HorizonControll controll in this)
            {
                flag = (controll.partscount == controll.partsNumber) && controll.isFooterFinish;
                if (!flag)
                {
                    break;
                }
            }
            return flag;
        }

        public int NowItemCount(int id)
        {
            HorizonControll item = this.HorizonControllItem(id);
            if (item == null)
            {
                return -1;
            }
            return item.nowcount;
        }

        public void ResetIncrementFlag()
        {
            base.ForEach(delegate (HorizonControll hc)
            {
                hc.incFlag = false;
                // nowcount snapshots partscount, so NowItemCount reports the count as of the last
                // reset and not increments made since.
                hc.nowcount = hc.partscount;
            });
        }

        /// <summary>
        /// Sets the expected number of parts and restarts the count at zero. nowcount and the flags
        /// keep their values.
        /// </summary>
        public HorizonControll SetHorizonControll(int id, int num)
        {
            HorizonControll item = this.HorizonControllItem(id);
            if (item != null)
            {
                item.partsNumber = num;
                item.partscount = 0;
            }
            return item;
        }
    }
}
