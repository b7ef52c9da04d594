/*
 * Node of the report layout tree: each frame keeps a rectangle relative to its parent, an ordered
 * list of children, an ID, and horizontal and vertical position and size rules. Move and ResizeF
 * apply those rules against the parent, CalcVariableResize sizes variable frames from their
 * children bottom-up, and ReLayouting places paper-anchored frames using device paper size and
 * margins. Absolute coordinates come from summing X and Y up the parent chain, and GetRealRect
 * converts them through the output device for hit testing. Device, margins, ghost mode and
 * extended data are held on the root and reached from any frame by walking up the parents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml.Linq;

using Obtato.CommonApp.Print.Framework;
using Obtato.CommonApp.Print.Win32Wrapper;
using Obtato.CommonApp.Print.control;
using Obtato.CommonApp.Print.Device;
using Obtato.CommonApp.Print.Frame;
using Obtato.CommonApp.Print.Log;

namespace Obtato.CommonApp.Print.Frame
{
    using OutputDevice = Obtato.CommonApp.Print.Device.OutputDevice;
    public class Frame : FrameRectangle, IView
    {
        /// <summary>
        /// Order matters: HitFrame and SearchFrameByID search children in list order.
        /// </summary>
        protected List<Frame> childList;		//子供のリスト

        /// <summary>
        /// Returned by ID() and matched by SearchFrameByID; set at construction or through SetID.
        /// </summary>
        int id;					//ＩＤのような物らしい
        /// <summary>
        /// Null only for the root; lookups such as TargetDevice, GhostMode and ExtendData walk up
        /// through this field until they reach a frame with no parent.
        /// </summary>
        Frame myParent;				//親のポインタ
        /// <summary>
        /// Only the root's copy is used; ExtendData on any descendant reads and writes the root's.
        /// </summary>
        XDocument extendData;			//拡張データ
        
        /// <summary>
        /// Set by ReLayouting after it moves a paper-anchored frame, read through IsAfterRelayout
        /// and cleared by AfterRelayoutExec.
        /// </summary>
        bool afterRelayout;			//オートレイアウトの後ならtrue

        /// <summary>
        /// 子供のリストを返す
        /// </summary>
        public List<Frame> getChildList()
        {
            // Returns the live list, not a copy, so changes made by callers change this frame's
            // children.
            return childList;
        }
        
        /// <summary>
        /// 帳票配置,集計,罫線,フレームオブジェクトを総括したグループを取得するプロパティ
        /// </summary>
        public int Group {
            get;
            set;
        }


        /// <summary>
        /// 位置プロパティ
        /// 水平方向
        /// </summary>
        public PositionProperty HPositionProperty
        {
            get;
            set;
        }
        
        /// <summary>
        /// 位置プロパティ
        /// 垂直方向
        /// </summary>
        public PositionProperty VPositionProperty
        {
            get;
            set;
        }
        
        /// <summary>
        /// サイズプロパティ
        /// 水平方向(横方向）
        /// </summary>
        public SizeProperty HSizeProperty
        {
            get;
            set;
        }

        /// <summary>
        /// サイズプロパティ
        /// 垂直方向(縦方向）
        /// </summary>
        public SizeProperty VSizeProperty
        {
           get;
           set;
        }



        ///<summary>
        /// 子フレームを削除する
        ///</summary>
        ///<param name="pos">削除する位置</param>
        protected void removeChild(int pos)
        {
            childList.RemoveAt(pos);
        }

        /// <summary>
        /// すべての子フレームを削除する
        /// </summary>
        protected void removeChildAll()
        {
            childList.Clear();
        }

        
        /// <summary>
        /// 指定フレーム以下を削除する処理
        /// </summary>
        protected void removeChildAll(int pos)
        {
            // Removes from index pos to the end; pos equal to the count removes nothing. Example:
            // with 5 children, pos 2 leaves the first two.
            childList.RemoveRange(pos, childList.Count - pos);
        }

        /// <summary>
        /// 親フレームで呼ばれる。自分のＩＤを設定する
        /// </summary>
        /// <param name="n">ＩＤ</param>
        internal virtual void SetID(int n) { id = n; }
        
        
        /// <summary>
        /// 自分の絶対座標を求める
        /// </summary>
        protected void absolutePoint(ref FramePoint pos)
        {
            // Recurses to the root first, then adds each frame's offset on the way back down, so
            // pos ends as the sum of X and Y over the chain; its incoming value is replaced at the
            // root.
            if (myParent != null)
            {
                myParent.absolutePoint(ref pos);
                pos.Move(pos.X + this.X, pos.Y + this.Y);
            }
            else {
                pos.Move(this.X, this.Y);
            }
        }

        /// <summary>
        /// 親サイズを再計算する必要があるか否かの判定を行う
        /// </summary>
        protected void variableParentResize()
        {
            if (myParent != null)
            {
                // Only a parent with a variable axis is recalculated, and only while its
                // SizeValiableSet flag is true. The flag is cleared during the call and restored
                // afterwards, so any check of the same parent made while it is resizing skips it.
                if (myParent.HSizeProperty == SizeProperty.spVariable ||
                    myParent.VSizeProperty == SizeProperty.spVariable)
                {
                    if (myParent.SizeValiableSet)
                    {
                        //	1つでも指定されていたら親フレームで再計算
                        myParent.SizeValiableSet = false;
                        myParent.Resize();
                        myParent.SizeValiableSet = true;
                    }
                }
            }
        }

 
        protected bool isPaperPositionV()
        {
            // True for paper top, bottom or center; such frames are placed by ReLayouting rather
            // than against the parent.
            if (VPositionProperty == PositionProperty.ppPaperTop ||
              VPositionProperty == PositionProperty.ppPaperBottom ||
              VPositionProperty == PositionProperty.ppPaperCenter) return true;
            return false;
        }

        protected bool isPaperPositionH()
        {
            if (HPositionProperty == PositionProperty.ppPaperLeft ||
              HPositionProperty == PositionProperty.ppPaperRight ||
              HPositionProperty == PositionProperty.ppPaperCenter) return true;
            return false;
        }

        /// <summary>
        /// Every constructor shown sets this back to null, so a frame has a heart only after
        /// SetHeart, and the walking lookups read only the root's.
        /// </summary>
        private FpkitHeart heart = new FpkitHeart();

        public Frame()
        {
            // Defaults: fixed position and size, no parent, no children, group -1. The rectangle
            // itself stays at the all-zero value set by FrameRectangle's constructor.
            id = 0;
            HPositionProperty = PositionProperty.ppPointFix;
            VPositionProperty = PositionProperty.ppPointFix;
            HSizeProperty = SizeProperty.spFix;
            VSizeProperty = SizeProperty.spFix;

            SizeValiableSet = true;

            myParent = null;
            

            afterRelayout = false;
            
            Group = -1;

            //デバイス関連はこっちに移動してみる
            heart = null;
            
            childList = new List<Frame>();
        }

        public Frame(Frame parent):this(parent, 0) { }

        /// <summary>
        /// Takes the parent's current width and height and marks both axes inherited, so later
        /// ResizeF calls keep following the parent. The frame is not added to the parent's child
        /// list here; addChild does that.
        /// </summary>
        public Frame(Frame parent, int n):this(){
            id = n;
            myParent = parent;
            if (myParent != null)
            {
                this.Width = myParent.Width;

                this.Height = myParent.Height;

                HSizeProperty = SizeProperty.spInherit;
                VSizeProperty = SizeProperty.spInherit;
            }
        }

        public Frame(Frame parent, int dx, int dy, int w, int h) : this(parent, dx, dy, w, h, 0) { }

        /// <summary>
        /// Unlike the (parent, n) form, this one keeps the given rectangle and fixed rules even
        /// with a parent, and does not copy the parent's size.
        /// </summary>
        public Frame(Frame parent, int dx, int dy, int w, int h, int n)
            : base(dx, dy, w, h)
        {
            id = n;
            myParent = parent;

            HPositionProperty = PositionProperty.ppPointFix;
            VPositionProperty = PositionProperty.ppPointFix;
            HSizeProperty = SizeProperty.spFix;
            VSizeProperty = SizeProperty.spFix;

            SizeValiableSet = true;
            
            afterRelayout = false;
            
            Group = -1;

            //デバイス関連はこっちに移動してみる
            heart = null;

            childList = new List<Frame>();
        }

        public Frame Parent(){ return myParent; }

        public bool SizeValiableSet { get; set; }

        /// <summary>
        /// 位置プロパティを固定にする
        /// </summary>
        /// <param name="dx">水平方向の位置</param>
        /// <param name="dy">垂直方向の位置</param>
        public void MoveFix(int dx, int dy)
        {
            // Sets the position directly, bypassing the rule switch in Move, then marks both axes
            // fixed.
            base.Move(dx, dy);
            HPositionProperty = PositionProperty.ppPointFix;
            VPositionProperty = PositionProperty.ppPointFix;
        }

        /// <summary>
        /// サイズプロパティを固定にする
        /// </summary>
        /// <param name="w">幅</param>
        /// <param name="h">高さ</param>
        public void ResizeFix(int w, int h)
        {
            base.Resize(w, h);
            HSizeProperty = SizeProperty.spFix;
            VSizeProperty = SizeProperty.spFix;
        }

        /// <summary>
        /// 座標とサイズを固定にする
        /// </summary>
        public void SetFix(int dx, int dy, int w, int h)
        {
            MoveFix(dx, dy);
            ResizeFix(w, h);
        }

        public void ConfigureFix(int dx, int dy, int w, int h) { SetFix(dx, dy, w, h); }
        public void SetPositionProperty(PositionProperty h, PositionProperty v) { HPositionProperty = h; VPositionProperty = v; }

        public void Move(int dx)
        {
            Move(dx, -1);
        }

        public void Move()
        {
            Move(-1, -1);
        }


        /// <summary>
        /// For fixed, floating and paper-anchored rules, -1 means keep the current coordinate, and
        /// any other value, including other negatives, is stored. Edge and center rules ignore dx
        /// and dy and compute from the parent. Example: parent width 1000 and width 300 give X 700
        /// under ppRight and 350 under ppHCenter; a frame wider than its parent, or with no parent,
        /// gets X 0.
        /// </summary>
        public void Move(int dx, int dy)
        {
            //Ｘ方向フレーム移動
            switch (HPositionProperty)
            {
                case PositionProperty.ppPointFix:
                case PositionProperty.ppFloating:
                case PositionProperty.ppPaperLeft:
                case PositionProperty.ppPaperRight:
                case PositionProperty.ppPaperCenter:
                    if (dx != -1)
                        X = dx;
                    break;
                case PositionProperty.ppLeft:
                    X = 0;
                    break;

                case PositionProperty.ppRight:
                    // 親フレームがあり、フレームの幅のほうが小さかったら値を再計算する。
                    // それ以外の場合は0にする
                    if ((myParent != null) && (myParent.Width >= Width))
                        X = myParent.Width - Width;
                    else
                        X = 0;
                    break;

                case PositionProperty.ppHCenter:
                    // 親フレームがあり、フレームの幅のほうが小さかったら値を再計算する。
                    // それ以外の場合は0にする
                    if ((myParent != null) && (myParent.Width >= Width))
                        X = (myParent.Width - Width) / 2;
                    else
                        X = 0;
                    break;
                default:
                    break;
            }

            //Ｙ方向フレーム移動
            switch (VPositionProperty)
            {
                case PositionProperty.ppPointFix:
                case PositionProperty.ppFloating:
                case PositionProperty.ppPaperTop:
                case PositionProperty.ppPaperBottom:
                case PositionProperty.ppPaperCenter:
                    if (dy != -1) Y = dy;
                    break;
                case PositionProperty.ppTop:
                    Y = 0;
                    break;

                case PositionProperty.ppBottom:
                    // 親フレームがあり、フレームの高さのほうが小さかったら値を再計算する。
                    // それ以外の場合は0にする
                    if ((myParent != null) && (myParent.Height >= Height))
                        Y = myParent.Height - Height;
                    else
                        Y = 0;

                    break;

                case PositionProperty.ppVCenter:
                    // 親フレームがあり、フレームの高さのほうが小さかったら値を再計算する。
                    // それ以外の場合は0にする
                    if ((myParent != null) && (myParent.Height >= Height))
                        Y = (myParent.Height - Height) / 2;
                    else
                        Y = 0;

                    break;
	        default:
                    break;
            }
        }

        public void absMove(int dx) { absMove(dx, -1); }
        public void absMove() { absMove(-1, -1); }

        /// <summary>
        /// 絶対座標上にフレームを移動する
        /// </summary>
        public void absMove(int dx, int dy)
        {
            if (myParent != null)
            {
                // Converts an absolute target into coordinates relative to the parent. A -1
                // argument is left as it is, so it still means "keep".
                if (dx != -1) dx -= myParent.absX();
                if (dy != -1) dy -= myParent.absY();
            }
            // Example: parent absolute X 200 and target 250 give relative X 50 before Move applies
            // the position rules, so edge and center rules still ignore it.
            Move(dx, dy);
        }

        /// <summary>
        /// サイズプロパティがspFix指定している時だけサイズ変更
        /// </summary>
        /// <param name="w">幅</param>
        public void ResizeF(int w)
        {
            ResizeF(w, -1);
        }

        public void ResizeF()
        {
            ResizeF(-1, -1);
        }

        /// <summary>
        /// Only fixed axes take the argument, and only when it is 0 or more. Inherited axes copy
        /// the parent's current size, or keep their own when there is no parent, and variable axes
        /// are left for CalcVariableResize. Example: with both axes fixed, ResizeF(-1, 80) keeps
        /// the width and sets height 80.
        /// </summary>
        public void ResizeF(int w, int h)
        {
            //Ｘ方向フレームサイズ変更
            switch (HSizeProperty)
            {
                case SizeProperty.spFix:
                    if (w >= 0) Width = w;
                    break;

                case SizeProperty.spInherit:
                    if (myParent != null)
                        Width = myParent.Width;
                break;
                // spVariableの場合は、Resize親で算出する。

                default:
                    break;
            }

            //Ｙ方向フレームサイズ変更
            switch (VSizeProperty)
            {
                case SizeProperty.spFix:
                    if (h >= 0) Height = h;
                    break;

                case SizeProperty.spInherit:
                    if (myParent != null)
                        Height = myParent.Height;
                break;
                // spVariableの場合は、Resize親で算出する。

                default:
                    break;
            }

        }


        public void Resize(int w)
        {
            Resize(w, -1);
        }

        /// <summary>
        /// サイズ変更
        /// </summary>
        public void Resize()
        {
            Resize(-1, -1);
        }

        /// <summary>
        /// Virtual so that DrawingFrame can let variable frames take explicit sizes; the
        /// no-argument and one-argument forms reach here with -1.
        /// </summary>
        public virtual void Resize(int w, int h)
        {
            ResizeF(w, h);
        }

        public void ReMove()
        {
            // Size is updated before position, since the right, bottom and center rules in Move
            // use the frame's own width and height.
            Resize();
            Move();
        }

        public void absConfigure() { absConfigure(-1, -1, -1, -1); }
        public void absConfigure(int x) { absConfigure(x, -1, -1, -1); }
        public void absConfigure(int x, int y) { absConfigure(x, y, -1, -1); }
        public void absConfigure(int x, int y, int w) { absConfigure(x, y, w, -1); }
        /// <summary>
        /// Moves before resizing, so edge and center rules see the old size.
        /// </summary>
        public void absConfigure(int x, int y, int w, int h) { absMove(x, y); Resize(w, h); }

        public void ResizeInherit()
        {
            // Does nothing without a parent and leaves the rules unchanged.
            if (myParent != null)
            {
                HSizeProperty = SizeProperty.spInherit;
                VSizeProperty = SizeProperty.spInherit;
                Resize();
            }
        }

        public void SetWidthIsInherit()
        {
            if (myParent != null)
            {
                HSizeProperty = SizeProperty.spInherit;
                Resize();
            }
        }

        public void SetHeightIsInherit()
        {
            if (myParent != null)
            {
                VSizeProperty = SizeProperty.spInherit;
                Resize();
            }
        }

        /// <summary>
        /// In base Frame, ResizeF leaves variable axes untouched, so this call keeps the current
        /// size unless an override such as DrawingFrame's handles it; the computed size comes from
        /// CalcVariableResize.
        /// </summary>
        public void ResizeVariable()
        {
            HSizeProperty = SizeProperty.spVariable;
            VSizeProperty = SizeProperty.spVariable;
            Resize();
        }

        public void HResizeVariable()
        {
            HSizeProperty = SizeProperty.spVariable;
            Resize();
        }

        public void VResizeVariable()
        {
            VSizeProperty = SizeProperty.spVariable;
            Resize();
        }

        public void CalcVariableResize_Frame()
        {
            // Children are sized first, recursively, then this frame takes the furthest right and
            // bottom edge among them. A child on a paper-anchored axis is counted from 0 on that
            // axis, since its X or Y is a paper coordinate. Example: children at X 10 width 50 and
            // X 100 width 30 give width 130. With no children a variable axis becomes 0, and a
            // non-variable axis keeps its size.
            if ((HSizeProperty == SizeProperty.spVariable) ||
                (VSizeProperty == SizeProperty.spVariable))
            {
                int Wmax = 0, Hmax = 0;
                int wx, hy;
                foreach(var child in childList)
                {
                    child.CalcVariableResize();
                    wx = child.isPaperPositionH() ? 0 : child.X;
                    hy = child.isPaperPositionV() ? 0 : child.Y;
                    Wmax = Math.Max(Wmax, wx + child.Width);
                    Hmax = Math.Max(Hmax, hy + child.Height);
                }
                if (HSizeProperty == SizeProperty.spVariable) Width = Wmax;
                if (VSizeProperty == SizeProperty.spVariable) Height = Hmax;
            }
        }

        public virtual void CalcVariableResize()
        {
            // 差し込み帳票フレームオブジェクトはこれを実装する.
            CalcVariableResize_Frame();
        }

        public bool isFixSize()
        {
            // True only when both axes are fixed; an inherited or variable rule on either axis
            // gives false.
            if ((HSizeProperty == SizeProperty.spFix) &&
            (VSizeProperty == SizeProperty.spFix))
                return true;

            return false;
        }
    
        /// <summary>
        /// ＩＤを調べる
        /// </summary>
        public int ID() { return id; }
        
        /// <summary>
        /// 子供のフレーム数を返す
        /// </summary>
        public int childNum() { return childList.Count; }
        
        /// <summary>
        /// n番目の子供へのアクセス
        /// </summary>
        /// <param name="pos">n</param>
        /// <returns>子供のポインタ</returns>
        public Frame child(int pos) { return childList[pos]; }
        
        /// <summary>
        /// 最後尾に子供を付ける
        /// </summary>
        /// <param name="child">子供フレーム</param>
        public void addChild(Frame child)
        {
            addChild(child, -1);
        }

        /// <summary>
        /// Hook called by ReLayouting after a paper-anchored frame has moved; it is empty here.
        /// </summary>
        public virtual void childLayout()
        {
        }


        /// <summary>
        /// n番目に子供を付けなおす
        /// </summary>
        /// <param name="child">子供フレーム</param>
        /// <param name="pos">挿入位置</param>
        public virtual void addChild(Frame child, int pos)
        {
            // A null child is ignored. pos -1 appends; any other value inserts before that index,
            // and List.Insert throws when it is outside 0 to Count.
            if (child != null)
            {
                if (pos == -1) { childList.Add(child); return; }
                childList.Insert(pos, child); return;
            }
        }
        /// <summary>
        /// Removes the first matching entry, if there is one.
        /// </summary>
        public void removeChild(Frame child) { childList.Remove(child); }

        /// <summary>
        /// 絶対座標上の矩形を取得する処理
        /// </summary>
        /// <param name="rect">絶対座標上の矩形</param>
        /// <param name="start">判定開始位置</param>
        /// <param name="device">出力デバイス</param>
        public void GetRealRect(ref FrameRectangle rect, FramePoint start, OutputDevice device)
        {
            GetRealRect(ref rect, start, device, true);
        }

        /// <summary>
        /// 絶対座標上の矩形を取得する処理
        /// </summary>
        /// <param name="rect">絶対座標上の矩形</param>
        /// <param name="start">判定開始位置</param>
        /// <param name="device">出力デバイス</param>
        /// <param name="inmargin">用紙マージンを加算するなら true</param>
        public void GetRealRect(ref FrameRectangle rect, FramePoint start, OutputDevice device, bool inmargin)
        {
            // The absolute rectangle is converted to device units, then the paper margin,
            // converted separately, is added to its position. On a display device whose view scale
            // is not 100, all four values are scaled and rounded half away from zero; scale 150
            // turns X 101 into 151.5 and then 152. Finally the start point is added, and rect
            // receives the result.
            FrameRectangle p_frRect = new FrameRectangle();
            FrameRectangle frRect = new FrameRectangle(absX(), absY(), Width, Height);
            FramePoint paperMargin = new FramePoint(inmargin ? PaperMarginWidth() : 0, inmargin ? PaperMarginHeight() : 0);
            FramePoint d_paperMargin;
            d_paperMargin = new FramePoint();
			
			//ピクセル単位へ変換
			device.ConvertFrameRect(p_frRect, frRect);
            device.ConvertFramePoint(ref d_paperMargin, paperMargin);
			
            p_frRect.Move(p_frRect.X + d_paperMargin.X, p_frRect.Y + d_paperMargin.Y);
            //ドキュメントピクセル設定
            if (DisplayDevice.IsDisplayDevice(device) && ((DisplayDevice)device).ViewScale() != 100)
            {
                //72→96 or 75→100 or 75→200する
                double rate = (double)((DisplayDevice)device).ViewScale() / 100;

                double px_x = p_frRect.X * rate;
                px_x = Math.Round(px_x, MidpointRounding.AwayFromZero);

                double px_y = p_frRect.Y * rate;
                px_y = Math.Round(px_y, MidpointRounding.AwayFromZero);

                double px_w = p_frRect.Width * rate;
                px_w = Math.Round(px_w, MidpointRounding.AwayFromZero);

                double px_h = p_frRect.Height * rate;
                px_h = Math.Round(px_h, MidpointRounding.AwayFromZero);

                p_frRect.Configure((int)px_x, (int)px_y, (int)px_w, (int)px_h);
            }
			
			//フレームの描画開始位置を設定
            rect.Configure(start.X + p_frRect.X, start.Y + p_frRect.Y, p_frRect.Width, p_frRect.Height);
        }
        
        /// <summary>
        /// フレームがヒットした場合trueを戻す
        /// </summary>
        /// <param name="checkpos">チェック位置</param>
        /// <param name="start">判定開始位置</param>
        /// <param name="rr">フレームの判定開始位置</param>
        /// <param name="device">出力デバイス</param>
        /// <returns>ヒットしたならtrue</returns>
        public bool HitCheck(FramePoint checkpos, FramePoint start, ref RECT rr, OutputDevice device)
        {
            return HitCheck(checkpos, start ,ref rr, device, true);
        }

        /// <summary>
        /// フレームがヒットした場合trueを戻す
        /// </summary>
        /// <param name="checkpos">チェック位置</param>
        /// <param name="start">判定開始位置</param>
        /// <param name="rr">フレームの判定開始位置</param>
        /// <param name="device">出力デバイス</param>
        /// <param name="inmargin">用紙マージンを加算するなら true</param>
        /// <returns>ヒットしたならtrue</returns>
        public virtual bool HitCheck(FramePoint checkpos, FramePoint start, ref RECT rr, OutputDevice device, bool inmargin)
        {
            bool result;
            result = false;
			//フレームの絶対座標を取得する
            FrameRectangle real_rect;
            real_rect = new FrameRectangle();
            GetRealRect(ref real_rect, start, device, inmargin);
            result = real_rect.InsideRect(checkpos.X, checkpos.Y);
            if (result)
            {
                // On a hit, rr receives the device rectangle with Right and Bottom exclusive,
                // matching InsideRect, which includes the left and top edges but not the right and
                // bottom ones.
                rr.Left = real_rect.X;
                rr.Top = real_rect.Y;
                rr.Right = real_rect.X + real_rect.Width;
                rr.Bottom = real_rect.Y + real_rect.Height;
            }

			return result;
        }

        /// <summary>
        /// ヒットしたフレームを探し、戻す
        /// </summary>
        /// <param name="checkpos">チェック位置</param>
        /// <param name="start">判定開始位置</param>
        /// <param name="rr">フレームの判定開始位置</param>
        /// <param name="device">出力デバイス</param>
        /// <returns>ヒットしたフレーム。ヒットしなかったらnull</returns>
        public Frame HitFrame(FramePoint checkpos, FramePoint start, ref RECT rr, OutputDevice device)
        {
            return HitFrame(checkpos, start, ref rr, device, true);
        }

        /// <summary>
        /// ヒットしたフレームを探し、戻す
        /// </summary>
        /// <param name="checkpos">チェック位置</param>
        /// <param name="start">判定開始位置</param>
        /// <param name="rr">フレームの判定開始位置</param>
        /// <param name="device">出力デバイス</param>
        /// <param name="inmargin">用紙マージンを加算するなら true</param>
        /// <returns>ヒットしたフレーム。ヒットしなかったらnull</returns>
        public virtual Frame HitFrame(FramePoint checkpos, FramePoint start, ref RECT rr, OutputDevice device, bool inmargin)
        {
            // Takes the first child in list order whose rectangle contains the point and returns
            // what that child's own search returns; later siblings are not tried, even when that
            // result is null. A base Frame with no hit child gives null, while DrawingFrame
            // returns itself, so a hit that ends at a drawing frame returns that frame.
            foreach (var child in childList)
            {
                if (child.HitCheck(checkpos, start, ref rr, device, inmargin))
                {
                    return child.HitFrame(checkpos, start, ref rr, device, inmargin);
                }
            }
            return null;
        }

        /// <summary>
        /// リレイアウト指示位置なら再計算する
        /// </summary>
        public void ReLayouting(OutputDevice device)
        {
            // PDF出力などの帯仕様デバイスは処理を行わない
            if (!device.IsInfinityBandDevice())
            {
                // リレイアウト指示されていたら再計算を行う
                if (isPaperPositionV() || isPaperPositionH())
                {
                    // All values are in device base units: paper size and margins go through the
                    // device, and baseLen is the device's Horzres divided by Horzsize. Left and
                    // top go to the margin. Right and bottom put the far edge baseLen short of the
                    // paper edge, and center centers the frame in the space after the margin; both
                    // keep the current coordinate when the frame does not fit. Example: paper
                    // width 2000, margin 100, width 500 and baseLen 4 give 1496 for right and
                    // (2000 - 100 - 500 - 4) / 2 + 100 = 798 for center.
                    FrameSize real_pSize = device.PaperSizeUnitBase();
                    int baseLen = device.Horzres() / device.Horzsize();
                    int paperMarginWidth = device.CheckBaseUnit(PaperMarginWidth());
                    int paperMarginHeight = device.CheckBaseUnit(PaperMarginHeight());
                    int x = X;
                    int y = Y;
                    switch (HPositionProperty)
                    {
                        case PositionProperty.ppPaperLeft:
                            x = paperMarginWidth;
                            break;
                        case PositionProperty.ppPaperRight:
                            if (real_pSize.Width > Width + baseLen)
                            {
                                x = real_pSize.Width - Width - baseLen;
                            }
                            break;
                        case PositionProperty.ppPaperCenter:
                            if (real_pSize.Width - paperMarginWidth > Width + baseLen)
                            {
                                x = (real_pSize.Width - paperMarginWidth - Width - baseLen) / 2;
                                x += paperMarginWidth;
                            }
                            break;
                        default:
                            break;
                    }
                    switch (VPositionProperty)
                    {
                        case PositionProperty.ppPaperTop:
                            y = paperMarginHeight;
                            break;
                        case PositionProperty.ppPaperBottom:
                            if (real_pSize.Height > Height + baseLen)
                            {
                                y = real_pSize.Height - Height - baseLen;
                            }
                            break;
                        case PositionProperty.ppPaperCenter:
                            if (real_pSize.Height - paperMarginHeight > Height + baseLen)
                            {
                                y = (real_pSize.Height - paperMarginHeight - Height - baseLen) / 2;
                                y += paperMarginHeight;
                            }
                            break;
                        default:
                            break;
                    }
                    // Move stores x and y as given for paper-anchored and fixed axes, while an
                    // axis under an edge or center rule is recomputed from the parent instead.
                    Move(x, y);
                    afterRelayout = true;	// HitCheck()に対して影響を与えないように後処理で修正する

                    // レイアウト後に子レイアウトを持つフレームの処理かどうか
                    childLayout();
                }
            }
        }

        /// <summary>
        /// リレイアウト指示を持っていたらtrueを戻す
        /// </summary>
        public bool IsReLayouting()
        {
            return (isPaperPositionV() || isPaperPositionH());
        }

        /// <summary>
        /// リレイアウト後に読み込まれたらtrueを戻す
        /// </summary>
        public bool IsAfterRelayout() { return this.afterRelayout; }

        /// <summary>
        /// 読み込み後の処理
        /// </summary>
        public void AfterRelayoutExec() { afterRelayout = false; }

        /// <summary>
        /// リレイアウト中に位置を移動したものであるかの判定
        /// </summary>
        public bool IsPositioningPaper() { return (isPaperPositionV() || isPaperPositionH()); }
      
        /// <summary>
        ///絶対座標のXを返す
        /// </summary>
        public int absX() { return myParent != null ? myParent.absX() + X : X; }
        
        /// <summary>
        /// 絶対座標のYを返す
        /// </summary>
        public int absY() { return myParent != null ? myParent.absY() + Y : Y; }

        /// <summary>
        /// X座標を取得する処理
        /// </summary>
        public int absXPix(OutputDevice device)
        {
            FramePoint μm;
            μm = new FramePoint();

            // Converts only the X component through the device, with Y 0; unlike absPapaerXPix it
            // adds no margin and applies no view scaling.
            FramePoint spot = new FramePoint(absX(), 0);

            device.ConvertFramePoint(ref μm, spot);
            return μm.X;
        }

         /// <summary>
        /// Y座標を取得する処理
        /// </summary>
        public int absYPix(OutputDevice device)
        {
            FramePoint μm;
            μm = new FramePoint();

            FramePoint spot = new FramePoint(0, absY());

            device.ConvertFramePoint(ref μm, spot);
            return μm.Y;
        }

        /// <summary>
        /// 用紙マージンを含むX座標の取得処理
        /// </summary>
        public int absPapaerXPix(OutputDevice device)
        {
            FramePoint μm;
            μm = new FramePoint();

            // Adds the paper margin before converting, then applies the display view scale with
            // rounding half away from zero, as GetRealRect does.
            FramePoint spot = new FramePoint(absX() + PaperMarginWidth(), 0);

            device.ConvertFramePoint(ref μm, spot);

            double rs = μm.X;
            if (DisplayDevice.IsDisplayDevice(device) && ((DisplayDevice)device).ViewScale() != 100)
            {
                double rate = (double)((DisplayDevice)device).ViewScale() / 100;

                rs = (double)rs * rate;
                rs = Math.Round(rs, MidpointRounding.AwayFromZero);
            }

            return (int)rs;
        }

        /// <summary>
        /// 用紙マージンを含むY座標を取得する処理
        /// </summary>
        public int absPapaerYPix(OutputDevice device)
        {
            FramePoint μm;
            μm = new FramePoint();

            FramePoint spot = new FramePoint(0, absY() + PaperMarginHeight());

            device.ConvertFramePoint(ref μm, spot);

            double rs = μm.Y;
            if (DisplayDevice.IsDisplayDevice(device) && ((DisplayDevice)device).ViewScale() != 100)
            {
                double rate = (double)((DisplayDevice)device).ViewScale() / 100;

                rs = (double)rs * rate;
                rs = Math.Round(rs, MidpointRounding.AwayFromZero);
            }

            return (int)rs;
        }

		/// <summary>
        /// 絶対座標のNWXを返す
        /// </summary>
        public int absNWX() { return absX(); }
        
        /// <summary>
        /// 絶対座標のNWYを返す
        /// </summary>
        public int absNWY() { return absY(); }
        
        /// <summary>
        /// 絶対座標のSEXを返す
        /// </summary>
        public int absSEX() { return absX() + Width != 0 ? absX() + Width - 1 : 0; }
        
        /// <summary>
        /// 絶対座標のSEYを返す
        /// </summary>
        public int absSEY() { return absY() + Height != 0 ? absY() + Height - 1 : 0; }

        /// <summary>
        /// 帳票配置、集計、罫線、フレームのidを検索する。
        /// 同じ帳票ならば同じidになる
        /// </summary>
        public Frame SearchFrameByID(int id)
        {
            // Depth-first, with children checked before this frame, so a descendant with the same
            // ID is returned ahead of it. An ID of 0 or below never matches, which excludes frames
            // left at the default ID 0.
            if (id > 0)
            {
                foreach (var item in childList)
                {
                    Frame result = item.SearchFrameByID(id);
                    
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (id == this.ID()) return this;
            }
            return null;
        }

        protected static bool IsFrame<T>(Frame frame)
        {
            // Exact type match; unlike IsDrawingFrame, subclasses of T do not count.
            Type myTypeObj = typeof(T);
       
            return frame.GetType() == myTypeObj;
        }

        /// <summary>
        /// 拡張データを返す
        /// </summary>
        public XDocument ExtendData
        {
            get
            {
                // Extended data lives only on the root; both get and set forward up the chain.
                if (myParent != null)
                {
                    return myParent.ExtendData;
                }
                else
                {
                    return extendData;
                }
            }
            set
            {
                if (myParent != null)
                {
                    myParent.ExtendData = value;
                }
                else
                {
                    extendData = value;
                }
            }
        }

        protected OutputDevice TargetDevice()
        {
            if (myParent != null)
            {
                return myParent.TargetDevice();
            }
            else
            {
                // Null when the root has no heart.
                return heart != null ? heart.TargetDevice : null;
            }
        }

        protected RWController LayoutController()
        {
            if (myParent != null)
            {
                return myParent.LayoutController();
            }
            else
            {
                return heart != null ? heart.LayoutController : null;
            }
        }

        protected bool GhostMode()
        {
            if (myParent != null)
            {
                return myParent.GhostMode();
            }
            else
            {
                return heart != null ? heart.GhostMode : false;
            }
        }


        protected bool IsWithinPage()
        {
            if (myParent != null)
            {
                return myParent.IsWithinPage();
            }
            else
            {
                return heart != null ? heart.IsWithinPage : false;
            }
        }
                                
        protected int PaperMarginHeight()
        {
            if (myParent != null)
            {
                return myParent.PaperMarginHeight();
            }
            else
            {
                return heart != null ? heart.PaperMarginHeight : 0;
            }
        }

        protected int PaperMarginWidth()
        {
            if (myParent != null)
            {
                return myParent.PaperMarginWidth();
            }
            else
            {
                return heart != null ? heart.PaperMarginWidth : 0;
            }
        }

        protected int PaperWidth()
        {
            if (myParent != null)
            {
                return myParent.PaperWidth();
            }
            else
            {
                return heart != null ? heart.PaperWidth : 0;
            }
        }

        protected int PaperHeight()
        {
            if (myParent != null)
            {
                return myParent.PaperHeight();
            }
            else
            {
                return heart != null ? heart.PaperHeight : 0;
            }
        }

        protected FpkitHeart Heart()
        {
            if (myParent != null)
            {
                return myParent.Heart();
            }
            else
            {
                return heart;
            }
        }

        protected bool AutoHorizonCtrl()
        {
            // Unlike the lookups above, this and the following flag readers use this frame's own
            // heart and do not walk to the root, so on a frame without its own heart they return
            // false.
            return heart != null ? heart.AutoHorizonCtrl : false;
        }

        protected bool RecordingLayout()
        {
            return heart != null ? heart.RecordingLayout : false;
        }
	
        protected bool HorizonHeaderPrint()
        {
            return heart != null ? heart.HorizonHeaderPrint : false;
        }

        protected bool HorizonFooterPrint()
        {
            return heart != null ? heart.HorizonFooterPrint : false;
        }

        protected bool IsNext()
        {
            return heart != null ? heart.IsNext : false;
        }
        
        /// <summary>
        /// Only a heart set on the root is seen by the walking lookups.
        /// </summary>
        public void SetHeart(FpkitHeart h) { heart = h; }


        #region IView メンバー

        public IView ParentView
        {
            // Lets ViewModelManager walk from a frame to its parent when looking up a resolver.
            get { return myParent;}
        }

        #endregion
    }
}
