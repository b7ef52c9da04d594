/*
 * Defines two layout frames that place their children and size themselves from them. RepeatFrame
 * handles only its first child: it places and lays out that child and, when a size mode is
 * variable, takes its own width or height from the child's far edge. SelectFrame shows a chosen
 * subset of its children (selectedList), picked by ID through SelectChild, places them side by
 * side from left to right, and sizes itself to their combined extent. nowlist keeps the chosen IDs
 * so ControllSelected can later select a tail of them by position, and defaultsel holds a
 * selection that DefaultSelecting can apply. Both frames call Resize() with SizeValiableSet set to
 * false so that variable sizes are computed from the children, then set it back to true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.CommonApp.Print.rfd;
using Obtato.CommonApp.Print.Device;
using Obtato.CommonApp.Print.Win32Wrapper;

namespace Obtato.CommonApp.Print.Frame
{
    using OutputDevice = Obtato.CommonApp.Print.Device.OutputDevice;
    /// <summary>
    /// 入力項目を繰り返し配置するとき、最初の要素のサイズで繰り返し作成するフレームクラスです。
    /// </summary>
    public class RepeatFrame : LayoutingFrame
    {
        /// <summary>
        /// フレームを識別するための番号のみ指定して、フレームのインスタンスを生成します。
        /// フレームの座標の設定は後で行う必要があります。
        /// </summary>
        /// <param name="parent">親のフレーム</param>
        public RepeatFrame(Frame parent)
            : this(parent, 0)
        { }

        /// <summary>
        /// フレームを識別するための番号のみ指定して、フレームのインスタンスを生成します。
        /// フレームの座標の設定は後で行う必要があります。
        /// </summary>
        /// <param name="parent">親のフレーム</param>
        /// <param name="n">フレームを識別するための番号</param>
        public RepeatFrame(Frame parent, int n)
            : base(parent, n)
        { }

        /// <summary>
        /// RFDに記述されたパラメータを読み込んで、フレームのインスタンスを生成します。フレームの座標の設定は行われます。
        /// </summary>
        /// <param name="frame">親のフレーム</param>
        /// <param name="reader">RFD情報を読み込んだRFDReaderのインスタンス</param>
        public RepeatFrame(Frame frame, RFDReader reader)
            : this(frame, reader, 0)
        { }

        /// <summary>
        /// RFDに記述されたパラメータを読み込んで、フレームのインスタンスを生成します。フレームの座標の設定は行われます。
        /// </summary>
        /// <param name="frame">親のフレーム</param>
        /// <param name="reader">RFD情報を読み込んだRFDReaderのインスタンス</param>
        /// <param name="n">フレームを識別するための番号</param>
        public RepeatFrame(Frame frame, RFDReader reader, int n)
            : base(frame, n)
        {
            // ID and position/size are read first, so the size modes are already set when they are
            // backed up below.
            reader.readFrameID (this);
            reader.readPositionAndSize (this);

            // Keeps the size modes as read from the position/size data, before readFrame reads the
            // rest of the frame definition.
            HSizePropertyBack = HSizeProperty;
            VSizePropertyBack = VSizeProperty;
            
            // Reads the rest of the frame definition for this frame.
            reader.readFrame (this);
        }

        /// <summary>
        /// 繰り返しフレームを生成し、座標を設定します。
        /// </summary>
        /// <param name="parent">親のフレーム</param>
        /// <param name="dx">親のフレームを原点としたX座標</param>
        /// <param name="dy">親のフレームを原点としたY座標</param>
        /// <param name="w">幅</param>
        /// <param name="h">高さ</param>
        public RepeatFrame(Frame parent, int dx, int dy, int w, int h)
            : this(parent, dx, dy, w, h, 0)
        { }

        /// <summary>
        /// 繰り返しフレームを生成し、座標を設定します。
        /// </summary>
        /// <param name="parent">親のフレーム</param>
        /// <param name="dx">親のフレームを原点としたX座標</param>
        /// <param name="dy">親のフレームを原点としたY座標</param>
        /// <param name="w">幅</param>
        /// <param name="h">高さ</param>
        /// <param name="n">繰り返しフレームを識別するための番号</param>
        public RepeatFrame(Frame parent, int dx, int dy, int w, int h, int n)
            : base(parent, dx, dy, w, h, n)
        { }

        /// <summary>
        /// サイズフレームの配置と配下の子フレームのレイアウトを行います。
        /// </summary>
        public override void childLayout()
        {
            // Only the first child is moved and laid out, because the repeated elements take the
            // size of the first one; other children are not touched here.
            if (childNum () > 0)
            {
                childList[0].Move();
                childList[0].childLayout();
            }

            // With SizeValiableSet false, Resize computes variable width and height from the first
            // child; setting it back to true keeps later Resize calls from recomputing them.
            SizeValiableSet = false;
            Resize();
            SizeValiableSet = true;
        }

        /// <summary>
        /// フレームのサイズ変更を行います
        /// </summary>
        /// <param name="w">新しい幅</param>
        /// <param name="h">新しい高さ</param>
        public override void Resize(int w, int h)
        {
            //不定の時は幅と高さ決定
            if (!SizeValiableSet && childNum() > 0)
            {
                // Size runs from this frame's origin to the child's far edge, for example a child
                // at X=10 with Width=50 gives Width=60.
                if (HSizeProperty == SizeProperty.spVariable)
                    Width = childList[0].X + childList[0].Width;
                if (VSizeProperty == SizeProperty.spVariable)
                    Height = childList[0].Y + childList[0].Height;
            }

            // The new size is applied first; the child is then put back to its resting position
            // and the parent is told to recompute its own variable size.
            ResizeF(w, h);

            // Guarded because childList[0] exists only when there is at least one child.
            if (childNum() > 0)
                childList[0].ReMove();

            variableParentResize();
        }

        /// <summary>
        /// フレームの型を判別します。
        /// RepeatFrameか
        /// </summary>
        /// <param name="frame">判別するフレーム</param>
        /// <returns>RepeatFrameのときはTRUE。それ以外はFALSE</returns>
        public static bool IsRepeatFrame(Frame frame)
        {
            // The type test is delegated to the generic Frame.IsFrame check.
            return Frame.IsFrame<RepeatFrame>(frame);
        }
    }

    /// <summary>
    /// 子フレームの中から切り替えて表示するフレームクラスです。
    /// </summary>
    public class SelectFrame : LayoutingFrame
    {

        /// <summary>
        ///  表示しているフレームの一覧
        /// </summary>
        protected int[] nowlist;

        /// <summary>
        /// デフォルトの表示状態
        /// </summary>
        public int[] defaultsel;

        /// <summary>
        ///  表示するフレームリストをセットする
        /// </summary>
        /// <param name="list">リストの配列</param>
        /// <param name="num">リストの一部分のみを表示するために、何個目までを指定しておく</param>
        protected void setNowList(IEnumerable<int> list, int num)
        {
            // Keeps the first num IDs, for example {3,5,7} with num 2 gives {3,5}; a null list or
            // a num of 0 or less falls back to a one-element list holding the first child's ID.
            if (list != null && num > 0)
                nowlist = list.Take(num).ToArray();
            else
                nowlist = new int[] { childList[0].ID () };
        }

        /// <summary>
        /// 親のフレームを指定して、フレームのインスタンスを生成します。
        /// 親のフレームを指定しない場合は、３番目以降のコンストラクタを利用してください。
        /// </summary>
        /// <param name="parent">親のフレーム</param>
        public SelectFrame (Frame parent)
            : this (parent, 0) 
        { }
        /// <summary>
        /// 選択されているフレームを保持するリスト
        /// </summary>
        protected List<Frame> selectedList = new List<Frame>();

        /// <summary>
        /// 親のフレームを指定して、フレームのインスタンスを生成します。
        /// 親のフレームを指定しない場合は、３番目以降のコンストラクタを利用してください。
        /// </summary>
        /// <param name="parent">親のフレーム</param>
        /// <param name="n">フレームを識別するために任意で割り当てた数</param>
        public SelectFrame(Frame parent, int n)
            : base(parent, n)
        {
            // Both lists stay null until SelectChild or SetDefaultSelecting fills them.
            nowlist = null;
            defaultsel = null;

            // The backups let SelectChild restore a variable size mode after Resize has switched
            // it to spFix.
            HSizePropertyBack = HSizeProperty;
            VSizePropertyBack = VSizeProperty;
        }

        /// <summary>
        /// RFD形式のリーダーフォーマットからフレームのプロパティを取得して、
        /// 親のフレームを指定してフレームのインスタンスを生成します。
        /// </summary>
        /// <param name="parent">親のフレーム</param>
        /// <param name="reader">RFD形式を解析したオブジェクト</param>
        public SelectFrame(Frame parent, RFDReader reader)
            : this(parent, reader, 0, null)
        { }
        
        /// <summary>
        /// RFD形式のリーダーフォーマットからフレームのプロパティを取得して、
        /// 親のフレームを指定してフレームのインスタンスを生成します。
        /// </summary>
        /// <param name="parent">親のフレーム</param>
        /// <param name="reader">RFD形式を解析したオブジェクト</param>
        /// <param name="n">フレームを識別するための番号</param>
        public SelectFrame(Frame parent, RFDReader reader, int n)
            : this(parent, reader, n, null)
        { }

        /// <summary>
        /// RFD形式のリーダーフォーマットからフレームのプロパティを取得して、
        /// 親のフレームを指定してフレームのインスタンスを生成します。
        /// </summary>
        /// <param name="parent">親のフレーム</param>
        /// <param name="reader">RFD形式を解析したオブジェクト</param>
        /// <param name="n">フレームを識別するための番号</param>
        /// <param name="idstring">IDと文字列の対応リストオブジェクト</param>
        public SelectFrame(Frame parent, RFDReader reader, int n, List<frIDandString> idstring)
            : base(parent, n)
        {
            // Same null start as the other constructors, set before the reader fills the frame.
            nowlist = null;
            defaultsel = null;
            
            // ID and position/size are read first so that the size-mode backups hold the values
            // read from RFD.
            reader.readFrameID(this);
            reader.readPositionAndSize(this);

            HSizePropertyBack = HSizeProperty;
            VSizePropertyBack = VSizeProperty;

            // -1 and the ID/string list are passed to readFrame along with this frame.
            reader.readFrame(this,-1, idstring);
        }

        /// <summary>
        /// 親のフレーム、起点座標、サイズを指定して、フレームのインスタンスを生成します。
        /// </summary>
        /// <param name="parent">親のフレーム</param>
        /// <param name="dx">親のフレームの原点を起点としたフレームの起点X座標</param>
        /// <param name="dy">親のフレームの原点を起点としたフレームの起点Y座標</param>
        /// <param name="w">幅</param>
        /// <param name="h">高さ</param>
        public SelectFrame(Frame parent, int dx, int dy, int w, int h)
            : this(parent, dx, dy, w, h, 0)
        { }

        /// <summary>
        /// 親のフレーム、起点座標、サイズを指定して、フレームのインスタンスを生成します。
        /// </summary>
        /// <param name="parent">親のフレーム</param>
        /// <param name="dx">親のフレームの原点を起点としたフレームの起点X座標</param>
        /// <param name="dy">親のフレームの原点を起点としたフレームの起点Y座標</param>
        /// <param name="w">幅</param>
        /// <param name="h">高さ</param>
        /// <param name="n">フレームを識別するための番号</param>
        public SelectFrame(Frame parent, int dx, int dy, int w, int h, int n)
            : base(parent, dx, dy, w, h, n)
        {
            // Same null start and size-mode backups as the constructor that takes only a parent.
            nowlist = null;
            defaultsel = null;
            
            HSizePropertyBack = HSizeProperty;
            VSizePropertyBack = VSizeProperty;
        }

        /// <summary>
        /// サイズフレームの配置と配下の子フレームのレイアウトを行います。
        /// </summary>
        public override void childLayout()
        {
            // With nothing selected, no child is moved and the frame's size is not recomputed.
            if (selectedList.Count > 0)
            {
                // deltax is the running left offset, so selected children are placed side by side:
                // widths 30 and 40 in a variable-width frame are placed at 0 and 30, leaving
                // deltax at 70.
                int deltax = 0;

                foreach (Frame frametmp in selectedList)
                {
                    // A fixed-size child is placed when this frame's width is variable or when the
                    // child still fits, for example Width 60, deltax 30 and child width 40 fails
                    // because 70 > 60.
                    if (frametmp.isFixSize() &&
                        (HSizeProperty == SizeProperty.spVariable || (HSizeProperty != SizeProperty.spVariable && frametmp.Width + deltax <= Width)))
                    {
                        // Move(deltax) shifts the child by the running offset; Resize calls ReMove
                        // later to put it back.
                        frametmp.Move(deltax);

                        deltax += frametmp.Width;
                    }
                    else if (frametmp.HSizeProperty == SizeProperty.spVariable)
                    {
                        // A child of variable width has its size computed first, so the width it
                        // adds to deltax is up to date.
                        frametmp.CalcVariableResize();
                        frametmp.Move(deltax);

                        deltax += frametmp.Width;
                    }
                }

                // Same pattern as RepeatFrame: variable sizes are recomputed once from the
                // selected children, and then the computation is switched off again.
                SizeValiableSet = false;
                Resize();
                SizeValiableSet = true;
            }
        }

        /// <summary>
        /// フレームのサイズ変更を行います
        /// </summary>
        /// <param name="w">新しい幅</param>
        /// <param name="h">新しい高さ</param>
        public override void Resize(int w, int h)
        {
            //不定の時は幅と高さ決定
            if (!SizeValiableSet)
            {
                // Width becomes the largest right edge among the selected children, or 0 when none
                // are selected; right edges of 60 and 90 give 90.
                if (HSizeProperty == SizeProperty.spVariable)
                {
                    Width = selectedList.Any () ? selectedList.Max(fr => fr.X + fr.Width) : 0;

                    // The mode is switched to spFix so that later layouts keep this width;
                    // SelectChild copies the backup back when the selection changes.
                    HSizePropertyBack = HSizeProperty;
                    HSizeProperty = SizeProperty.spFix;
                }
                if (VSizeProperty == SizeProperty.spVariable)
                {
                    // Height is derived the same way from the bottom edges, with the same backup
                    // and switch to spFix.
                    Height = selectedList.Any() ? selectedList.Max(fr => fr.Y + fr.Height) : 0;

                    VSizePropertyBack = VSizeProperty;
                    VSizeProperty = SizeProperty.spFix;
                }
            }

            // The new size is applied before the children are moved back and before the parent is
            // told to recompute.
            ResizeF(w, h);

            //移動点を原点に戻す
            if (selectedList != null)
                selectedList.ForEach(fr => fr.ReMove());

            // Lets a parent with variable size take this frame's new size into account.
            variableParentResize();
        }

        /// <summary>
        /// 使用するコントローラー名で管理するときに、コントローラーごとに表示を切り替えるときの初期化を行います。
        /// </summary>
        /// <param name="selectid">表示する子フレームのID</param>
        /// <param name="num">表示する子フレームの数</param>
        public void SelectChild(IEnumerable<int> selectid, int num)
        {
            // This overload always updates nowlist as well as the shown selection.
            SelectChild(selectid, num, true);
        }

        /// <summary>
        /// Restoring the backed-up size modes first undoes the spFix set by the last Resize, so a
        /// variable frame is sized again for the new selection; chgnow false keeps nowlist, as
        /// ControllSelected needs.
        /// </summary>
        public void SelectChild(IEnumerable<int> selectid, int num, bool chgnow)
        {
            HSizeProperty = HSizePropertyBack;
            VSizeProperty = VSizePropertyBack;

            if (chgnow)
                setNowList(selectid, num);

            // The new list follows the order of the given IDs; IDs with no matching child are
            // dropped, and a repeated ID adds the same child twice.
            if (selectid != null && num > 0)
            {
                selectedList = new List<Frame>();

                Frame tmpframe;
                foreach (int idtmp in selectid.Take(num))
                {
                    // Matched by ID; the first child with that ID is used.
                    tmpframe = childList.FirstOrDefault(fr => fr.ID() == idtmp);
                    if (tmpframe != null)
                        selectedList.Add(tmpframe);
                }

                // Return here so the first-child fallback below does not replace the selection
                // just built.
                childLayout();
                return;
            }

            // Fallback for a null list or num of 0 or less: only the first child is shown; with no
            // children, selectedList is left as it was and no layout runs.
            if (childNum() > 0)
            {
                selectedList.Clear();
                selectedList.Add(childList[0]);

                childLayout();
            }
        }

        /// <summary>
        /// 設定コントローラーが入力ページ数で管理するときの切り替え
        /// </summary>
        /// <param name="pos">現在表示している入力ページの位置</param>
        public void ControllSelected(int pos)
        {
            // Selects the part of nowlist from pos onward: {3,5,7} with pos 1 selects {5,7}; pos
            // equal to the length gives num 0 and falls back to the first child; nothing happens
            // if nowlist is null or pos is greater than its length.
            if (nowlist != null && nowlist.Length >= pos)
                SelectChild(nowlist.Skip(pos), nowlist.Length - pos, false);
        }

        /// <summary>
        /// 表示しているフレームの数を返します。
        /// </summary>
        /// <returns>表示しているフレームの数を返します。</returns>
        public int SelectedNum()
        {
            // Counts entries in selectedList, so a child selected twice is counted twice.
            return selectedList.Count;
        }

        /// <summary>
        /// 表示している子フレームを返します。
        /// </summary>
        /// <param name="pos">子フレームの中の添え字</param>
        /// <returns>表示している子フレーム</returns>
        public Frame SelectedChild(int pos )
        {
            // Indexes selectedList directly; a pos outside 0..SelectedNum()-1 throws
            // ArgumentOutOfRangeException.
            return selectedList[pos];
        }

        /// <summary>
        /// 不定値の入ったフレームのサイズを決定するために、子フレームの不定値サイズを計算し、そのサイズから自身のサイズを計算します。
        /// </summary>
        public override void CalcVariableResize()
        {
            // Nothing is computed when both size modes are fixed.
            if (HSizeProperty == SizeProperty.spVariable ||
                VSizeProperty == SizeProperty.spVariable)
            {
                // Starting from 0 means an empty selection gives a size of 0.
                int headerHeigh = 0;
                int headerWidth = 0;

                if (LayoutController() != null)
                    LayoutController().SelectingFrame(this); //子供を連動して処理する場合

                // Each selected child computes its own variable size first; the extent is then the
                // largest right and bottom edges, for example children ending at X 40 and 70 give
                // Width 70.
                foreach (Frame frtmp in selectedList)
                {
                    frtmp.CalcVariableResize();

                    headerWidth = Math.Max(headerWidth, frtmp.X + frtmp.Width);
                    headerHeigh = Math.Max(headerHeigh, frtmp.Y + frtmp.Height);
                }

                // Only the dimension whose mode is variable is overwritten.
                if (HSizeProperty == SizeProperty.spVariable)
                    Width = headerWidth;

                if (VSizeProperty == SizeProperty.spVariable)
                    Height = headerHeigh;
            }
        }

        /// <summary>
        /// Only selected children are hit-tested, in list order; the first one hit handles the rest
        /// of the search, and unselected children can never be hit.
        /// </summary>
        public override Frame HitFrame(FramePoint checkpos, FramePoint start, ref RECT rr, OutputDevice device, bool inmargin)
        {
            foreach (Frame frtmp in selectedList)
                if (frtmp.HitCheck(checkpos, start, ref rr, device, inmargin))
                    return frtmp.HitFrame(checkpos, start, ref rr, device, inmargin);

            // null means the point lies in no selected child.
            return null;
        }

        /// <summary>
        /// A null list or a num of 0 or less leaves any earlier default selection unchanged.
        /// </summary>
        public void SetDefaultSelecting(IEnumerable<int> list, int num)
        {
            if (list != null && num > 0)
                defaultsel = list.Take(num).ToArray ();
        }

        /// <summary>
        /// Goes through the overload that also sets nowlist, so ControllSelected then works from
        /// the default selection.
        /// </summary>
        public void DefaultSelecting()
        {
            if (defaultsel != null)
                SelectChild(defaultsel, defaultsel.Length);
        }

        /// <summary>
        /// Precondition: nowlist must have been set by SelectChild with chgnow true or by
        /// DefaultSelecting; while it is null this call throws NullReferenceException.
        /// </summary>
        public int NowSelectNum()
        {
            return nowlist.Length;
        }

        /// <summary>
        /// Returns the stored array itself rather than a copy, so changes made by the caller affect
        /// ControllSelected.
        /// </summary>
        public int[] NowSelect()
        {
            return nowlist;
        }

        /// <summary>
        /// フレームの型を判別します。
        /// 子フレーム選択型か
        /// </summary>
        /// <param name="frame">判別するフレーム</param>
        /// <returns>子フレーム選択型フレームのときはTRUE。それ以外はFALSE</returns>
        public static bool IsSelectFrame(Frame frame)
        {
            // The type test is delegated to the generic Frame.IsFrame check.
            return Frame.IsFrame<SelectFrame>(frame);
        }
    }
}
