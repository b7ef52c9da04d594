/*
 * Counts output lines separately per nesting level, with one LineCount entry per level created on
 * its first Increment or Reset. line is the running count that Reset may zero, while totalline
 * only grows. Backup and InitializeToBackup save and restore line for every level at once.
 */
namespace Obtato.CommonApp.Print.control
{
    using System.Collections.Generic;
    using System.Linq;

    public class LineCount
    {
        public int level;
        public int line;
        public int totalline;
        /// <summary>
        /// Holds the value of line saved by Backup and put back by InitializeToBackup.
        /// </summary>
        public int backupline;
        /// <summary>
        /// Set by PermitReset; Reset zeroes line only while this is true, then clears it.
        /// </summary>
        public bool reset;

        public LineCount()
        {
            this.level = 0;
            this.line = 0;
            this.totalline = 0;
            this.backupline = 0;
            this.reset = false;
        }
    }

    public class LineCountList : List<LineCount>
    {
        public void Backup()
        {
            base.ForEach(delegate (LineCount lc)
            {
                lc.backupline = lc.line;
            });
        }

        public void Increment(int nestlevel, bool inctotal)
        {
            LineCount count = this.LineCountItem(nestlevel);
            if (count != null)
            {
                count.line++;
                if (inctotal)
                {
                    count.totalline++;
                }
            }
            else
            {
                this.Reset(nestlevel);
                this.Increment(nestlevel, inctotal);
            }
        }

        public void InitializeToBackup()
        {
            base.ForEach(delegate (LineCount lc)
            {
                lc.line = lc.backupline;
            });
        }

        public int LineNum(int nestlevel)
        {
            LineCount count = this.LineCountItem(nestlevel);
            if (count == null)
            {
                return 0;
            }
            return count.line;
        }

        public LineCount LineCountItem(int nestlevel)
        {
            // Returns null for a level with no entry yet; LineNum and TotalLineNum turn that into
            // 0.
            return (from lc in this.ToList<LineCount>()
                    where lc.level == nestlevel
                    select lc).FirstOrDefault<LineCount>();
        }

        public void PermitReset(int nestlevel)
        {
            LineCount count = this.LineCountItem(nestlevel);
            if (count != null)
            {
                count.reset = true;
            }
        }

        public void Reset(int nestlevel)
        {
            LineCount lc = this.LineCountItem(nestlevel);
            if (lc != null)
            {
                if (lc.reset)
                {
                    lc.line = 0;
                    lc.reset = false;
                }
            }
            else
            {
                lc = new LineCount();

                lc.level = nestlevel;
                base.Add(lc);
            }
        }

        public int TotalLineNum(int nestlevel)
        {
            LineCount count = this.LineCountItem(nestlevel);
            if (count == null)
            {
                return 0;
            }
            return count.totalline;
        }
    }
}
