using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Obtato.CommonApp.Print.Frame;
using Obtato.CommonApp.Print.Log;

namespace Obtato.CommonApp.Print.rfd
{
    /// <summary>
    /// Reads an RFD form definition (text, code page 932) into a form's frame tree. The frames
    /// read themselves: each frame constructor that takes a reader calls readFrameID,
    /// readPositionAndSize and then the read method for its kind, and layout frames call readFrame
    /// for their children.
    ///
    /// Form statements:
    ///   Title = "..."; | Title("...");   PaperSize(w, h);   FontBaseScale(n);   MScale(n);
    ///   AutoHorizonControll;   Define(NAME, value);   Include("file");   Default { items }
    ///   #RFDHeader { name = value; ... }   (header fields, read by RFDHeaderReader)
    ///   Page(id [, "name"]) { Header { frames } Body { frames } Footer { frames } frames }
    /// A Body may hold Header/Body/Footer blocks of its own.
    /// Frames:
    ///   Kind(id [, "name"]) [Position(h, v)] [Size(w, h)] { items }
    ///   Kind: LayoutFrame LayoutRepeat LayoutSwitch LayoutSelect LayoutHorizontalRepeat
    ///         Box FreePaint Bitmap Line StaticText DynamicText
    ///   Position: each coordinate is a number (fixed), a placing word (Left Right HCenter Top
    ///         Bottom VCenter Floating PaperLeft PaperRight PaperTop PaperBottom PaperCenter Fix),
    ///         or a word followed by a number.
    ///   Size: each side is a number (fixed), Variable, or Inherit.
    /// Items (in any frame, as far as they apply):
    ///   Group(n) HaveImmortalLine ImmortalLine{box items} OutLine{box items}
    ///   LeftLine/RightLine/TopLine/BottomLine(thickness [, style]) ...LineColor(colour)
    ///   Hatching(style) HatchingColor(colour) NetDotHatching
    ///   Text("...") FontName("...") FontSize(n) FontStyle(Bold, Italic, ...) DynamicFont
    ///   TextStyle(n) Color(colour) Direction(word) Position(h, v) MarginWidth(n) MarginHeight(n)
    ///   CharExtraLen(n) LineFeed DrawTextUseRegeon DrawTextUseRegeonClip DataID(n)
    ///   BitmapPath("...") PrintMode(FitFrame|DisplayImage|DirectPrint)
    ///   LineShape(thickness [, style]) LineColor(colour) StartPosition(x, y) EndPosition(x, y)
    ///   case(id [, condition [, lines]]) DefaultSwitch(id) DefaultSelect(id, ...)
    ///   HorizonHeader{...} HorizonBody{...} HorizonFooter{...} LimitSize(w, h) TmpBodySize(w, h)
    /// A colour is (r, g, b) or one number 0xRRGGBB. Names given by Define stand for their value.
    /// "//" and "/* */" are comments.
    /// </summary>
    public class RFDReader : IDisposable
    {
        /// <summary>Code page 932, as for every RFD file.</summary>
        private static readonly Encoding enc = Encoding.GetEncoding(932);

        private readonly List<Token> tokens = new List<Token>();
        private int pos;
        private readonly IEnumerable<string> search;
        private readonly DefineList defines = new DefineList();
        private frFormIDandString? switchList;
        private List<frFrameIDandString> selectList;
        private List<frIDandString> currentIdString;

        public bool status;
        public string errorMessage;
        public object defaultvalue;
        public int mscale;
        public int bscale;

        private enum Kind { Word, Number, Text, Symbol, End }

        private struct Token
        {
            public Kind kind;
            public string text;
            public int line;
            public string file;
        }

