/*
 * Container frame that sizes itself from its children and can draw an optional outline and
 * immortal line around its area. childLayout moves each child and lays out its subtree first. It
 * then calls Resize with SizeValiableSet cleared, so that a variable width and height are taken
 * from the furthest child edges. HSizePropertyBack and VSizePropertyBack keep the size modes
 * captured at construction, which the SwitchFrame subclass restores after fixing them for a while.
 * The frame also exposes its ID and itself through IFrameCompatible.
 */
using System;
using System.Linq;
using Obtato.CommonApp.Print.rfd;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using Obtato.CommonApp.Print.Win32Wrapper;
using Obtato.CommonApp.Print.Device;
using System.Windows.Forms;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using KeyEventHandler = System.Windows.Input.KeyEventHandler;
using Obtato.CommonApp.Print.Frame;
using Obtato.CommonApp.Print.Framework;


namespace Obtato.CommonApp.Print.Frame
{
    //--------------------------------------------------------------------------
    //
    //  LayoutingFrame
    //
    //--------------------------------------------------------------------------
    public class LayoutingFrame : Frame, IFrameCompatible
    {
        
        /// <summary>
        /// Optional rectangle style drawn by ImmortalLineDraw; null means none, which is what
        /// HaveImmortalLine checks.
        /// </summary>
        public Nullable<frRectProperty> immortalline { get; set;}
        

        public Nullable<frRectProperty> outline {  get;set; }

        
        // Constructor

        // Parent
        public LayoutingFrame(Frame parent)
            : this(parent, 0)
        { }
        
        // Parent、ID assigned
        public LayoutingFrame(Frame parent
            , int n				// ID
            )
            : base(parent, n)
        {
            // Frames built from a parent and ID start variable in both directions; the Back copies
            // below record those modes.
            this.HSizeProperty = SizeProperty.spVariable;
            this.VSizeProperty = SizeProperty.spVariable;

            this.immortalline = null;
            this.outline = null;

            HSizePropertyBack = HSizeProperty;
            VSizePropertyBack = VSizeProperty;
        }

        
        // Parent、Adding from rfd
        public LayoutingFrame(Frame parent
            , RFDReader reader
            )
            : this(parent, reader, 0)
        { }

        // Parent、Adding from rfd、ID is assigned
        public LayoutingFrame(Frame parent
            , RFDReader reader
            , int n				// ID
            )
            : base(parent, n)
        {
            // Defaults are set before the reader runs, so whatever it reads replaces them. The
            // Back copies are taken afterwards and so capture the state after reading.
            this.HSizeProperty = SizeProperty.spVariable;
            this.VSizeProperty = SizeProperty.spVariable;

            this.immortalline = null;
            this.outline = null;

            reader.readFrameID(this);                   // ID the one which is read
            reader.readPositionAndSize(this);           // Read the position and size of the frame.

            HSizePropertyBack = HSizeProperty;
            VSizePropertyBack = VSizeProperty;

            reader.readFrame(this);

        }

        // Parent、position、size、Constructor with native ID assigned
        public LayoutingFrame(Frame parent
            , int dx                    // X
            , int dy                    // Y
            , int w                     // Width
            , int h                     // Height
            )
            : this(parent, dx, dy, w, h, 0)
        { }

        // Parent、position、size、Constructor with ID assigned
        public LayoutingFrame(Frame parent
            , int dx                    // X
            , int dy                    // Y
            , int w                     // Width
            , int h                     // Height
            , int n				// ID
            )
            : base(parent, dx, dy, w, h, n)
        {
            // Unlike the other constructors, this one leaves the size modes as the base
            // constructor set them.
            this.immortalline = null;
            this.outline = null;
            HSizePropertyBack = HSizeProperty;
            VSizePropertyBack = VSizeProperty;
        }
    
