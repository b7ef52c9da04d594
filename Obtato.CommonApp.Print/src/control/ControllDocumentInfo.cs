/*
 * Holds per-document layout control state: page id and format, layout group numbers, horizontal
 * header, footer and break-point settings, and the switch and select frame lists. Initialize
 * returns all of it to defaults.
 */
namespace Obtato.CommonApp.Print.control
{
    using Obtato.CommonApp.Print.Frame;
    using System.Collections.Generic;
    using System.Linq;

    public class ControllDocumentInfo
    {
        public int pageID;
        public string pageFormat;
        public int dataStringSize;
        public SwitchFrameInfoList switchlist;
        public SelectFrameInfoList selectlist;
        public SwitchFrameInfoList calcswitchlist;
        public bool outRangePrinted;
        public int layoutgroup;
        public int graphlayoutgroup;
        public int textlayoutgroup;
        public bool callOuterRequest;
        public bool horizonHeaderOnlyFirst;
        public bool horizonFooterOnlyLast;
        public int[] horizonBreakPoint;
        public bool dynamicFontBase;

        public ControllDocumentInfo()
        {
            // Constructor and Initialize share one set of defaults, so calling Initialize on a
            // used instance leaves it in the same state as a new one.
            this.Initialize();
        }

        public void Initialize()
        {
            this.pageID = 0;
            this.pageFormat = "";
            this.dataStringSize = 0;
            this.outRangePrinted = false;
            this.layoutgroup = -1;
            this.graphlayoutgroup = -1;
            this.textlayoutgroup = -1;
            this.callOuterRequest = false;
            this.horizonHeaderOnlyFirst = false;
            this.horizonFooterOnlyLast = false;
            // An empty array rather than null, so readers can use Length without a null check.
            this.horizonBreakPoint = new int[0];
            this.dynamicFontBase = false;
            // The lists are replaced with new objects rather than cleared, so references taken
            // before Initialize keep their old contents.
            this.switchlist = new SwitchFrameInfoList();
            this.selectlist = new SelectFrameInfoList();
            this.calcswitchlist = new SwitchFrameInfoList();
        }

        public void SetHorizonBreakpoint(IEnumerable<int> bp, int num)
        {
            // Copies at most num values from bp into a new array. With bp {10, 20, 30} and num 2
            // the result is {10, 20}. A num of 0 or less gives an empty array, and a num larger
            // than bp takes every value.
            this.horizonBreakPoint = bp.Take<int>(num).ToArray<int>();
        }
    }
}