        /// <summary>
        /// Opens the file, looked up first in the search folders, and reads it into tokens.
        /// status is false when the file cannot be found or read.
        /// </summary>
        public RFDReader(string filename, IEnumerable<string> search)
        {
            this.search = search;
            status = false;
            try
            {
                string path = Find(filename, search);
                if (path == null)
                {
                    errorMessage = "RFDファイルが見つかりません。(" + filename + ")";
                    return;
                }
                Tokenize(File.ReadAllText(path, enc), Path.GetFileName(path), tokens);
                status = true;
            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
                errorMessage = ex.Message;
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// True when every statement of the file has been read.
        /// </summary>
        public bool isEndOfRead()
        {
            return Peek().kind == Kind.End;
        }

        /// <summary>
        /// Lists the reader fills while reading: select frames go to selectList with their
        /// children; switch frames go to the matching block list of switchList when it has one.
        /// </summary>
        public void setFrameIDandString(frFormIDandString? switchList, List<frFrameIDandString> selectList)
        {
            this.switchList = switchList;
            this.selectList = selectList;
        }

        #region form

        /// <summary>
        /// Reads all form statements. A failure sets status to false and errorMessage.
        /// </summary>
        public void readFormContents(Obtato.CommonApp.Print.Frame.Form form)
        {
            try
            {
                bscale = form.tmpbscale;
                if (form.specIncludeFile() != null)
                {
                    Splice(form.specIncludeFile());
                }
                while (status && Peek().kind != Kind.End)
                {
                    readFormStatement(form);
                }
            }
            catch (FormatException ex)
            {
                status = false;
                errorMessage = ex.Message;
            }
        }

        private void readFormStatement(Obtato.CommonApp.Print.Frame.Form form)
        {
            string word = ExpectWord();
            switch (word)
            {
                case KWord._Title:
                    if (Accept("=")) form.setTitle(ExpectText());
                    else form.setTitle(Args1Text());
                    Accept(";");
                    break;
                case KWord._PaperSize:
                    {
                        int[] v = IntArgs(2);
                        form.PaperSize = new FrameSize(v[0], v[1]);
                        Accept(";");
                    }
                    break;
                case KWord._FontBaseScale:
                    bscale = IntArgs(1)[0];
                    Accept(";");
                    break;
                case KWord._MScale:
                    mscale = IntArgs(1)[0];
                    Accept(";");
                    break;
                case KWord._AutoHorizonControll:
                    form.horizonCtrl = Peek().text == "(" ? BoolArg() : true;
                    Accept(";");
                    break;
                case KWord._Define:
                    pos--;
                    readDefineList(defines);
                    break;
                case KWord._Include:
                case KWord._IncludeRFD:
                case KWord._IncludePCH:
                    {
                        string file = Args1Text();
                        Accept(";");
                        Splice(file);
                    }
                    break;
                case KWord._Default:
                    {
                        DefaultFormProperty prop = new DefaultFormProperty();
                        prop.rectProperty.hatchStyle = frHatchStyle.fhsNonhatching;
                        Expect("{");
                        while (!Accept("}"))
                        {
                            string item = ExpectWord();
                            if (!readTextItem(item, ref prop.textProperty, null)
                                && !readRectItem(item, ref prop.rectProperty)
                                && !readLineItem(item, ref prop.lineProperty))
                            {
                                throw Error("Default に使えない項目です: " + item);
                            }
                            Accept(";");
                        }
                        defaultvalue = prop;
                    }
                    break;
                case KWord._RFDHeader:
                    SkipBlock();
                    break;
                case KWord._Page:
                    {
                        FormPage page = new FormPage(form);
                        readFrameID(page);
                        readPositionAndSize(page);
                        readPageBody(page);
                        form.addChild(page);
                    }
                    break;
                default:
                    throw Error("帳票に使えない項目です: " + word);
            }
        }

        /// <summary>
        /// Reads the page or block body: its Header, Body and Footer blocks and its frames.
        /// </summary>
        private void readPageBody(FormPage page)
        {
            Expect("{");
            while (!Accept("}"))
            {
                Token t = Peek();
                switch (t.text)
                {
                    case KWord._Header:
                        pos++;
                        page.header = readBlock(page, fbBlockType.Header);
                        break;
                    case KWord._Body:
                        pos++;
                        page.body = readBlock(page, fbBlockType.Body);
                        break;
                    case KWord._Footer:
                        pos++;
                        page.footer = readBlock(page, fbBlockType.Footer);
                        break;
                    default:
                        if (!readChild(page, null) && !readLayoutItem(page))
                        {
                            throw Error("ページに使えない項目です: " + t.text);
                        }
                        break;
                }
                Accept(";");
            }
            page.childLayout();
        }

        private PageBlock readBlock(FormPage page, fbBlockType type)
        {
            PageBlock block = new PageBlock(page, type);
            block.Move(0, 0);
            readPageBody(block);
            return block;
        }

        #endregion

        #region frames

        /// <summary>
        /// Reads "(id [, "name"])". The name, if any, is listed with the id for the frame's
        /// parent.
        /// </summary>
        public void readFrameID(Obtato.CommonApp.Print.Frame.Frame frame)
        {
            Expect("(");
            int id = ExpectInt();
            frame.SetID(id);
            if (Accept(","))
            {
                string name = ExpectText();
                if (currentIdString != null)
                {
                    currentIdString.Add(new frIDandString(id, name));
                }
            }
            Expect(")");
        }

        /// <summary>
        /// Reads the optional Position(h, v) and Size(w, h) that follow the id.
        /// </summary>
        public void readPositionAndSize(Obtato.CommonApp.Print.Frame.Frame frame)
        {
            while (true)
            {
                if (Peek().text == KWord._Position && Peek(1).text == "(")
                {
                    pos++;
                    Expect("(");
                    PositionProperty hp, vp;
                    int x = readCoordinate(true, out hp);
                    Expect(",");
                    int y = readCoordinate(false, out vp);
                    Expect(")");
                    frame.SetPositionProperty(hp, vp);
                    frame.X = x;
                    frame.Y = y;
                }
                else if (Peek().text == "Size" && Peek(1).text == "(")
                {
                    pos++;
                    Expect("(");
                    SizeProperty hs, vs;
                    int w = readSize(out hs);
                    Expect(",");
                    int h = readSize(out vs);
                    Expect(")");
                    frame.HSizeProperty = hs;
                    frame.VSizeProperty = vs;
                    if (hs == SizeProperty.spFix) frame.Width = w;
                    if (vs == SizeProperty.spFix) frame.Height = h;
                    frame.ResizeF(-1, -1);
                }
                else
                {
                    return;
                }
            }
        }

        private int readCoordinate(bool horizontal, out PositionProperty prop)
        {
            prop = PositionProperty.ppPointFix;
            int value = 0;
            if (Peek().kind == Kind.Word)
            {
                string word = ExpectWord();
                switch (word)
                {
                    case KWord._Fix: prop = PositionProperty.ppPointFix; break;
                    case KWord._Left: prop = PositionProperty.ppLeft; break;
                    case KWord._Right: prop = PositionProperty.ppRight; break;
                    case KWord._HCenter: prop = PositionProperty.ppHCenter; break;
                    case KWord._Top: prop = PositionProperty.ppTop; break;
                    case KWord._Bottom: prop = PositionProperty.ppBottom; break;
                    case KWord._VCenter: prop = PositionProperty.ppVCenter; break;
                    case KWord._Floating: prop = PositionProperty.ppFloating; break;
                    case KWord._PaperLeft: prop = PositionProperty.ppPaperLeft; break;
                    case KWord._PaperRight: prop = PositionProperty.ppPaperRight; break;
                    case KWord._PaperTop: prop = PositionProperty.ppPaperTop; break;
                    case KWord._PaperBottom: prop = PositionProperty.ppPaperBottom; break;
                    case KWord._PaperCenter: prop = PositionProperty.ppPaperCenter; break;
                    default: throw Error("位置の指定が正しくありません: " + word);
                }
            }
            if (Peek().kind == Kind.Number)
            {
                value = ExpectInt();
            }
            return value;
        }

        private int readSize(out SizeProperty prop)
        {
            prop = SizeProperty.spFix;
            if (Peek().kind == Kind.Word)
            {
                string word = ExpectWord();
                switch (word)
                {
                    case KWord._Fix: prop = SizeProperty.spFix; break;
                    case "Variable": prop = SizeProperty.spVariable; return 0;
                    case "Inherit": prop = SizeProperty.spInherit; return 0;
                    default: throw Error("大きさの指定が正しくありません: " + word);
                }
            }
            return ExpectInt();
        }

        /// <summary>
        /// Reads a layout frame body: child frames and layout items.
        /// </summary>
        public void readFrame(Obtato.CommonApp.Print.Frame.Frame frame)
        {
            readFrame(frame, -1, null);
        }

        /// <summary>
        /// Reads a layout frame body. Named children are listed in idstring, and the first
        /// maxChildren children are kept (-1: all).
        /// </summary>
        public void readFrame(Obtato.CommonApp.Print.Frame.Frame frame, int maxChildren, List<frIDandString> idstring)
        {
            List<frIDandString> names = idstring ?? (SelectFrame.IsSelectFrame(frame) || SwitchFrame.IsSwitchFrame(frame) ? new List<frIDandString>() : null);
            Expect("{");
            while (!Accept("}"))
            {
                Token t = Peek();
                if (maxChildren >= 0 && frame.childNum() >= maxChildren && IsFrameWord(t.text))
                {
                    throw Error("子フレームが多すぎます: " + t.text);
                }
                if (!readChild(frame, names) && !readLayoutItem(frame))
                {
                    throw Error("フレームに使えない項目です: " + t.text);
                }
                Accept(";");
            }
            recordIDandString(frame, names);
            // Children are placed and a variable size is taken from them as soon as they are
            // known, innermost frames first.
            frame.childLayout();
        }

        private void recordIDandString(Obtato.CommonApp.Print.Frame.Frame frame, List<frIDandString> names)
        {
            if (names == null) return;
            frFrameIDandString entry = new frFrameIDandString
            {
                idstring = new frIDandString(frame.ID(), null),
                child = names
            };
            if (SelectFrame.IsSelectFrame(frame) && selectList != null)
            {
                selectList.Add(entry);
            }
            else if (SwitchFrame.IsSwitchFrame(frame) && switchList.HasValue)
            {
                frFormIDandString lists = switchList.Value;
                List<frFrameIDandString> target = lists.body;
                for (var p = frame.Parent(); p != null; p = p.Parent())
                {
                    PageBlock block = p as PageBlock;
                    if (block != null)
                    {
                        target = block.blocktype == fbBlockType.Header ? lists.header
                            : block.blocktype == fbBlockType.Footer ? lists.footer : lists.body;
                        break;
                    }
                }
                if (target != null) target.Add(entry);
            }
        }

        private static bool IsFrameWord(string word)
        {
            switch (word)
            {
                case KWord._LayoutFrame:
                case KWord._LayoutRepeat:
                case KWord._LayoutSwitch:
                case KWord._LayoutSelect:
                case KWord._LayoutHorizontalRepeat:
                case KWord._Box:
                case KWord._FreePaint:
                case KWord._Bitmap:
                case KWord._Line:
                case KWord._StaticText:
                case KWord._DynamicText:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Reads one child frame if the next word names a frame kind.
        /// </summary>
        private bool readChild(Obtato.CommonApp.Print.Frame.Frame parent, List<frIDandString> names)
        {
            Token t = Peek();
            if (t.kind != Kind.Word || !IsFrameWord(t.text) || Peek(1).text != "(")
            {
                return false;
            }
            pos++;
            List<frIDandString> saved = currentIdString;
            currentIdString = names;
            Obtato.CommonApp.Print.Frame.Frame child;
            try
            {
                switch (t.text)
                {
                    case KWord._LayoutFrame: child = new LayoutingFrame(parent, this); break;
                    case KWord._LayoutRepeat: child = new RepeatFrame(parent, this); break;
                    case KWord._LayoutSwitch: child = new SwitchFrame(parent, this, 0, null); break;
                    case KWord._LayoutSelect: child = new SelectFrame(parent, this, 0, null); break;
                    case KWord._LayoutHorizontalRepeat: child = new HorizontalRepeatFrame(parent, this); break;
                    case KWord._Box: child = new BoxFrame(parent, this); break;
                    case KWord._FreePaint: child = NewFreePaintFrame(parent); break;
                    case KWord._Bitmap: child = NewBitmapFrame(parent); break;
                    case KWord._StaticText: child = new StaticTextFrame(parent, this); break;
                    case KWord._DynamicText: child = new DynamicTextFrame(parent, this); break;
                    default:
                        {
                            LineFrame line = new LineFrame(parent);
                            readFrameID(line);
                            readPositionAndSize(line);
                            readLineFrame(line);
                            child = line;
                        }
                        break;
                }
            }
            finally
            {
                currentIdString = saved;
            }
            parent.addChild(child);
            return true;
        }

        // Frames that draw through WPF visuals are made in methods of their own, so reading a form
        // without them does not load the WPF assemblies.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Obtato.CommonApp.Print.Frame.Frame NewFreePaintFrame(Obtato.CommonApp.Print.Frame.Frame parent)
        {
            return new FreePaintFrame(parent, this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Obtato.CommonApp.Print.Frame.Frame NewBitmapFrame(Obtato.CommonApp.Print.Frame.Frame parent)
        {
            return new BitmapFrame(parent, this);
        }

        /// <summary>
        /// Items of layout frames: grouping, lines around the frame, switch and select settings.
        /// </summary>
        private bool readLayoutItem(Obtato.CommonApp.Print.Frame.Frame frame)
        {
            Token t = Peek();
            if (t.kind != Kind.Word) return false;
            LayoutingFrame layouting = frame as LayoutingFrame;
            switch (t.text)
            {
                case KWord._Group:
                    pos++;
                    frame.Group = IntArgs(1)[0];
                    return true;
                case KWord._ImmortalLine:
                case KWord._OutLine:
                    {
                        if (layouting == null) return false;
                        pos++;
                        frRectProperty prop = readRectBlock();
                        if (t.text == KWord._ImmortalLine) layouting.immortalline = prop;
                        else layouting.outline = prop;
                    }
                    return true;
                case KWord._case:
                case KWord._Case:
                    {
                        SwitchFrame sw = frame as SwitchFrame;
                        if (sw == null) return false;
                        pos++;
                        Expect("(");
                        int id = ExpectInt();
                        SwitchFrameCondition cond = SwitchFrameCondition.UserDecision;
                        int lines = 0;
                        if (Accept(","))
                        {
                            cond = ParseEnum(ExpectWord(), new Dictionary<string, SwitchFrameCondition>
                            {
                                { KWord._UserDecision, SwitchFrameCondition.UserDecision },
                                { KWord._FixedThis, SwitchFrameCondition.FixedThis },
                                { KWord._FixLineRepeat, SwitchFrameCondition.FixLineRepeat },
                                { KWord._FirstPage, SwitchFrameCondition.FirstPage },
                                { KWord._DataEndPage, SwitchFrameCondition.DataEndPage },
                            });
                            if (Accept(",")) lines = ExpectInt();
                        }
                        Expect(")");
                        SwitchFrameContentsList contents = sw.ContentsList();
                        if (contents.ContainsKey(id)) contents[id].SetContents(id, cond, lines);
                        else contents.AddContents(id, cond, lines);
                    }
                    return true;
                case KWord._DefaultSwitch:
                    {
                        SwitchFrame sw = frame as SwitchFrame;
                        if (sw == null) return false;
                        pos++;
                        sw.ContentsList().DefaultID = IntArgs(1)[0];
                    }
                    return true;
                case KWord._DefaultSelect:
                    {
                        SelectFrame sl = frame as SelectFrame;
                        if (sl == null) return false;
                        pos++;
                        List<int> ids = IntList();
                        sl.SetDefaultSelecting(ids, ids.Count);
                    }
                    return true;
                case KWord._HorizonHeader:
                case KWord._HorizonBody:
                case KWord._HorizonFooter:
                    {
                        HorizontalRepeatFrame hr = frame as HorizontalRepeatFrame;
                        if (hr == null) return false;
                        pos++;
                        LayoutingFrame block = new LayoutingFrame(hr);
                        block.Move(0, 0);
                        readFrame(block);
                        if (t.text == KWord._HorizonHeader) hr.header = block;
                        else if (t.text == KWord._HorizonBody) hr.body = block;
                        else hr.footer = block;
                    }
                    return true;
                case KWord._LimitSize:
                case KWord._TmpBodySize:
                    {
                        HorizontalRepeatFrame hr = frame as HorizontalRepeatFrame;
                        if (hr == null) return false;
                        pos++;
                        int[] v = IntArgs(2);
                        if (t.text == KWord._LimitSize) hr.limitSize = new FrameSize(v[0], v[1]);
                        else hr.tmpBodySize = new FrameSize(v[0], v[1]);
                    }
                    return true;
            }
            return false;
        }

        public void readHRepeatFrame(HorizontalRepeatFrame frame)
        {
            readFrame(frame);
        }

        public void readBoxFrame(BoxFrame frame)
        {
            readDrawingBody(frame, (item) => false);
        }

        public void readFreePaintFrame(FreePaintFrame frame)
        {
            readDrawingBody(frame, (item) => false);
        }

        public void readBitmapFrame(BitmapFrame frame)
        {
            readDrawingBody(frame, (item) =>
            {
                switch (item)
                {
                    case KWord._BitmapPath:
                        frame.SetBitmapPath(Args1Text());
                        return true;
                    case KWord._PrintMode:
                        Expect("(");
                        frame.fitFrame = ParseEnum(ExpectWord(), new Dictionary<string, PrintMode>
                        {
                            { "FitFrame", PrintMode.FitFrame },
                            { "DisplayImage", PrintMode.DisplayImage },
                            { "DirectPrint", PrintMode.DirectPrint },
                        });
                        Expect(")");
                        return true;
                }
                return false;
            });
        }

        public void readStaticTextFrame(StaticTextFrame frame)
        {
            applyDefaultFont(ref frame.TextProperty);
            readDrawingBody(frame, (item) =>
            {
                string text = frame.TextString;
                bool done = readTextItem(item, ref frame.TextProperty, (string s) => text = s);
                frame.TextString = text;
                return done;
            });
        }

        public void readDynamicTextFrame(DynamicTextFrame frame)
        {
            applyDefaultFont(ref frame.TextProperty);
            readDrawingBody(frame, (item) =>
            {
                if (item == KWord._DataID)
                {
                    frame.DataID = IntArgs(1)[0];
                    return true;
                }
                string text = frame.TextString;
                bool done = readTextItem(item, ref frame.TextProperty, (string s) => text = s);
                frame.TextString = text;
                return done;
            });
        }

        /// <summary>
        /// Text frames start with the font and colour of the form's Default block.
        /// </summary>
        private void applyDefaultFont(ref frTextProperty prop)
        {
            if (defaultvalue != null)
            {
                frTextProperty def = ((DefaultFormProperty)defaultvalue).textProperty;
                prop.font = def.font;
                prop.color = def.color;
            }
        }

        private void readLineFrame(LineFrame frame)
        {
            readDrawingBody(frame, (item) =>
            {
                switch (item)
                {
                    case KWord._StartPosition:
                        {
                            int[] v = IntArgs(2);
                            frame.startPosition = new FramePoint(v[0], v[1]);
                        }
                        return true;
                    case KWord._EndPosition:
                        {
                            int[] v = IntArgs(2);
                            frame.endPosition = new FramePoint(v[0], v[1]);
                        }
                        return true;
                }
                return readLineItem(item, ref frame.lineProperty);
            });
        }

        /// <summary>
        /// Reads "{ items }" of a drawing frame: the kind's own items first, then box items.
        /// </summary>
        private void readDrawingBody(DrawingFrame frame, Func<string, bool> kindItem)
        {
            Expect("{");
            while (!Accept("}"))
            {
                string item = ExpectWord();
                if (item == KWord._Group)
                {
                    frame.Group = IntArgs(1)[0];
                }
                else if (item == KWord._HaveImmortalLine || item == KWord._ImmortalLine)
                {
                    frame.haveImmortalLine = true;
                }
                else if (!kindItem(item) && !readRectItem(item, ref frame.rectProperty))
                {
                    throw Error("フレームに使えない項目です: " + item);
                }
                Accept(";");
            }
        }

        private frRectProperty readRectBlock()
        {
            frRectProperty prop = new frRectProperty { hatchStyle = frHatchStyle.fhsNonhatching };
            Expect("{");
            while (!Accept("}"))
            {
                string item = ExpectWord();
                if (!readRectItem(item, ref prop))
                {
                    throw Error("罫線に使えない項目です: " + item);
                }
                Accept(";");
            }
            return prop;
        }

        #endregion

        #region items

        private bool readRectItem(string item, ref frRectProperty prop)
        {
            switch (item)
            {
                case KWord._LeftLine: prop.left = readLineArgs(prop.left); return true;
                case KWord._RightLine: prop.right = readLineArgs(prop.right); return true;
                case KWord._TopLine: prop.top = readLineArgs(prop.top); return true;
                case KWord._BottomLine: prop.bottom = readLineArgs(prop.bottom); return true;
                case KWord._LeftLineColor: prop.left.color = readColor(); return true;
                case KWord._RightLineColor: prop.right.color = readColor(); return true;
                case KWord._TopLineColor: prop.top.color = readColor(); return true;
                case KWord._BottomLineColor: prop.bottom.color = readColor(); return true;
                case KWord._NetDotHatching: prop.hatchStyle = frHatchStyle.fhsNetdot; return true;
                case KWord._HatchingColor: prop.fillColor = readColor(); return true;
                case KWord._Hatching:
                    Expect("(");
                    prop.hatchStyle = ParseEnum(ExpectWord(), new Dictionary<string, frHatchStyle>
                    {
                        { KWord._None, frHatchStyle.fhsNonhatching },
                        { KWord._Solid, frHatchStyle.fhsSolid },
                        { KWord._Horizontal, frHatchStyle.fhsHorizontal },
                        { KWord._Vertical, frHatchStyle.fhsVertical },
                        { KWord._Fdiagonal, frHatchStyle.fhsFdiagonal },
                        { KWord._Bdiagonal, frHatchStyle.fhsBdiagonal },
                        { KWord._Cross, frHatchStyle.fhsCross },
                        { KWord._Diagcross, frHatchStyle.fhsDiagcross },
                        { KWord._Lightnet, frHatchStyle.fhsLightnet },
                        { KWord._Netdot, frHatchStyle.fhsNetdot },
                        { KWord._SemiDarknet, frHatchStyle.fhsSemiDarknet },
                        { KWord._Darknet, frHatchStyle.fhsDarknet },
                        { KWord._OriginalBrush, frHatchStyle.fhsOriginalBrush },
                    });
                    Expect(")");
                    return true;
            }
            return false;
        }

        private bool readLineItem(string item, ref frLineProperty prop)
        {
            switch (item)
            {
                case KWord._LineShape:
                case KWord._Line:
                    prop = readLineArgs(prop);
                    return true;
                case KWord._LineColor:
                    prop.color = readColor();
                    return true;
            }
            return false;
        }

        /// <summary>
        /// "(thickness [, style])", e.g. (Fat, Double). DottedFat is a fat dotted line.
        /// </summary>
        private frLineProperty readLineArgs(frLineProperty prop)
        {
            Expect("(");
            string thick = ExpectWord();
            if (thick == KWord._DottedFat)
            {
                prop.thickness = frLineThickness.fltFat;
                prop.style = frLineStyle.flsDotted;
            }
            else
            {
                prop.thickness = ParseEnum(thick, new Dictionary<string, frLineThickness>
                {
                    { KWord._None, frLineThickness.fltNone },
                    { KWord._Normal, frLineThickness.fltNormal },
                    { KWord._SemiFat, frLineThickness.fltSemiFat },
                    { KWord._Fat, frLineThickness.fltFat },
                    { KWord._Heavy, frLineThickness.fltHeavy },
                    { KWord._Bob_ONeal, frLineThickness.fltYatabe },
                });
            }
            if (Accept(","))
            {
                prop.style = ParseEnum(ExpectWord(), new Dictionary<string, frLineStyle>
                {
                    { KWord._Solid, frLineStyle.flsSolid },
                    { KWord._Dotted, frLineStyle.flsDotted },
                    { KWord._Broken, frLineStyle.flsBroken },
                    { KWord._Double, frLineStyle.flsDouble },
                });
            }
            Expect(")");
            return prop;
        }

        private bool readTextItem(string item, ref frTextProperty prop, Action<string> setText)
        {
            switch (item)
            {
                case KWord._Text:
                    if (setText == null) return false;
                    setText(Args1Text());
                    return true;
                case KWord._FontName:
                    prop.font.family = Args1Text();
                    return true;
                case KWord._FontSize:
                    prop.font.size = (short)IntArgs(1)[0];
                    return true;
                case KWord._FontStyle:
                    Expect("(");
                    do
                    {
                        string style = ExpectWord();
                        switch (style)
                        {
                            case KWord._Bold: prop.font.isBold = true; break;
                            case KWord._Italic: prop.font.isItalic = true; break;
                            case KWord._Normal: prop.font.isBold = false; prop.font.isItalic = false; break;
                            case KWord._Shadow:
                            case KWord._Underline:
                            case KWord._StrikeOut:
                                break;
                            default: throw Error("文字の形が正しくありません: " + style);
                        }
                    } while (Accept(","));
                    Expect(")");
                    return true;
                case KWord._DynamicFont:
                    prop.isDynamicFont = true;
                    prop.isSetDynamicFont = true;
                    return true;
                case KWord._TextStyle:
                    prop.style.tsstyle = (short)IntArgs(1)[0];
                    return true;
                case KWord._Color:
                    prop.color = readColor();
                    return true;
                case KWord._Direction:
                    Expect("(");
                    prop.direction = ParseEnum(ExpectWord(), new Dictionary<string, frTextDirection>
                    {
                        { KWord._LeftToRight, frTextDirection.HORIZONTAL_L_TO_R },
                        { KWord._RightToLeft, frTextDirection.HORIZONTAL_R_TO_L },
                        { KWord._UpToDown, frTextDirection.VERTICAL_U_TO_D },
                        { KWord._DownToUp, frTextDirection.VERTICAL_D_TO_U },
                        { KWord._Japanese, frTextDirection.VERTICAL_JAPANESE },
                    });
                    Expect(")");
                    return true;
                case KWord._Position:
                    Expect("(");
                    prop.horizontalPosition = ParseEnum(ExpectWord(), new Dictionary<string, frTextPosition>
                    {
                        { KWord._Left, frTextPosition.LEFT },
                        { KWord._Right, frTextPosition.RIGHT },
                        { KWord._Center, frTextPosition.CENTER },
                        { KWord._Bothends, frTextPosition.BOTHENDS },
                        { KWord._Uniform, frTextPosition.UNIFORM },
                    });
                    if (Accept(","))
                    {
                        prop.verticalPosition = ParseEnum(ExpectWord(), new Dictionary<string, frTextPosition>
                        {
                            { KWord._Up, frTextPosition.UP },
                            { KWord._Bottom, frTextPosition.BOTTOM },
                            { KWord._Middle, frTextPosition.CENTER },
                            { KWord._VBothends, frTextPosition.BOTHENDS },
                            { KWord._VUniform, frTextPosition.UNIFORM },
                        });
                    }
                    Expect(")");
                    return true;
                case KWord._MarginWidth:
                    prop.marginWidth = IntArgs(1)[0];
                    return true;
                case KWord._MarginHeight:
                    prop.marginHeight = IntArgs(1)[0];
                    return true;
                case KWord._CharExtraLen:
                    prop.charExtraLen = IntArgs(1)[0];
                    return true;
                case KWord._LineFeed:
                    prop.linefeed = true;
                    return true;
                case KWord._DrawTextUseRegeon:
                    prop.useRegion = true;
                    return true;
                case KWord._DrawTextUseRegeonClip:
                    prop.useRegionClip = true;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// "(r, g, b)" or "(0xRRGGBB)".
        /// </summary>
        private System.Drawing.Color readColor()
        {
            List<int> v = IntList();
            if (v.Count == 3)
            {
                return System.Drawing.Color.FromArgb(v[0], v[1], v[2]);
            }
            if (v.Count == 1)
            {
                return System.Drawing.Color.FromArgb((v[0] >> 16) & 0xff, (v[0] >> 8) & 0xff, v[0] & 0xff);
            }
            throw Error("色の指定が正しくありません");
        }

        /// <summary>
        /// Reads "Define(NAME, value)" statements into list; the names stand for their values from
        /// then on.
        /// </summary>
        public void readDefineList(DefineList list)
        {
            while (Peek().text == KWord._Define)
            {
                pos++;
                Expect("(");
                string name = ExpectWord();
                Expect(",");
                Token value = Next();
                if (value.kind == Kind.Symbol || value.kind == Kind.End)
                {
                    throw Error("Define の値が正しくありません: " + name);
                }
                Expect(")");
                Accept(";");
                list[name] = value.kind == Kind.Text ? "\"" + value.text + "\"" : value.text;
                if (list != defines) defines[name] = list[name];
            }
        }

        #endregion

        #region tokens

        /// <summary>The file in the first search folder that holds it, else the name itself if it exists.</summary>
        internal static string Find(string filename, IEnumerable<string> search)
        {
            if (string.IsNullOrEmpty(filename)) return null;
            if (search != null)
            {
                foreach (string folder in search)
                {
                    if (folder == null) continue;
                    string path = Path.Combine(folder, filename);
                    if (File.Exists(path)) return path;
                }
            }
            return File.Exists(filename) ? filename : null;
        }

        /// <summary>
        /// Puts the tokens of another file in place of the current position.
        /// </summary>
        private void Splice(string filename)
        {
            string path = Find(filename, search);
            if (path == null)
            {
                throw Error("インクルードファイルが見つかりません: " + filename);
            }
            var included = new List<Token>();
            Tokenize(File.ReadAllText(path, enc), Path.GetFileName(path), included);
            tokens.InsertRange(pos, included);
        }

        private static void Tokenize(string text, string file, List<Token> list)
        {
            int i = 0, line = 1;
            while (i < text.Length)
            {
                char c = text[i];
                if (c == '\n') { line++; i++; continue; }
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '/' && i + 1 < text.Length && text[i + 1] == '/')
                {
                    while (i < text.Length && text[i] != '\n') i++;
                    continue;
                }
                if (c == '/' && i + 1 < text.Length && text[i + 1] == '*')
                {
                    int end = text.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    end = end < 0 ? text.Length : end + 2;
                    line += text.Substring(i, end - i).Count(ch => ch == '\n');
                    i = end;
                    continue;
                }
                Token t = new Token { line = line, file = file };
                if (c == '"')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (i < text.Length && text[i] != '"')
                    {
                        if (text[i] == '\\' && i + 1 < text.Length) i++;
                        if (text[i] == '\n') line++;
                        sb.Append(text[i]);
                        i++;
                    }
                    i++;
                    t.kind = Kind.Text;
                    t.text = sb.ToString();
                }
                else if (char.IsDigit(c) || (c == '-' && i + 1 < text.Length && char.IsDigit(text[i + 1])))
                {
                    int start = i;
                    i++;
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '.')) i++;
                    t.kind = Kind.Number;
                    t.text = text.Substring(start, i - start);
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    int start = i;
                    i++;
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '\'')) i++;
                    t.kind = Kind.Word;
                    t.text = text.Substring(start, i - start);
                }
                else
                {
                    t.kind = Kind.Symbol;
                    t.text = c.ToString();
                    i++;
                }
                list.Add(t);
            }
        }

        private Token Peek(int ahead = 0)
        {
            int index = pos + ahead;
            if (index >= tokens.Count)
            {
                return new Token { kind = Kind.End, text = "", line = 0 };
            }
            Token t = tokens[index];
            string value;
            if (t.kind == Kind.Word && defines.TryGetValue(t.text, out value))
            {
                var replaced = new List<Token>();
                Tokenize(value, t.file, replaced);
                if (replaced.Count == 1)
                {
                    Token r = replaced[0];
                    r.line = t.line;
                    return r;
                }
            }
            return t;
        }

        private Token Next()
        {
            Token t = Peek();
            if (t.kind != Kind.End) pos++;
            return t;
        }

        private bool Accept(string symbol)
        {
            if (Peek().kind == Kind.Symbol && Peek().text == symbol)
            {
                pos++;
                return true;
            }
            return false;
        }

        private void Expect(string symbol)
        {
            if (!Accept(symbol))
            {
                throw Error("'" + symbol + "' がありません");
            }
        }

        private string ExpectWord()
        {
            Token t = Next();
            if (t.kind != Kind.Word) throw Error("キーワードがありません");
            return t.text;
        }

        private string ExpectText()
        {
            Token t = Next();
            if (t.kind != Kind.Text) throw Error("文字列がありません");
            return t.text;
        }

        private int ExpectInt()
        {
            Token t = Next();
            if (t.kind != Kind.Number) throw Error("数値がありません");
            try
            {
                return ResouceConverter.ResouceStringConverter.ToNumber<int>(t.text);
            }
            catch (Exception)
            {
                throw Error("数値が正しくありません: " + t.text);
            }
        }

        private string Args1Text()
        {
            Expect("(");
            string s = ExpectText();
            Expect(")");
            return s;
        }

        private bool BoolArg()
        {
            Expect("(");
            string word = ExpectWord();
            Expect(")");
            return string.Equals(word, "true", StringComparison.OrdinalIgnoreCase);
        }

        private int[] IntArgs(int count)
        {
            List<int> v = IntList();
            if (v.Count != count) throw Error("数値の数が正しくありません");
            return v.ToArray();
        }

        private List<int> IntList()
        {
            var v = new List<int>();
            Expect("(");
            if (Accept(")")) return v;
            do
            {
                v.Add(ExpectInt());
            } while (Accept(","));
            Expect(")");
            return v;
        }

        private void SkipBlock()
        {
            Expect("{");
            int depth = 1;
            while (depth > 0)
            {
                Token t = Next();
                if (t.kind == Kind.End) throw Error("'}' がありません");
                if (t.kind == Kind.Symbol && t.text == "{") depth++;
                if (t.kind == Kind.Symbol && t.text == "}") depth--;
            }
        }

        private T ParseEnum<T>(string word, Dictionary<string, T> map)
        {
            T value;
            if (!map.TryGetValue(word, out value)) throw Error("指定が正しくありません: " + word);
            return value;
        }

        private FormatException Error(string message)
        {
            Token t = Peek(pos > 0 ? -1 : 0);
            return new FormatException(string.Format("{0}({1}): {2}", t.file, t.line, message));
        }

        #endregion
    }
}
