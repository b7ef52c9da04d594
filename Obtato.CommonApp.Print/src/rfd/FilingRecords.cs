using System.Drawing;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.Print.rfd
{
    // Fixed-size records of the binarized form stream (see FormFiling). Each is written and read
    // whole through FilingCommon.WriteData/ReadData; flags are single bytes, colours ARGB ints and
    // enums ints, packed with no padding.

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct FrameRectangleWriteData
    {
        public int x;
        public int y;
        public int width;
        public int height;

        public FrameRectangleWriteData(Frame.FrameRectangle rect)
        {
            x = rect.X;
            y = rect.Y;
            width = rect.Width;
            height = rect.Height;
        }

        public void Get(ref Frame.FrameRectangle rect)
        {
            rect.Configure(x, y, width, height);
        }
    }

    /// <summary>
    /// Frame record before V2: id, placing and sizing, no group.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct FrameWriteData
    {
        public int id;
        public int hposition;
        public int vposition;
        public int hsize;
        public int vsize;

        public FrameWriteData(Frame.Frame frame)
        {
            id = frame.ID();
            hposition = (int)frame.HPositionProperty;
            vposition = (int)frame.VPositionProperty;
            hsize = (int)frame.HSizeProperty;
            vsize = (int)frame.VSizeProperty;
        }

        public void Get(ref Frame.Frame frame)
        {
            frame.SetID(id);
            frame.HPositionProperty = (Frame.PositionProperty)hposition;
            frame.VPositionProperty = (Frame.PositionProperty)vposition;
            frame.HSizeProperty = (Frame.SizeProperty)hsize;
            frame.VSizeProperty = (Frame.SizeProperty)vsize;
        }
    }

    /// <summary>
    /// V2 frame record: the V1 fields and the layout group.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct FrameWriteData_V2
    {
        public int id;
        public int hposition;
        public int vposition;
        public int hsize;
        public int vsize;
        public int group;

        public FrameWriteData_V2(Frame.Frame frame)
        {
            id = frame.ID();
            hposition = (int)frame.HPositionProperty;
            vposition = (int)frame.VPositionProperty;
            hsize = (int)frame.HSizeProperty;
            vsize = (int)frame.VSizeProperty;
            group = frame.Group;
        }

        public void Get(ref Frame.Frame frame)
        {
            frame.SetID(id);
            frame.HPositionProperty = (Frame.PositionProperty)hposition;
            frame.VPositionProperty = (Frame.PositionProperty)vposition;
            frame.HSizeProperty = (Frame.SizeProperty)hsize;
            frame.VSizeProperty = (Frame.SizeProperty)vsize;
            frame.Group = group;
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct FrameSizeWriteData
    {
        public int width;
        public int height;

        public FrameSizeWriteData(Frame.FrameSize size)
        {
            width = size.Width;
            height = size.Height;
        }

        public void Get(ref Frame.FrameSize size)
        {
            size = new Frame.FrameSize(width, height);
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct LinePropertyWriteData
    {
        public int style;
        public int thickness;
        public int color;

        public LinePropertyWriteData(Frame.frLineProperty prop)
        {
            style = (int)prop.style;
            thickness = (int)prop.thickness;
            color = prop.color.ToArgb();
        }

        public void Get(ref Frame.frLineProperty prop)
        {
            prop.style = (Frame.frLineStyle)style;
            prop.thickness = (Frame.frLineThickness)thickness;
            prop.color = Color.FromArgb(color);
        }
    }

    /// <summary>
    /// The fill of a box; its four sides are separate LinePropertyWriteData records.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct RectPropertyWriteData
    {
        public int hatchStyle;
        public int fillColor;

        public RectPropertyWriteData(Frame.frRectProperty prop)
        {
            hatchStyle = (int)prop.hatchStyle;
            fillColor = prop.fillColor.ToArgb();
        }

        public void Get(ref Frame.frRectProperty prop)
        {
            prop.hatchStyle = (Frame.frHatchStyle)hatchStyle;
            prop.fillColor = Color.FromArgb(fillColor);
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    internal struct FontPropertyWriteData
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string family;
        public short size;
        public byte isItalic;
        public byte isBold;
        public byte isFixedPitch;
        public byte orgsize;

        public FontPropertyWriteData(Frame.frFontProperty prop)
        {
            family = prop.family ?? string.Empty;
            size = prop.size;
            isItalic = (byte)(prop.isItalic ? 1 : 0);
            isBold = (byte)(prop.isBold ? 1 : 0);
            isFixedPitch = (byte)(prop.isFiexdPitch ? 1 : 0);
            orgsize = (byte)(prop.orgsize ? 1 : 0);
        }

        public void Get(ref Frame.frFontProperty prop)
        {
            prop.family = family;
            prop.size = size;
            prop.isItalic = isItalic != 0;
            prop.isBold = isBold != 0;
            prop.isFiexdPitch = isFixedPitch != 0;
            prop.orgsize = orgsize != 0;
        }
    }

    /// <summary>
    /// Every text setting except the font, which is its own record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct TextPropertyWriteData
    {
        public byte linefeed;
        public int horizontalPosition;
        public int verticalPosition;
        public short style;
        public int direction;
        public int charExtraLen;
        public int marginWidth;
        public int marginHeight;
        public byte useRegion;
        public byte useRegionClip;
        public int lineHeight;
        public int color;
        public byte isDynamicFont;
        public byte isSetDynamicFont;

        public TextPropertyWriteData(Frame.frTextProperty prop)
        {
            linefeed = (byte)(prop.linefeed ? 1 : 0);
            horizontalPosition = (int)prop.horizontalPosition;
            verticalPosition = (int)prop.verticalPosition;
            style = prop.style.tsstyle;
            direction = (int)prop.direction;
            charExtraLen = prop.charExtraLen;
            marginWidth = prop.marginWidth;
            marginHeight = prop.marginHeight;
            useRegion = (byte)(prop.useRegion ? 1 : 0);
            useRegionClip = (byte)(prop.useRegionClip ? 1 : 0);
            lineHeight = prop.lineHeight;
            color = prop.color.ToArgb();
            isDynamicFont = (byte)(prop.isDynamicFont ? 1 : 0);
            isSetDynamicFont = (byte)(prop.isSetDynamicFont ? 1 : 0);
        }

        public void Get(ref Frame.frTextProperty prop)
        {
            prop.linefeed = linefeed != 0;
            prop.horizontalPosition = (Frame.frTextPosition)horizontalPosition;
            prop.verticalPosition = (Frame.frTextPosition)verticalPosition;
            prop.style.tsstyle = style;
            prop.direction = (Frame.frTextDirection)direction;
            prop.charExtraLen = charExtraLen;
            prop.marginWidth = marginWidth;
            prop.marginHeight = marginHeight;
            prop.useRegion = useRegion != 0;
            prop.useRegionClip = useRegionClip != 0;
            prop.lineHeight = lineHeight;
            prop.color = Color.FromArgb(color);
            prop.isDynamicFont = isDynamicFont != 0;
            prop.isSetDynamicFont = isSetDynamicFont != 0;
        }
    }

    /// <summary>
    /// The two ends of a line frame, relative to the frame.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct LineFrameWriteData
    {
        public int startX;
        public int startY;
        public int endX;
        public int endY;

        public LineFrameWriteData(Frame.LineFrame frame)
        {
            startX = frame.startPosition.X;
            startY = frame.startPosition.Y;
            endX = frame.endPosition.X;
            endY = frame.endPosition.Y;
        }

        public void Get(ref Frame.LineFrame frame)
        {
            frame.startPosition = new Frame.FramePoint(startX, startY);
            frame.endPosition = new Frame.FramePoint(endX, endY);
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SwitchFrameContentsWriteData
    {
        public int id;
        public int condition;
        public int line;

        public SwitchFrameContentsWriteData(Frame.SwitchFrameContents contents)
        {
            id = contents.ID;
            condition = (int)contents.condition;
            line = contents.line;
        }

        public void Get(ref Frame.SwitchFrameContents contents)
        {
            contents.SetContents(id, (Frame.SwitchFrameCondition)condition, line);
        }
    }
}
