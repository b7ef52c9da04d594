using System.Collections.Generic;
using System.Linq;
using Obtato.CommonApp.Print.rfd;
using Obtato.CommonApp.Print.Win32Wrapper;
using Obtato.CommonApp.Print.Device;
using System.Windows.Forms;
using Obtato.CommonApp.Print.Frame;

namespace Obtato.CommonApp.Print.Frame
{
    using OutputDevice = Obtato.CommonApp.Print.Device.OutputDevice;
    //------------------------------------------------------------------------------
    //
    //SwitchFrame
    //
    //------------------------------------------------------------------------------
    //Switching
    public class SwitchFrame : LayoutingFrame
    {
        //Switched to child
        protected int switchChildID;
        //Switched frame
        protected Frame switchedChild;
        
        /// <summary>
        /// Every added child is listed here as a user-decision entry, in the order added.
        /// </summary>
        protected SwitchFrameContentsList contents = new SwitchFrameContentsList();
        
        // Constructor

        // Parent
        public SwitchFrame(Frame parent)
            : this(parent, 0)
        { }
        // Parent、ID assigned
        public SwitchFrame(Frame parent
            , int n				// ID
            )
            : base(parent, n)
        {
            // -1 means no child chosen; layout then falls back to the first child.
            switchChildID = -1;
            switchedChild = null;
            HSizePropertyBack = HSizeProperty;
            VSizePropertyBack = VSizeProperty;
        }

        // Parent、Adding from rfd
        public SwitchFrame(Frame parent
            , RFDReader reader
            )
            : this(parent, reader, 0, null)
        { }

        // Parent、Adding from rfd、ID assigned
        public SwitchFrame(Frame parent
            , RFDReader reader                  // RFD Reader
            , int n				// ID assigned
            )
            : this(parent, reader, n, null)
        { }

        // Parent、Adding from rfd、ID assigned
        public SwitchFrame(Frame parent
            , RFDReader reader                  // RFD Reader
            , int n				// ID assigned
            , List<frIDandString> idstring      //Inheriting　:DeploymentID and strings
            )
            : base(parent, n)
        {
            switchChildID = -1;
            switchedChild = null;

            reader.readFrameID(this);                   // ID the one which is read
            reader.readPositionAndSize(this);           // Read the position and size of the frame.
            HSizePropertyBack = HSizeProperty;
            VSizePropertyBack = VSizeProperty;

            // -1 and idstring go to the reader as passed; idstring may be null through the shorter
            // constructors.
            reader.readFrame(this, -1, idstring);

            
        }

        // Parent、position、size、Constructor with native ID assigned
        public SwitchFrame(Frame parent
            , int dx                    // X
            , int dy                    // Y
            , int w                     // Width
            , int h                     // Height
            )
            : this(parent, dx, dy, w, h, 0)
        { }

        // Parent、position、size、Constructor with ID assigned
        public SwitchFrame(Frame parent
            , int dx                    // X
            , int dy                    // Y
            , int w                     // Width
            , int h                     // Height
            , int n				// ID assigned
            )
            : base(parent, dx, dy, w, h, n)
        {
            switchChildID = -1;
            switchedChild = null;

            HSizePropertyBack = HSizeProperty;
            VSizePropertyBack = VSizeProperty;
        }


        // Adding child
        public override void addChild(Frame child, int pos)
        {
            if (child != null)
            {
                // Null children are ignored and are neither listed in contents nor added.
                contents.AddContents(child.ID(), SwitchFrameCondition.UserDecision);
                base.addChild(child, pos);
            }
        }