        // Arranges the child frame.
        public override void childLayout()
        {
            // At first, arrange the child frame
            if (childList.Count > 0)
            {
                // Children are moved and laid out depth first, before this frame measures them, so
                // their X, Y, Width and Height are final when Resize reads them.
                childList.ForEach(fr =>
                {
                    fr.Move();              // Moves
                    fr.childLayout();
                });
            }
            
            // Adjust the width and height.
            this.SizeValiableSet = false;
            Resize();
            this.SizeValiableSet = true;
        }
        
        
        // Change the size
        public override void Resize(int w, int h)
        {
            
            // Each variable dimension becomes the largest right or bottom edge among the children,
            // and spInherit children count as 0. For example, children at X=10, Width=50 and X=40,
            // Width=30 give Width=70; with no children the result is 0.
            if (!this.SizeValiableSet)
            {
                // is it variable?
                if (HSizeProperty == SizeProperty.spVariable)
                {
                    // Adjust the wight based on the child elements
                    Width = (childList.Count > 0) ? childList.Max(fr => (fr.HSizeProperty != SizeProperty.spInherit) ? (fr.X + fr.Width) : 0) : 0;
                }

                if (VSizeProperty == SizeProperty.spVariable)
                {
                    // Adjust the height based on the child elements
                    Height = (childList.Count > 0) ? childList.Max(fr => (fr.VSizeProperty != SizeProperty.spInherit) ? (fr.Y + fr.Height) : 0) : 0;
                }
            }

            // Children get ReMove only after ResizeF has applied this frame's size, and
            // variableParentResize runs last.
            ResizeF(w, h);

            if (childList.Count > 0)
            {
                childList.ForEach(fr =>
                {
                    fr.ReMove();
                });
            }
            
            variableParentResize();
        }



        // if there is an undeleted line provided
        public bool HaveImmortalLine()
        {
            return (immortalline != null) ? true : false;
        }


        // If there is an outline
        public bool HaveOutLine()
        {
            return (outline != null) ? true : false;
        }
     

        // Draws the undeleted line
        public void ImmortalLineDraw(FramePoint point)
        {
            if (immortalline != null)
            {
                // The rectangle uses the given point and the frame's current Width and Height.
                FrameRectangle rc = new FrameRectangle(point.X, point.Y, Width, Height);
                TargetDevice().DrawRectangle(rc, immortalline.Value);
            }
        }

        // Calculates the sizes
        public void CalcVariableResize_LayoutingFrame()
        {
            // Passes straight through to CalcVariableResize_Frame with no extra work.
            CalcVariableResize_Frame();
        }

        // Draws the outline
        public void OutLineDraw(FramePoint point)
        {
            if (outline != null)
            {
                FrameRectangle rc = new FrameRectangle(point.X, point.Y, Width, Height);
                TargetDevice().DrawRectangle(rc, outline.Value);
            }
        }

        /// <summary>
        /// Adds a subclass test to the IsFrame check, so a SwitchFrame also counts as a layouting
        /// frame.
        /// </summary>
        public static bool IsLayoutingFrame(Frame frame)
        {
            return IsLayoutingSimpleFrame(frame) ||
                frame.GetType().IsSubclassOf(typeof(LayoutingFrame));
        }

        public static bool IsLayoutingSimpleFrame(Frame frame)
        {
            return Frame.IsFrame<LayoutingFrame>(frame);
        }

        /// <summary>
        /// Saved size mode. SwitchFrame sets the live mode to spFix when it sizes itself to a
        /// child, and copies this value back in SwitchChild and CalcVariableResize.
        /// </summary>
        public SizeProperty HSizePropertyBack { get; set; }

        public SizeProperty VSizePropertyBack { get; set; }

        #region IFrameCompatible メンバー

        /// <summary>
        /// Maps the interface ID onto ID() and SetID.
        /// </summary>
        public int FrameID
        {
            get
            {
                return this.ID();
            }
            protected set
            {
                this.SetID(value);
            }
        }

        public Frame Frame
        {
            get
            {
                return this;
            }
        }

        #endregion
    }
}
