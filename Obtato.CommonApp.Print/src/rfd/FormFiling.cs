/*
 * Reads and writes a form layout tree as a binary record stream over a COM IStream, with text in
 * code page 932. PutForm writes a 32-byte version header and the whole form into the memory buffer
 * memstream, then copies a 4-byte length and that buffer to the stream. GetForm loads the stream
 * through ReadAll, checks the header and parses the form back. Most frame kinds have a Write/Read
 * pair that first calls the pair for the kind below it and then adds its own fields, so both sides
 * must keep the same field order. Children follow their parent's layouting data as a count and
 * then a type code and a body for each child. The fields rfbversion, bscale and fontsizeDiff carry
 * state from GetForm and FormRead into the frame readers that run after them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
namespace Obtato.CommonApp.Print.rfd
{
    /// <summary>
    /// Frames are written depth-first with no lengths or tags between fields, so every reader must
    /// consume exactly the bytes its writer produced. Children are written inside the layouting
    /// data, so fields that a subclass adds, such as a select frame's default selection, come after
    /// the whole subtree.
    /// </summary>
    public class FormFiling : FilingCommon
    {
        /// <summary>
        /// Prefix GetForm looks for at the start of the header; only this prefix is checked, not
        /// the version text after it.
        /// </summary>
        const string atomversion = "AtomProductVersion";
        /// <summary>
        /// Appended to the prefix to form the header text written by PutForm.
        /// </summary>
        const string VER_PRODUCTVERSION_STR = "2.0.10\0";
        /// <summary>
        /// Header size in bytes. Example: the prefix is 18 characters and the version text 7,
        /// giving 25 single-byte code page 932 bytes, which Array.Resize pads with 7 zero bytes to
        /// 32.
        /// </summary>
        const int versionstrsize = 32;
        /// <summary>
        /// Value GetForm stores in rfbversion once the header prefix matches; FrameRead and
        /// LayoutingFrameRead take the V2 layouts only when rfbversion equals it.
        /// </summary>
        const int V2_VERSION = 2;
        /// <summary>
        /// Format version of the data being read; it starts at 0 and GetForm sets it before
        /// FormRead runs.
        /// </summary>
        int rfbversion;
        /// <summary>
        /// Destination for PutForm and source for GetForm; when it is null both return false
        /// without reading or writing.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IStream cstream;
        /// <summary>
        /// Base scale for the current read: the caller's value from GetForm, or the form's stored
        /// scale when the caller passed 0, or 0 when the form stores none. FormRead uses it to
        /// adjust the default font size.
        /// </summary>
        int bscale;
        /// <summary>
        /// Amount FormRead decided to add to the font size of every static or dynamic text frame
        /// read afterwards; 0 means no adjustment.
        /// </summary>
        int fontsizeDiff;
        /// <summary>
        /// Code page 932 (Shift_JIS) encoding used for the header text and the form title.
        /// </summary>
        System.Text.Encoding enc = System.Text.Encoding.GetEncoding(932);
        public  FormFiling(System.Runtime.InteropServices.ComTypes.IStream stream)
        {
            cstream = stream;
            // memstream starts as null; CountFits treats a null buffer as having no size limit.
            memstream = null;
            bscale = 0;
            fontsizeDiff = 0;
        }
        void FrameRectangleWrite(Frame.FrameRectangle rect)
        {
            WriteData(new FrameRectangleWriteData(rect));
        }
        /// <summary>
        /// Frame derives from FrameRectangle and is passed here, so Get(ref rect) fills the frame
        /// object itself.
        /// </summary>
        void FrameRectangleRead(Frame.FrameRectangle rect)
        {
            FrameRectangleWriteData write = default(FrameRectangleWriteData);
            ReadData(ref write);
            write.Get(ref rect);
        }
        /// <summary>
        /// Writes the rectangle record followed by the frame record, and the frame record always
        /// uses the V2 layout.
        /// </summary>
        void FrameWrite(Frame.Frame frame)
        {
            if (frame != null)
            {
                FrameRectangleWrite(frame);
                {
                    WriteData(new FrameWriteData_V2(frame));
                }
            }
        }
        void FrameRead(Frame.Frame frame)
        {
            if (frame != null)
            {
                FrameRectangleRead(frame);
                // The frame record layout depends on rfbversion: V2 data uses FrameWriteData_V2
                // and any other value uses the older FrameWriteData layout.
                if (rfbversion == V2_VERSION)
                {
                    FrameWriteData_V2 write = default(FrameWriteData_V2);
                    ReadData(ref write);
                    write.Get(ref frame);
                }
                else
                {
                    FrameWriteData write = default(FrameWriteData);
                    ReadData(ref write);
                    write.Get(ref frame);
                }
            }
        }
        /// <summary>
        /// Maps a frame to the type code written before each child. The first predicate in the
        /// dictionary's enumeration that accepts the frame decides the code, so the order matters
        /// when a frame satisfies more than one; 0 means no predicate matched.
        /// </summary>
        static int getFrameType(Frame.Frame frame)
        {
            Dictionary<int, Func<Frame.Frame, bool>> dict = new Dictionary<int, Func<Frame.Frame, bool>>
            {
            {1,Frame.LayoutingFrame.IsLayoutingSimpleFrame},
            {2,Frame.SwitchFrame.IsSwitchFrame},
            {3,Frame.SelectFrame.IsSelectFrame},
            {5,Frame.HorizontalRepeatFrame.IsHorizontalRepeatFrame},
            {8,Frame.StaticTextFrame.IsStaticTextFrame},
            {9,Frame.DynamicTextFrame.IsDynamicTextFrame},
            {6,Frame.BoxFrame.IsBoxFrame},
            {7,Frame.LineFrame.IsLineFrame},
            {10,Frame.FreePaintFrame.IsFreePaintFrame},
            {11,Frame.BitmapFrame.IsBitmapFrame},
            {13,Frame.FormPage.IsFormPageFrame},
            {14,Frame.PageBlock.IsPageBlockFrame},
            {12,Frame.Form.IsFormFrame},
            {4,Frame.RepeatFrame.IsRepeatFrame},
            };
            // Predicates are tried in turn and the loop stops at the first match.
            foreach (var pair in dict)
            {
                if (pair.Value(frame))
                {
                    return pair.Key;
                }
            }
            return 0;
        }
        /// <summary>
        /// Writes the child count, then each child's type code and body. Codes with no case below
        /// (0, and 4 and 12 from getFrameType) are written with no body; ChildRead reads such codes
        /// without creating a child, so its loop still consumes one code per counted child.
        /// </summary>
        void ChildWrite(Frame.Frame frame)
        {
            if (frame != null)
            {
                var childnum = frame.childNum();
                WriteData(childnum);
                foreach (var child in frame.getChildList())
                {
                    var frametype = getFrameType(child);
                    WriteData(frametype);
                    switch (frametype)
                    {
                        case 1://Frame.LayoutingFrame.IsLayoutingSimpleFrame
                            LayoutingFrameWrite(child as Frame.LayoutingFrame); break;
                        case 2://Frame.SwitchFrame.IsSwitchFrame
                            SwitchFrameWrite(child as Frame.SwitchFrame); break;
                        case 3://Frame.SelectFrame.IsSelectFrame
                            SelectFrameWrite(child as Frame.SelectFrame); break;
                        case 5://Frame.HorizontalRepeatFrame.IsHorizontalRepeatFrame
                            HorizontalRepeatFrameWrite(child as Frame.HorizontalRepeatFrame); break;
                        case 6://Frame.BoxFrame.IsBoxFrame
                            BoxFrameWrite(child as Frame.BoxFrame); break;
                        case 7: //Frame.LineFrame.IsLineFrame
                            LineFrameWrite(child as Frame.LineFrame); break;
                        case 8://Frame.StaticTextFrame.IsStaticTextFrame
                            StaticTextFrameWrite(child as Frame.StaticTextFrame); break;
                        case 9://Frame.DynamicTextFrame.IsDynamicTextFrame
                            DynamicTextFrameWrite(child as Frame.DynamicTextFrame); break;
                        case 10://Frame.FreePaintFrame.IsFreePaintFrame
                            FreePaintFrameWrite(child as Frame.FreePaintFrame); break;
                        case 11://Frame.BitmapFrame.IsBitmapFrame
                            BitmapFrameWrite(child as Frame.BitmapFrame); break;
                        case 14://Frame.PageBlock.IsPageBlockFrame
                            // A page block gets its block type written ahead of its body because
                            // ChildRead needs it to construct the PageBlock; PageBlockWrite writes
                            // the same value again after the page data.
                            int blocktype = (int)(child as Frame.PageBlock).blocktype;
                            WriteData(blocktype);
                            PageBlockWrite(child as Frame.PageBlock); break;
                        case 13://Frame.FormPage.IsFormPageFrame:
                            FormPageWrite(child as Frame.FormPage); break;
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds children in stored order: each is constructed with frame as its parent, filled
        /// by the reader for its type code and appended to frame's child list. There is no
        /// per-child length, so a reader that consumes too few or too many bytes shifts every later
        /// field.
        /// </summary>
        void ChildRead(Frame.Frame frame)
        {
            if (frame != null)
            {
                int childnum = 0;
                ReadData(ref childnum);
                // Rejects a negative count or one whose type codes alone, at 4 bytes each, would
                // exceed the whole buffer. Example: 600 children need at least 2400 bytes, so a
                // 2000-byte buffer throws InvalidDataException.
                if (!CountFits(childnum, sizeof(int)))
                {
                    throw new System.IO.InvalidDataException();
                }
                for (int i = 0; i < childnum; i++)
                {
                    int frametype = 0;
                    ReadData(ref frametype);
                    switch (frametype)
                    {
                        case 1://Frame.LayoutingFrame.IsLayoutingSimpleFrame
                            {
                                var child = new Frame.LayoutingFrame(frame);
                                LayoutingFrameRead(child);
                                frame.getChildList().Add(child);
                            }
                            break;
                        case 2://Frame.SwitchFrame.IsSwitchFrame
                            {
                                var child = new Frame.SwitchFrame(frame);
                                SwitchFrameRead(child);
                                frame.getChildList().Add(child);
                            }
                            break;
                        case 3://Frame.SelectFrame.IsSelectFrame
                            {
                                var child = new Frame.SelectFrame(frame);
                                SelectFrameRead(child);
                                frame.getChildList().Add(child);
                            }
                            break;
                        case 5://Frame.HorizontalRepeatFrame.IsHorizontalRepeatFrame
                            {
                                var child = new Frame.HorizontalRepeatFrame(frame);
                                HorizontalRepeatFrameRead(child);
                                frame.getChildList().Add(child);
                            }
                            break;
                        case 6://Frame.BoxFrame.IsBoxFrame
                            {
                                var child = new Frame.BoxFrame(frame);
                                BoxFrameRead(child);
                                frame.getChildList().Add(child);
                            }
                            break;
                        case 7: //Frame.LineFrame.IsLineFrame
                            {
                                var child = new Frame.LineFrame(frame);
                                LineFrameRead(child);
                                frame.getChildList().Add(child);
                            }
                            break;
                        case 8://Frame.StaticTextFrame.IsStaticTextFrame
                            {
                                var child = new Frame.StaticTextFrame(frame);
                                StaticTextFrameRead(child);
                                frame.getChildList().Add(child);
                            }
                            break;
                        case 9://Frame.DynamicTextFrame.IsDynamicTextFrame
                            {
                                var child = new Frame.DynamicTextFrame(frame);
                                DynamicTextFrameRead(child);
                                frame.getChildList().Add(child);
                            }
                            break;
                        case 10://Frame.FreePaintFrame.IsFreePaintFrame
                            {
                                var child = new Frame.FreePaintFrame(frame);
                                FreePaintFrameRead(child);
                                frame.getChildList().Add(child);
                            }
                            break;
                        case 11://Frame.BitmapFrame.IsBitmapFrame
                            {
                                var child = new Frame.BitmapFrame(frame);
                                BitmapFrameRead(child);
                                frame.getChildList().Add(child);
                            }
                            break;
                        case 14://Frame.PageBlock.IsPageBlockFrame
                            {
                                // Reads the block type that ChildWrite stored ahead of the body;
                                // PageBlockRead later reads the second copy and assigns it to
                                // blocktype.
                                int type = 0;
                                ReadData(ref type);
                                var child = new Frame.PageBlock(frame,
                                                          (Frame.fbBlockType)type);
                                PageBlockRead(child);
                                frame.getChildList().Add(child);
                            }
                            break;
                        case 13://Frame.FormPage.IsFormPageFrame
                            {
                                var child = new Frame.FormPage(frame);
                                FormPageRead(child);
                                frame.getChildList().Add(child);
                            }
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Layout: the layouting data with its children, a presence byte, then, when a default
        /// selection exists, its length and each element.
        /// </summary>
        void SelectFrameWrite(Frame.SelectFrame frame)
        {
            if (frame != null)
            {
                LayoutingFrameWrite(frame);
                // The reader uses this byte alone to decide whether a length and elements follow.
                byte isdefaultsel = (byte)(frame.defaultsel == null ? 0 : 1);
                WriteData(isdefaultsel);
                if (frame.defaultsel != null)
                {
                    WriteData(frame.defaultsel.Length);
                    frame.defaultsel.ForEach(WriteData);
                }
            }
        }
        void SelectFrameRead(Frame.SelectFrame frame)
        {
            if (frame != null)
            {
                LayoutingFrameRead(frame);
                byte isdefaultsel = 0;
                ReadData(ref isdefaultsel);
                if (isdefaultsel != 0)
                {
                    int selnum = 0;
                    ReadData(ref selnum);
                    // Same bound as ChildRead: a negative count, or more 4-byte elements than the
                    // buffer holds, throws InvalidDataException.
                    if (!CountFits(selnum, sizeof(int)))
                    {
                        throw new System.IO.InvalidDataException();
                    }
                    var flags = new int[selnum];
                    for (int i = 0; i < selnum; i++)
                    {
                        ReadData(ref flags[i]);
                    }
                    // The array and its length are passed together; a stored count of 0 passes an
                    // empty array while still marking the selection as present.
                    frame.SetDefaultSelecting(flags, selnum);
                }
            }
        }
        /// <summary>
        /// Uses the H page layout, in which header, body and footer are plain layouting frames,
        /// followed by the limit size and the body size records.
        /// </summary>
        void HorizontalRepeatFrameWrite(Frame.HorizontalRepeatFrame frame)
        {
            if (frame != null)
            {
                PageFrameWriteH(frame);
                WriteData(new FrameSizeWriteData(frame.limitSize));
                WriteData(new FrameSizeWriteData(frame.tmpBodySize));
            }
        }
        void HorizontalRepeatFrameRead(Frame.HorizontalRepeatFrame frame)
        {
            if (frame != null)
            {
                PageFrameReadH(frame);
                FrameSizeWriteData write = default(FrameSizeWriteData);
                ReadData(ref write);
                // One FrameSizeWriteData serves both reads, so limitSize must be taken out with
                // Get before the second read overwrites the record.
                write.Get(ref frame.limitSize);
                ReadData(ref write);
                write.Get(ref frame.tmpBodySize);
            }
        }
        /// <summary>
        /// A box frame adds no fields of its own; its record is the drawing frame data, and it is
        /// the base record for static text, free paint and bitmap frames.
        /// </summary>
        void BoxFrameWrite(Frame.BoxFrame frame)
        {
            if (frame != null)
            {
                DrawingFrameWrite(frame);
            }
        }
        void BoxFrameRead(Frame.BoxFrame frame)
        {
            if (frame != null)
            {
                DrawingFrameRead(frame);
            }
        }
        /// <summary>
        /// Stores the drawing data, then the line property, then the line-specific record;
        /// LineFrameRead reads them in that order.
        /// </summary>
        void LineFrameWrite(Frame.LineFrame frame)
        {
            if (frame != null)
            {
                DrawingFrameWrite(frame);
                WriteData(new LinePropertyWriteData(frame.lineProperty));
                WriteData(new LineFrameWriteData(frame));
            }
        }
        void LineFrameRead(Frame.LineFrame frame)
        {
            if (frame != null)
            {
                DrawingFrameRead(frame);
                LinePropertyWriteData lineproperty = default(LinePropertyWriteData);
                ReadData(ref lineproperty);
                lineproperty.Get(ref frame.lineProperty);
                LineFrameWriteData write = default(LineFrameWriteData);
                ReadData(ref write);
                write.Get(ref frame);
            }
        }
        /// <summary>
        /// Stores the box data, the text property, the text string and, for non-empty text only,
        /// one zero byte.
        /// </summary>
        void StaticTextFrameWrite(Frame.StaticTextFrame frame)
        {
            if (frame != null)
            {
                BoxFrameWrite(frame);
                TextPropertyWrite(frame.TextProperty);
                WriteData(frame.TextString);
                // The extra byte exists only for non-empty text; StaticTextFrameRead tests the
                // string it reads back the same way, so both sides agree on whether it is there.
                if (frame.TextString != "")
                {
                    byte fillnames = 0;
                    WriteData(fillnames);
                }
            }
        }
        void StaticTextFrameRead(Frame.StaticTextFrame frame)
        {
            if (frame != null)
            {
                BoxFrameRead(frame);
                TextPropertyRead(ref frame.TextProperty);
                // Applies the adjustment FormRead derived from the default font. Example: with
                // fontsizeDiff 20, a font stored with size 100 is loaded as 120.
                if (fontsizeDiff != 0)
                {
                    frame.TextProperty.font.size += (short)fontsizeDiff;
                }
                string internalName = "";
                ReadData(ref internalName);
                frame.TextString = internalName;
                // The byte after non-empty text is read only to keep the position in step; its
                // value is discarded.
                byte fillnames = 0;
                if (internalName != "")
                {
                    ReadData(ref fillnames);
                }
            }
        }
        /// <summary>
        /// Dynamic text is static text followed by a data identifier, so it receives the same font
        /// size adjustment on reading.
        /// </summary>
        void DynamicTextFrameWrite(Frame.DynamicTextFrame frame)
        {
            if (frame != null)
            {
                StaticTextFrameWrite(frame);
                WriteData(frame.DataID);
            }
        }
        void DynamicTextFrameRead(Frame.DynamicTextFrame frame)
        {
            if (frame != null)
            {
                StaticTextFrameRead(frame);
                int id = 0;
                ReadData(ref id);
                frame.DataID = id;
            }
        }
        /// <summary>
        /// A free paint frame carries only box data.
        /// </summary>
        void FreePaintFrameWrite(Frame.FreePaintFrame frame)
        {
            if (frame != null)
            {
                BoxFrameWrite(frame);
            }
        }
        void FreePaintFrameRead(Frame.FreePaintFrame frame)
        {
            if (frame != null)
            {
                BoxFrameRead(frame);
            }
        }
        /// <summary>
        /// Stores the box data, the fit mode as an int, the bitmap name and, when that name is
        /// neither null nor empty, one zero byte.
        /// </summary>
        void BitmapFrameWrite(Frame.BitmapFrame frame)
        {
            if (frame != null)
            {
                BoxFrameWrite(frame);
                int format = (int)(frame.fitFrame);
                WriteData(format);
                WriteData(frame.BitmapName());
                if (!string.IsNullOrEmpty(frame.BitmapName()))
                {
                    byte numpic = 0;
                    WriteData(numpic);
                }
            }
        }
        void BitmapFrameRead(Frame.BitmapFrame frame)
        {
            if (frame != null)
            {
                BoxFrameRead(frame);
                int format = 0;
                ReadData(ref format);
                // The stored int becomes the PrintMode value as it is.
                frame.fitFrame = (Frame.PrintMode)format;
                string internalName = "";
                ReadData(ref internalName);
                // The name goes through SetBitmapPath; the trailing byte is read only for a
                // non-empty name, matching the writer's test.
                frame.SetBitmapPath(internalName);
                byte numpic = 0;
                if (internalName != "")
                {
                    ReadData(ref numpic);
                }
            }
        }
        /// <summary>
        /// A page block is form page data followed by its block type as an int.
        /// </summary>
        void PageBlockWrite(Frame.PageBlock frame)
        {
            if (frame != null)
            {
                FormPageWrite(frame);
                int blocktype = (int)frame.blocktype;
                WriteData(blocktype);
            }
        }
        void PageBlockRead(Frame.PageBlock frame)
        {
            if (frame != null)
            {
                FormPageRead(frame);
                int blocktype = 0;
                ReadData(ref blocktype);
                frame.blocktype = (Frame.fbBlockType)blocktype;
            }
        }
        /// <summary>
        /// A form page adds nothing beyond the page frame data.
        /// </summary>
        void FormPageWrite(Frame.FormPage frame)
        {
            if (frame != null)
            {
                PageFrameWrite(frame);
            }
        }
        void FormPageRead(Frame.FormPage frame)
        {
            if (frame != null)
            {
                PageFrameRead(frame);
            }
        }
        /// <summary>
        /// A drawing frame adds a rectangle property and a byte that is 1 when HaveImmortalLine
        /// returns true, otherwise 0.
        /// </summary>
        void DrawingFrameWrite(Frame.DrawingFrame frame)
        {
            if (frame != null)
            {
                FrameWrite(frame);
                RectPropertyWrite(frame.rectProperty);
                WriteData((byte)(frame.HaveImmortalLine() ? 1 : 0));
            }
        }
        void DrawingFrameRead(Frame.DrawingFrame frame)
        {
            if (frame != null)
            {
                FrameRead(frame);
                RectPropertyRead(ref frame.rectProperty);
                byte hasImmortalLine = 0;
                ReadData(ref hasImmortalLine);
                // Any nonzero byte counts as true.
                frame.haveImmortalLine = !(hasImmortalLine == 0);
            }
        }
        /// <summary>
        /// Writes the layouting data, then for header, body and footer in that fixed order a
        /// presence byte, 1 or 0, followed by the block's data when it is present.
        /// </summary>
        public void PageFrameWrite(Frame.PageFrame frame)
        {
            if (frame != null)
            {
                LayoutingFrameWrite(frame);
                Frame.LayoutingFrame[] blocks = { frame.HeaderBlock(),
                                                frame.BodyBlock(),
                                                frame.FooterBlock() };
                blocks.ForEach(block =>
                                   {
                                       if (block != null)
                                       {
                                           WriteData((byte)1);
                                           // The block is written as a PageBlock, so its data
                                           // includes the block type after its page data.
                                           PageBlockWrite(block as Frame.PageBlock);
                                       }
                                       else
                                       {
                                           WriteData((byte)0);
                                       }
                                   });
            }
        }
        /// <summary>
        /// Reads header, body and footer in the writer's order; the shared bytebuf holds each
        /// presence byte in turn.
        /// </summary>
        public void PageFrameRead(Frame.PageFrame frame)
        {
            if (frame != null)
            {
                LayoutingFrameRead(frame);
                byte bytebuf = 0;
                Action<Action<Frame.PageBlock>> read = let =>
                                                           {
                                                               ReadData(ref bytebuf);
                                                               if (bytebuf != 0)
                                                               {
                                                                   // Every block is constructed with the Header type,
                                                                   // but PageBlockRead then assigns the stored block
                                                                   // type, which replaces it.
                                                                   var head = new Frame.PageBlock(frame,
                                                                                            Frame.fbBlockType.Header);
                                                                   PageBlockRead(head);
                                                                   let(head);
                                                               }
                                                           };
                // Each call reads one presence byte and assigns a new block only when it is
                // nonzero; a zero byte leaves that field unchanged.
                read(pblock => frame.header = pblock);
                read(pblock => frame.body = pblock);
                read(pblock => frame.footer = pblock);
            }
        }
        /// <summary>
        /// Same layout as PageFrameWrite, except that present blocks are stored as plain layouting
        /// frames with no page data or block type.
        /// </summary>
        public void PageFrameWriteH(Frame.PageFrame frame)
        {
            if (frame != null)
            {
                LayoutingFrameWrite(frame);
                Frame.LayoutingFrame[] blocks = { frame.HeaderBlock(),
                                                frame.BodyBlock(),
                                                frame.FooterBlock() };
                blocks.ForEach(block =>
                                   {
                                       if (block != null)
                                       {
                                           WriteData((byte)1);
                                           LayoutingFrameWrite(block);
                                       }
                                       else
                                       {
                                           WriteData((byte)0);
                                       }
                                   });
            }
        }
        /// <summary>
        /// Counterpart of PageFrameWriteH: present blocks come back as LayoutingFrame objects
        /// parented to frame.
        /// </summary>
        public void PageFrameReadH(Frame.PageFrame frame)
        {
            if (frame != null)
            {
                LayoutingFrameRead(frame);
                byte bytebuf = 0;
                Action<Action<Frame.LayoutingFrame>> read = let =>
                                                                {
                                                                    ReadData(ref bytebuf);
                                                                    if (bytebuf != 0)
                                                                    {
                                                                        var linner = new Frame.LayoutingFrame(frame);
                                                                        LayoutingFrameRead(linner);
                                                                        let(linner);
                                                                    }
                                                                };
                read(lframe => frame.header = lframe);
                read(lframe => frame.body = lframe);
                read(lframe => frame.footer = lframe);
            }
        }
        /// <summary>
        /// Layout: the frame data, then immortalline and outline, each as a presence byte plus a
        /// rect property when present, then the children.
        /// </summary>
        void LayoutingFrameWrite(Frame.LayoutingFrame frame)
        {
            if (frame != null)
            {
                // Restores the size properties from their Back copies before writing, so the
                // stored sizes are the Back values; this changes the frame object itself.
                frame.HSizeProperty = frame.HSizePropertyBack;
                frame.VSizeProperty = frame.VSizePropertyBack;
                FrameWrite(frame);
                // A nullable rect property is written as 1 followed by the property, or as 0 alone
                // when it is null.
                Action<Frame.frRectProperty?> gwrite = linep =>
                                                           {
                                                               if (linep != null)
                                                               {
                                                                   WriteData((byte)1);
                                                                   RectPropertyWrite(linep.Value);
                                                               }
                                                               else
                                                               {
                                                                   WriteData((byte)0);
                                                               }
                                                           };
                gwrite(frame.immortalline);
                gwrite(frame.outline);
                // Children follow the frame's own properties, so every subclass field written
                // after this call comes after the whole subtree.
                ChildWrite(frame);
            }
        }
        void LayoutingFrameRead(Frame.LayoutingFrame frame)
        {
            if (frame != null)
            {
                FrameRead(frame);
                // For V2 data the sizes just read also become the Back copies that
                // LayoutingFrameWrite restores from; other data sets both Back copies to
                // spVariable.
                if (rfbversion == V2_VERSION)
                {
                    frame.HSizePropertyBack = frame.HSizeProperty;
                    frame.VSizePropertyBack = frame.VSizeProperty;
                }
                else
                {
                    frame.HSizePropertyBack = Frame.SizeProperty.spVariable;
                    frame.VSizePropertyBack = Frame.SizeProperty.spVariable;
                }
                byte line = 0;
                Action<Action<Frame.frRectProperty>> gread = let =>
                                                                 {
                                                                     ReadData(ref line);
                                                                     if (line != 0)
                                                                     {
                                                                         // A present property is read into a new value that
                                                                         // starts with the non-hatching style before
                                                                         // RectPropertyRead fills it; a missing one leaves
                                                                         // the field unchanged.
                                                                         var lineprop = new Frame.frRectProperty
                                                                         {
                                                                             hatchStyle =
                                                                                 Frame.frHatchStyle.
                                                                                 fhsNonhatching
                                                                         };
                                                                         RectPropertyRead(ref lineprop);
                                                                         let(lineprop);
                                                                     }
                                                                 };
                gread(prop => frame.immortalline = prop);
                gread(prop => frame.outline = prop);
                ChildRead(frame);
            }
        }
        /// <summary>
        /// Layout: the default ID, the entry count, then one contents record per entry in Values
        /// enumeration order.
        /// </summary>
        void SwFCListWrite(Frame.SwitchFrameContentsList contents)
        {
            if (contents != null)
            {
                WriteData(contents.DefaultID);
                WriteData(contents.Count);
                foreach (var content in contents.Values)
                {
                    WriteData(new SwitchFrameContentsWriteData(content));
                }
            }
        }
        void SwFCListRead(Frame.SwitchFrameContentsList contents)
        {
            if (contents != null)
            {
                // length is reused: it first carries the default ID, then the entry count.
                int length = 0;
                ReadData(ref length);
                contents.DefaultID = length;
                ReadData(ref length);
                // Each entry is counted as only 1 byte, so the count is bounded by the buffer
                // length in bytes. Example: a 500-byte buffer rejects a count of 501 with
                // InvalidDataException, as it does any negative count.
                if (!CountFits(length, 1))
                {
                    throw new System.IO.InvalidDataException();
                }
                for (int i = 0; i < length; i++)
                {
                    SwitchFrameContentsWriteData write = default(SwitchFrameContentsWriteData);
                    var content = new Frame.SwitchFrameContents();
                    ReadData(ref write);
                    write.Get(ref content);
                    // Each entry is keyed by the ID read from its own record.
                    contents.Add(content.ID, content);
                }
            }
        }
        /// <summary>
        /// A switch frame is layouting data followed by its contents list; FormWrite writes the
        /// form's body through this method.
        /// </summary>
        void SwitchFrameWrite(Frame.SwitchFrame frame)
        {
            if (frame != null)
            {
                LayoutingFrameWrite(frame);
                SwFCListWrite(frame.ContentsList());
            }
        }
        void SwitchFrameRead(Frame.SwitchFrame frame)
        {
            if (frame != null)
            {
                LayoutingFrameRead(frame);
                SwFCListRead(frame.ContentsList());
            }
        }
        /// <summary>
        /// Order is text property, line property, rect property; DefaultFormPropertyRead reads them
        /// in the same order.
        /// </summary>
        void DefaultFormPropertyWrite(Frame.DefaultFormProperty prop)
        {
            TextPropertyWrite(prop.textProperty);
            WriteData(new LinePropertyWriteData(prop.lineProperty));
            RectPropertyWrite(prop.rectProperty);
        }
        void DefaultFormPropertyRead(ref Frame.DefaultFormProperty prop)
        {
            TextPropertyRead(ref prop.textProperty);
            LinePropertyWriteData lineproperty = default(LinePropertyWriteData);
            ReadData(ref lineproperty);
            lineproperty.Get(ref prop.lineProperty);
            RectPropertyRead(ref prop.rectProperty);
        }
        /// <summary>
        /// Form layout: the title, a horizontal control byte, BScale and MScale as 16-bit values,
        /// the paper size, a presence byte with the default form property, then the switch frame
        /// data and all children. It returns false only for a null form, and then writes nothing.
        /// </summary>
        bool FormWrite(Frame.Form form)
        {
            if (form == null) return false;
            WriteData(form.Title);
            WriteData((byte)(form.horizonCtrl ? 1 : 0));
            // BScale and MScale are narrowed to short, so values outside the 16-bit range do not
            // come back unchanged.
            WriteData((short)(form.BScale));
            WriteData((short)(form.MScale));
            WriteData(new FrameSizeWriteData(form.PaperSize));
            WriteData((byte)(form.defaultFormProperty != null ? 1 : 0));
            if (form.defaultFormProperty != null)
            {
                DefaultFormPropertyWrite((Frame.DefaultFormProperty)form.defaultFormProperty);
            }
            SwitchFrameWrite(form);
            return true;
        }
        /// <summary>
        /// Returns false for a null form or a negative or oversized title length; an impossible
        /// child, selection or contents count in the frames below throws InvalidDataException
        /// instead.
        /// </summary>
        bool FormRead(Frame.Form form)
        {
            if (form == null) return false;
            int length = 0;
            short ptsizeBuf = 0;
            byte existbuf = 0;
            ReadData(ref length);
            // The title is read as an int byte count followed by that many code page 932 bytes; a
            // zero length leaves Title unchanged.
            if (!CountFits(length, 1)) return false;
            if (length != 0)
            {
                byte[] strbuf;
                ReadData(out strbuf, length);
                form.Title = enc.GetString(strbuf);
            }
            ReadData(ref existbuf);
            form.horizonCtrl = !(existbuf == 0);
            ptsizeBuf = 0;
            ReadData(ref ptsizeBuf);
            form.BScale = ptsizeBuf;
            // Resolves bscale. Example: stored 10 with caller value 12 gives BScale 12 and bscale
            // 12; stored 10 with caller value 0 gives BScale 10 and bscale 10; stored 0 sets
            // bscale to 0, which turns off the font adjustment below.
            if (ptsizeBuf != 0)
            {
                if (bscale != 0)
                {
                    form.BScale = bscale;
                }
                else
                {
                    bscale = ptsizeBuf;
                }
            }
            else
            {
                bscale = 0;
            }
            ptsizeBuf = 0;
            ReadData(ref ptsizeBuf);
            form.MScale = ptsizeBuf;
            FrameSizeWriteData write = default(FrameSizeWriteData);
            Frame.FrameSize size = default(Frame.FrameSize);
            ReadData(ref write);
            write.Get(ref size);
            form.PaperSize = size;
            existbuf = 0;
            ReadData(ref existbuf);
            if (existbuf != 0)
            {
                Frame.DefaultFormProperty fprop = default(Frame.DefaultFormProperty);
                DefaultFormPropertyRead(ref fprop);
                // The default font size is compared to bscale in tenths using integer division.
                // Example: bscale 12 and size 105 give 10, so fontsizeDiff becomes 20 and the size
                // becomes 120; size 125 gives 12, so nothing changes and 125 stays.
                if (bscale != 0)
                {
                    if (fprop.textProperty.font.size > 0)
                    {
                        int size_ = fprop.textProperty.font.size;
                        if (size_ / 10 != bscale)
                        {
                            fontsizeDiff = (bscale - (size_ / 10)) * 10;
                            size_ = bscale * 10;
                        }
                        fprop.textProperty.font.size = (short)size_;
                    }
                }
                form.defaultFormProperty = fprop;
            }
            // Children are read after fontsizeDiff is set, so their text frames receive the
            // adjustment.
            SwitchFrameRead(form);
            return true;
        }

        /// <summary>
        /// Builds the header and form in memstream first, then writes a 4-byte length and the
        /// buffer to cstream. Returns false for a null stream or a null form; with a null form
        /// nothing reaches cstream.
        /// </summary>
        public bool PutForm(Frame.Form form)
        {
            if (cstream == null) return false;
            // The header text is padded with zero bytes or cut to exactly versionstrsize bytes.
            byte[] buffer = enc.GetBytes(atomversion + VER_PRODUCTVERSION_STR);
            Array.Resize(ref buffer, versionstrsize);
            WriteData(buffer);
            if (FormWrite(form))
            {
                // The length covers the header and the form data; BitConverter uses the machine's
                // byte order, and the IntPtr.Zero argument means IStream.Write does not report how
                // many bytes it wrote.
                cstream.Write(BitConverter.GetBytes((int)memstream.Length), sizeof(int), IntPtr.Zero);
                cstream.Write(memstream.ToArray(), (int)memstream.Length, IntPtr.Zero);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Passes 0 as the caller scale, so the scale stored in the form is used.
        /// </summary>
        public bool GetForm(Frame.Form form)
        {
            return GetForm(form, 0);
        }

        /// <summary>
        /// Loads the stream through ReadAll, checks that the 32-byte header starts with atomversion
        /// and parses the form. Returns false for a null stream, a failed ReadAll, a header without
        /// the prefix or a failed FormRead.
        /// </summary>
        public bool GetForm(Frame.Form form, int bscale)
        {
            if (cstream == null) return false;
            // Sets the caller's scale before FormRead, which may replace it with the form's stored
            // scale.
            this.bscale = bscale;
            if (ReadAll(cstream))
            {
                byte[] headver;
                ReadData(out headver, versionstrsize);
                if (enc.GetString(headver).StartsWith(atomversion))
                {
                    rfbversion = V2_VERSION;
                    return FormRead(form);
                }
            }
            return false;
        }

        /// <summary>
        /// Four edge line records, in the order top, bottom, left, right, come first, then the
        /// rectangle record.
        /// </summary>
        void RectPropertyWrite(Frame.frRectProperty prop)
        {
            WriteData(new LinePropertyWriteData(prop.top));
            WriteData(new LinePropertyWriteData(prop.bottom));
            WriteData(new LinePropertyWriteData(prop.left));
            WriteData(new LinePropertyWriteData(prop.right));
            WriteData(new RectPropertyWriteData(prop));
        }
        void RectPropertyRead(ref Frame.frRectProperty prop)
        {
            LinePropertyWriteData ltop = default(LinePropertyWriteData);
            LinePropertyWriteData lbottom = default(LinePropertyWriteData);
            LinePropertyWriteData lleft = default(LinePropertyWriteData);
            LinePropertyWriteData lright = default(LinePropertyWriteData);
            RectPropertyWriteData write = default(RectPropertyWriteData);
            Frame.frLineProperty lineprop = default(Frame.frLineProperty);
            ReadData(ref ltop);
            ReadData(ref lbottom);
            ReadData(ref lleft);
            ReadData(ref lright);
            ReadData(ref write);
            // Get runs before the edges are assigned, so the four edge records take precedence
            // over anything Get stores in top, bottom, left and right.
            write.Get(ref prop);
            ltop.Get(ref lineprop);
            prop.top = lineprop;
            lbottom.Get(ref lineprop);
            prop.bottom = lineprop;
            lleft.Get(ref lineprop);
            prop.left = lineprop;
            lright.Get(ref lineprop);
            prop.right = lineprop;
        }
        /// <summary>
        /// Writes the font record, then the text record; TextPropertyRead reads them in that order.
        /// </summary>
        void TextPropertyWrite(Frame.frTextProperty prop)
        {
            WriteData(new FontPropertyWriteData(prop.font));
            WriteData(new TextPropertyWriteData(prop));
        }
        /// <summary>
        /// True when count is not negative and count times itemSize fits within the buffer's total
        /// length; the multiply is done in long so it cannot overflow. A null buffer only checks
        /// the sign. Example: count 1000 with itemSize 4 against 3999 bytes gives 4000 &gt; 3999,
        /// so false.
        /// </summary>
        private bool CountFits(int count, int itemSize)
        {
            return count >= 0 && (memstream == null || (long)count * itemSize <= memstream.Length);
        }
        void TextPropertyRead(ref Frame.frTextProperty prop)
        {
            FontPropertyWriteData fwrite = default(FontPropertyWriteData);
            TextPropertyWriteData write = default(TextPropertyWriteData);
            ReadData(ref fwrite);
            ReadData(ref write);
            Frame.frFontProperty fprop = default(Frame.frFontProperty);
            fwrite.Get(ref fprop);
            write.Get(ref prop);
            // The font is assigned after Get, so the font record takes precedence over any font
            // value Get sets.
            prop.font = fprop;
        }
    }
}
