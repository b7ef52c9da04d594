/*
 * Draws a box frame's content in one of two ways: render a view model resolved for this frame, or
 * hand the drawing to the layout controller's free-paint step on a print device. Draw first turns
 * the given position into a draw rectangle and outlines it when the frame is alive, then uses
 * IsView to pick the path. The ViewModel property prefers the cached _viewModel field and
 * otherwise asks the resolver registered for this frame, using a name built from the frame. The
 * reader constructor reads the ID, then position and size, then the free-paint settings, and only
 * then calls InitViewModel.
 */
using System.Linq;
using System;
using Obtato.CommonApp.Print.rfd;
using Obtato.CommonApp.Print.Framework;
using Obtato.CommonApp.Print.Device;
using Obtato.CommonApp.Print.Log;
using System.Diagnostics;
using Obtato.CommonApp.Print.Framework.Resolver;
using System.Media;
using System.Printing;
using System.Windows;
using SWM = System.Windows.Media;

namespace Obtato.CommonApp.Print.Frame
{
    public class FreePaintFrame : BoxFrame, IViewFrame<SWM.Visual>
    {
        
        internal override void SetID(int n)
        {
            // base.SetID runs first, so InitViewModel sees the new ID already stored.
            base.SetID(n);
            InitViewModel();
        }

        ViewModelBase<SWM.Visual> _viewModel = null;
        private void InitViewModel()
        {
            
        }
        

        public FreePaintFrame(Frame parent) : this(parent, 0) { }
        public FreePaintFrame(Frame parent, int n) : base(parent, n)
        {
            InitViewModel();
        }
                
        public FreePaintFrame(Frame parent, RFDReader reader) : this(parent, reader, 0) { }
        public FreePaintFrame(Frame parent, RFDReader reader, int n) : base(parent, n)
        {
            // These reader calls run in the same order as in the other frame types' reader
            // constructors: ID, position and size, then the type-specific part.
            reader.readFrameID(this);
            reader.readPositionAndSize(this);
            reader.readFreePaintFrame(this);
            InitViewModel();
        }
        public FreePaintFrame(Frame parent, int dx, int dy, int w, int h) : this(parent, dx, dy, w, h, 0) { }
        public FreePaintFrame(Frame parent, int dx, int dy, int w, int h, int n) : base(parent, dx, dy, w, h, n)
        {
            InitViewModel();
        }
        #region HaveTo

        public override void Draw(FramePoint pos)
        {
            FrameRectangle drawPos = new FrameRectangle();
            // The rectangle is built from pos by SetDrawPosition, and the outline and both content
            // paths below use it.
            SetDrawPosition(ref drawPos, pos);

            if (IsAlive())
            {
                drawOutline(drawPos, rectProperty);
            }

            // IsView resolves the view model, and ViewModel is read again on the next line, so the
            // resolver can be consulted twice in one Draw when no cached model is set.
            if (IsView)
            {
                RenderViewModel(drawPos, ViewModel, PrintMode.FitFrame);
            }
            else
            {
                // On any device that is not a PrintDevice, this path draws nothing beyond the
                // outline.
                PrintDevice dc = TargetDevice() as PrintDevice;
                if (dc != null)
                {
                    Process curProc = System.Diagnostics.Process.GetCurrentProcess();
                    // The background is cleared only when the running process's main module name
                    // contains that text; otherwise free-paint draws over whatever is already
                    // there.
                    if (curProc.MainModule.ModuleName.Contains("Hanbai")) dc.ClearBackground(drawPos);         // 販売管理のみ
                    // The frame's ID tells the layout controller which free-paint area to draw
                    // inside drawPos.
                    LayoutController().FreePaint(dc, ID(), drawPos);
                }
            }
        }

        public static bool IsFreePaintFrame(Frame frame)
        {
            return Frame.IsFrame<FreePaintFrame>(frame);
        }

        public ViewModelBase<SWM.Visual> ViewModel
        {
            get
            {
                if (_viewModel != null)
                {
                    return _viewModel;
                }
                // Both the resolver and the name depend on this frame, so two frames can resolve
                // different models; a null result makes IsView false.
                ViewModelResolver resolver = ViewModelManager.GetResolver(this);
                string prefix = FrameCompatibleUtility.CreateViewModelName(this);
                return resolver.GetViewModel<SWM.Visual>(prefix);
            }
        }

        public bool IsView
        {
            get
            {
                return ViewModel != null;
            }
        }

        public IView ParentView
        {
            get
            {
                // Returns null only when there is no parent; a parent is cast straight to IView.
                Frame parent = Parent();
                if (parent != null)
                {
                    return (IView)parent;
                }
                return null;
            }
        }

        #endregion
    }
}
