/*
 * Shows a bitmap inside a rectangular box frame: the box outline is drawn the same way BoxFrame
 * draws it, and the image is drawn through a view model. At construction, initBMFrame clears the
 * stored path. Unless the resolved view model is a BitmapViewModel with no Frame, it also builds a
 * BitmapModel whose callback reads bitmapname when asked. During Draw, the layout controller is
 * asked for the path until one has been stored through SetBitmapPath. After that, the image is
 * rendered in the fitFrame mode whenever the layout group check passes.
 */
using System;
using System.Linq;
using System.IO;
using Obtato.CommonApp.Print.rfd;
using System.Windows.Media;
using Obtato.CommonApp.Print.Framework.Resolver;

namespace Obtato.CommonApp.Print.Frame
{
    public class BitmapFrame : BoxFrame, IViewFrame<Visual>
    {
        /// <summary>
        /// Holds a full path or a path prefixed with the folder; null or empty means nothing is
        /// rendered. BitmapModel reads it through a callback, so later changes are seen without
        /// rebuilding the model.
        /// </summary>
        protected string bitmapname;
        public PrintMode fitFrame;

        /// <summary>
        /// Turns true once Draw finds a non-empty bitmapname, and from then on the layout
        /// controller is no longer asked for a path.
        /// </summary>
        private bool LayouterCalledFlg;

        private Framework.ViewModelBase<Visual> _viewModel;

        /// <summary>
        /// Shared by every BitmapFrame; SetBitmapPath puts it in front of bare file names.
        /// </summary>
        public static string BitMapFolder
        {
            get;
            set;
        }
        
        // Perform initialization
        protected void initBMFrame()
        {
            bitmapname = null;
            LayouterCalledFlg = false;
            fitFrame = PrintMode.FitFrame;

            // _viewModel is still null here, so ViewModel goes to the resolver. A resolved
            // BitmapViewModel with no Frame is left in use; any other result is replaced by a view
            // model owned by this frame.
            if (!(this.ViewModel is BitmapViewModel) ||
                (this.ViewModel as BitmapViewModel).Frame != null)
            {
                BitmapModel bitmapmodel = new BitmapModel(this, () =>
                {
                    return bitmapname;
                });
                BitmapViewModel bitmapViewModel = new BitmapViewModel(bitmapmodel);
                _viewModel = bitmapViewModel;
            }
        }

        
        // Constructors

        // Parent
        public BitmapFrame(Frame parent)
            : this(parent, 0)
        {
        }

        // Parent、ID assigned
        public BitmapFrame(Frame parent
            , int n				// ID
            )
            : base(parent, n)
        {
            initBMFrame();
        }

        // Parent、Adding from rfd
        public BitmapFrame(Frame parent
            , RFDReader reader
            )
            : this(parent, reader, 0)
        { }

        // Parent、Adding from rfd、ID is assigned
        public BitmapFrame(Frame parent
            , RFDReader reader
            , int n				// ID
            )
            : base(parent, n)
        {
            reader.readFrameID(this);                   // ID the one which is read
            reader.readPositionAndSize(this);           // Read the position and size of the frame.
            
            // initBMFrame clears bitmapname and resets fitFrame, so it must run before
            // readBitmapFrame; in the other order, values the reader stores in them would be
            // wiped.
            initBMFrame();

            reader.readBitmapFrame(this);               // Read bitmap
        }

        // Parent、position、size、Constructor with native ID assigned
        public BitmapFrame(Frame parent
            , int dx                    // X
            , int dy                    // Y
            , int w                     // Width
            , int h                     // Height
            )
            : this(parent, dx, dy, w, h, 0)
        {
        }

        // Parent、position、size、Constructor with ID assigned
        public BitmapFrame(Frame parent
            , int dx                    // X
            , int dy                    // Y
            , int w                     // Width
            , int h                     // Height
            , int n				// ID
            )
            : base(parent, dx, dy, w, h, n)
        {
            initBMFrame();
        }

        // Drawing
        public override void Draw(FramePoint pos)
        {
            FrameRectangle drawArea = new FrameRectangle();

            // Drawing area　
            SetDrawPosition(ref drawArea, pos);

            // Drawing
            if (IsAlive())
            {
                drawOutline(drawArea, rectProperty);
            }

            // The controller is asked only until a path has been stored; an empty result leaves
            // the flag false, so the next Draw asks again.
            if (!this.LayouterCalledFlg)
            {
                this.LayoutController().SetBitmapPath(this);
            }

            if (!string.IsNullOrEmpty(bitmapname))
            {
                LayouterCalledFlg = true;
            }

            // 枠内置換文字列が空でない場合のみ描画する
            if (!string.IsNullOrEmpty(bitmapname))
            {
                //        Layout
                if (LayoutController().CheckGraphicLayoutFrameGroup(this))
                {
                    this.RenderViewModel(drawArea, this.ViewModel, this.fitFrame);
                }
            }
        }

        // Bitmap Registration
        public void SetBitmapPath(string path)
        {
            if (path != null)
            {
                // A null path is ignored and the old name is kept. A path containing a backslash,
                // or any path when no folder is set, is stored as given; otherwise the folder is
                // put in front, so folder img and a.bmp give img\a.bmp.
                if (string.IsNullOrEmpty(BitMapFolder) || path.IndexOf('\\') >= 0)
                {
                    bitmapname = path;
                }
                else
                {
                    bitmapname = Path.Combine(BitMapFolder, path);
                }
            }
        }

        public string BitmapName()
        {
            return bitmapname;
        }

        public static bool IsBitmapFrame(Frame frame)
        {
            return Frame.IsFrame<BitmapFrame>(frame);
        }

        public Framework.ViewModelBase<System.Windows.Media.Visual> ViewModel
        {
            get
            {
                // The view model built by initBMFrame is used first; otherwise one is looked up by
                // a name derived from this frame.
                if (this._viewModel != null)
                {
                    return this._viewModel;
                }

                ViewModelResolver viewModelResolver = ViewModelManager.GetResolver(this);
                string viewModelName = FrameCompatibleUtility.CreateViewModelName(this);

                return viewModelResolver.GetViewModel<Visual>(viewModelName);
            }
        }


        #region IView メンバー

        public bool IsView
        {
            get { return true; }
        }

        #endregion
    }
}
