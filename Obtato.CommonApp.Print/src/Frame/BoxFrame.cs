using System.Linq;

using Obtato.CommonApp.Print.rfd;
using Obtato.CommonApp.Print.Device;

namespace Obtato.CommonApp.Print.Frame
{
    //--------------------------------------------------------------------------
    //
    //  BoxFrame
    //
    //--------------------------------------------------------------------------
    // Box class
    public class BoxFrame : DrawingFrame
    {
        /// <summary>
        /// Draws only when the layout controller accepts this frame's graphic layout group;
        /// otherwise nothing is drawn at all.
        /// </summary>
        protected void drawOutline(FrameRectangle drawArea, frRectProperty prop)
        {
            //Layout
            if (LayoutController().CheckGraphicLayoutFrameGroup(this))
            {
                // Do not draw if we do not decide to draw prop or do not draw directly on the device
                if (!prop.IsDraw() && !TargetDevice().NonLineDraw)
                {
                    // A property that draws nothing is skipped, unless the device asks for lines
                    // even where none are set.
                    return;
                }

                // frRectProperty is a struct (RectProperty returns it as nullable), so p is a copy
                // and the edits below never change the stored rectProperty.
                frRectProperty p = prop;
                // In ghost mode the left and right sides are always cleared; top and bottom stay
                // only when an immortal line exists.
                if (GhostMode())
                {               // Ghosting
                    // Erase here
                    p.left = new frLineProperty();
                    p.right = new frLineProperty();

                    if (!HaveImmortalLine())
                    {
                        p.top = new frLineProperty();
                        p.bottom = new frLineProperty();
                    }

                    // Hatch values of 15 and above are a second range of the same styles; a ghost
                    // drops the hatching entirely.
                    if ((int)p.hatchStyle >= 15)
                        p.hatchStyle = frHatchStyle.fhsNonhatching;
                }
                else
                {
                    // Outside ghost mode the second range maps back to its base style, for example
                    // 17 becomes 2.
                    if ((int)p.hatchStyle >= 15)
                        p.hatchStyle = (frHatchStyle)((int)p.hatchStyle - 15);
                }

                // Grid conversion: allow non line drawing
                if (TargetDevice().NonLineDraw)
                {
                    //Grid allow cell merging, so only the outer lines need to be drawn
                    if(!p.top.IsDraw())
                    {
                        // Sides left undrawn get a thin solid gray line, so every side of the cell
                        // is visible on a device that draws no lines of its own.
                        p.top.style = frLineStyle.flsSolid;
                        p.top.thickness = frLineThickness.fltNormal;
                        p.top.color = System.Drawing.Color.FromArgb(0xc0c0c0); //gray
                    }
                    if (!p.bottom.IsDraw())
                    {
                        p.bottom.style = frLineStyle.flsSolid;
                        p.bottom.thickness = frLineThickness.fltNormal;
                        p.bottom.color = System.Drawing.Color.FromArgb(0xc0c0c0);
                    }
                    if (!p.left.IsDraw())
                    {
                        p.left.style = frLineStyle.flsSolid;
                        p.left.thickness = frLineThickness.fltNormal;
                        p.left.color = System.Drawing.Color.FromArgb(0xc0c0c0);
                    }
                    if (!p.right.IsDraw())
                    {
                        p.right.style = frLineStyle.flsSolid;
                        p.right.thickness = frLineThickness.fltNormal;
                        p.right.color = System.Drawing.Color.FromArgb(0xc0c0c0);
                    }
                }
                // Draw the hatching using the function of the Layouter.
                if (prop.hatchStyle == frHatchStyle.fhsOriginalBrush)
                {	//  OriginalBrush: Hatching
                    // The test reads the original prop, but the brush goes into p, the copy that
                    // is drawn.
                    p.original = LayoutController().SetHatchingBrush(ID());
                }
                // draw outline with the prepared properties
                TargetDevice().DrawRectangle(drawArea, p);
                }
        }
        
        // Constructor

        // Parent
        public BoxFrame(Frame parent)
            : this(parent, 0)
        { }

        // Parent、ID assigned
        public BoxFrame(Frame parent
            , int n				// ID
            )
            : base(parent, n)
        { }

        // Parent、Adding from rfdconstructor
        public BoxFrame(Frame parent
            , RFDReader reader
            )
            : this(parent, reader, 0)
        { }

        // Parent、Adding from rfd、ID is assigned
        public BoxFrame(Frame parent
            , RFDReader reader
            , int n				// ID
            )
            : base(parent, n)
        {
            // Read order must stay ID, then position and size, then box data, matching the order
            // in the rfd stream.
            reader.readFrameID(this);                   // ID the one which is read
            reader.readPositionAndSize(this);           // Read the position and size of the frame.
            reader.readBoxFrame(this);                  // Read box
        }

        // Parent、position、size、Constructor with native ID assigned
        public BoxFrame(Frame parent
            , int dx                    // X
            , int dy                    // Y
            , int w                     // Width
            , int h                     // Height
            )
            : this(parent, dx, dy, w, h, 0)
        { }

        // Parent、position、size、Constructor with ID assigned
        public BoxFrame(Frame parent
            , int dx                    // X
            , int dy                    // Y
            , int w                     // Width
            , int h                     // Height
            , int n				// ID
            )
            : base(parent, dx, dy, w, h, n)
        { }

        // Drawing
        public override void Draw(FramePoint pos)
        {
            FrameRectangle drawArea = new FrameRectangle();

            // Drawing area　
            SetDrawPosition(ref drawArea, pos);

            // Drawing
            if (IsAlive())
            {
                // Dead frames take no outline, but the draw area has already been computed.
                drawOutline(drawArea, rectProperty);
            }
        }

        // Returns the format
        public override frRectProperty? RectProperty()
        {
            return rectProperty;
        }

        // Define the frame box. Additionally sets the property
        public void BoxConfigure(int dx          // X
                        , int dy                // Y
                        , int w                 // Width
                        , int h                 // Height
                        , frRectProperty prop   // property (is the border drawn? shading?)
                        )
        {
            ConfigureFix(dx, dy, w, h);
            // The stored property is replaced whole; the ghost and grid edits in drawOutline never
            // write back to it.
            rectProperty = prop;
        }

        public static bool IsBoxFrame(Frame frame)
        {
            return Frame.IsFrame<BoxFrame>(frame);
        }
    }
}
