using System;

namespace Obtato.CommonApp.Print.Frame
{
    /// <summary>
    /// A layouting frame with a header, a body and a footer block beside its children. The blocks
    /// are not in the child list; layouters reach them through HeaderBlock, BodyBlock and
    /// FooterBlock.
    /// </summary>
    public class PageFrame : LayoutingFrame
    {
        public LayoutingFrame header;
        public LayoutingFrame body;
        public LayoutingFrame footer;

        public PageFrame(Frame parent) : this(parent, 0) { }

        public PageFrame(Frame parent, int n)
            : base(parent, n)
        {
            header = null;
            body = null;
            footer = null;
        }

        public LayoutingFrame HeaderBlock() { return header; }

        public LayoutingFrame BodyBlock() { return body; }

        public LayoutingFrame FooterBlock() { return footer; }

        public static bool IsPageFrame(Frame frame)
        {
            return Frame.IsFrame<PageFrame>(frame);
        }
    }

    /// <summary>
    /// One page of a form. Its blocks are page blocks: the header is laid out once, the body is
    /// repeated while data remains and there is room, then the footer closes the page. A body
    /// block may itself hold blocks, which are then laid out one nesting level deeper.
    /// </summary>
    public class FormPage : PageFrame
    {
        public FormPage(Frame parent) : this(parent, 0) { }

        public FormPage(Frame parent, int n) : base(parent, n) { }

        public new PageBlock HeaderBlock() { return header as PageBlock; }

        public new PageBlock BodyBlock() { return body as PageBlock; }

        public new PageBlock FooterBlock() { return footer as PageBlock; }

        /// <summary>
        /// True when the page holds blocks of its own.
        /// </summary>
        public bool HaveBlockChild()
        {
            return header != null || body != null || footer != null;
        }

        /// <summary>
        /// With blocks, the blocks stack from top to bottom: the height is their sum and the
        /// width the widest of them. Without blocks the size comes from the children.
        /// </summary>
        public override void CalcVariableResize()
        {
            if (!HaveBlockChild())
            {
                base.CalcVariableResize();
                return;
            }
            int w = 0, h = 0;
            foreach (LayoutingFrame block in new[] { header, body, footer })
            {
                if (block != null)
                {
                    block.CalcVariableResize();
                    w = Math.Max(w, block.X + block.Width);
                    h += block.Height;
                }
            }
            if (HSizeProperty == SizeProperty.spVariable) Width = w;
            if (VSizeProperty == SizeProperty.spVariable) Height = h;
        }

        /// <summary>
        /// 帳票の幅: the widest of the page and its blocks, in layout units.
        /// </summary>
        public int PageWidth()
        {
            CalcVariableResize();
            int w = Width;
            foreach (LayoutingFrame block in new[] { header, body, footer })
            {
                if (block != null)
                {
                    w = Math.Max(w, block.X + block.Width);
                }
            }
            return w;
        }

        public static bool IsFormPageFrame(Frame frame)
        {
            return Frame.IsFrame<FormPage>(frame);
        }
    }

    /// <summary>
    /// A header, body or footer block of a page.
    /// </summary>
    public class PageBlock : FormPage
    {
        public fbBlockType blocktype;

        public PageBlock(Frame parent, fbBlockType type)
            : base(parent)
        {
            blocktype = type;
        }

        public static bool IsPageBlockFrame(Frame frame)
        {
            return Frame.IsFrame<PageBlock>(frame);
        }
    }
}