        // Arranges the child frame
        public override void childLayout()
        {
            // An ID that matches no child leaves switchedChild null, so the first child is used
            // instead.
            if (switchChildID != -1)
            {
                switchedChild = childList.Find(frame =>
                {
                    return (frame.ID() == switchChildID);

                });
            }
            
            // When the switched child fails to exist, switch into the first child element
            if (switchedChild == null && childNum() > 0)
            {
                switchedChild = childList[0];
            }


            // With no children the size is left as it was.
            if (switchedChild != null)
            {
                // Resize the frame, based on the size of the switched child
                this.SizeValiableSet = false;
                Resize();
                this.SizeValiableSet = true;
            }

        }
        
        
        // Resize
        public override void Resize(int w, int h)
        {
            
            if (!this.SizeValiableSet)
            {
                if (switchedChild != null)
                {   // Resize

                    // If the width is variable, change the size based on the size of the child element
                    if (HSizeProperty == SizeProperty.spVariable)
                    {
                        // A variable axis is fixed after sizing and its mode saved, so later
                        // resizes keep this size until SwitchChild or CalcVariableResize restores
                        // it.
                        Width = switchedChild.X + switchedChild.Width;

                        HSizePropertyBack = HSizeProperty;
                        HSizeProperty = SizeProperty.spFix;
                    }

                    // If the height is variable, change the size based on the height of the child element
                    if (VSizeProperty == SizeProperty.spVariable)
                    {
                        Height = switchedChild.Y + switchedChild.Height;

                        VSizePropertyBack = VSizeProperty;
                        VSizeProperty = SizeProperty.spFix;
                    }
                }
            }

            ResizeF(w, h);

            // Only the shown child is moved; hidden children keep their positions.
            if (switchedChild != null)
            {
                switchedChild.ReMove();
            }

            
            variableParentResize();
        }

        //Switching
        public void SwitchChild(int switchid)
        {
            switchChildID = switchid;

            // The saved modes are restored before layout, so the frame can grow or shrink to fit
            // the new child.
            HSizeProperty = HSizePropertyBack;
            VSizeProperty = VSizePropertyBack;

            childLayout();

        }

        //Referencing the switched child
        public Frame SwitchedChild()
        {
            // May assign the first child as a side effect, even before any layout.
            if (switchedChild == null && childNum() > 0)
            {
                switchedChild = childList[0];
            }
            return switchedChild;
        }


        //Adjusting the width and height
        public override void CalcVariableResize()
        {
            // The saved modes are restored first, undoing the temporary fix from Resize.
            HSizeProperty = HSizePropertyBack;
            VSizeProperty = VSizePropertyBack;

            if (HSizeProperty == SizeProperty.spVariable || VSizeProperty == SizeProperty.spVariable)
            {
                int width = 0;
                int height = 0;


                if (LayoutController() != null)
                {
                    // The layout controller may change the shown child here before its size is
                    // read.
                    LayoutController().SwitchingFrame(this);
                }

                // With no shown child, a variable axis becomes 0.
                if (switchedChild != null)
                {
                    switchedChild.CalcVariableResize();
                    width = switchedChild.X + switchedChild.Width;
                    height = switchedChild.Y + switchedChild.Height;
                }


                if (HSizeProperty == SizeProperty.spVariable)
                {	// Change the length based on the child elements
                    Width = width;
                }

                if (VSizeProperty == SizeProperty.spVariable)
                {
                    Height = height;
                }

            }

        }

        public SwitchFrameContentsList ContentsList()
        {
            return contents;
        }

        //Frame hit
        public override Frame HitFrame(FramePoint checkpos, FramePoint start,
            ref RECT rr, OutputDevice device, bool inmargin)
        {
            // Only the shown child can be hit; otherwise the result is null, even inside this
            // frame.
            if (switchedChild != null && switchedChild.HitCheck(checkpos, start, ref rr, device, inmargin))
            {
                return switchedChild.HitFrame(checkpos, start, ref rr, device, inmargin);
            }

            return null;
        }

        public int NowSwitchID()
        {
            return this.switchChildID;
        }

        public static bool IsSwitchFrame(Frame frame)
        {
            return Frame.IsFrame<SwitchFrame>(frame);
        }
    }
}
