using System.Collections.Generic;

namespace Obtato.CommonApp.Print.Frame
{
    /// <summary>
    /// サイズ可変なテキストボックスフレームの要素追加条件リストクラスです。
    /// </summary>
    public class SwitchFrameContents
    {

        /// <summary>
        /// 表示する要素のID
        /// </summary>
        public int ID;

        /// <summary>
        /// 表示条件
        /// </summary>
        public SwitchFrameCondition condition;

        /// <summary>
        /// 最大行数
        /// </summary>
        public int line;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public SwitchFrameContents()
        {
            // ID -1 means no element; by default the condition is left to the user's decision.
            ID = -1;
            condition = SwitchFrameCondition.UserDecision;
            line = 0;
        }

        /// <summary>
        /// 表示条件に応じてIDを切り替えるリストを生成します。
        /// </summary>
        /// <param name="n">表示するフレームのID</param>
        /// <param name="c">表示条件</param>
        public SwitchFrameContents(int n, SwitchFrameCondition c )
            :this (n, c, 0) 
        { }

        /// <summary>
        /// 表示条件に応じてIDを切り替えるリストを生成します。
        /// </summary>
        /// <param name="n">表示するフレームのID</param>
        /// <param name="c">表示条件</param>
        /// <param name="l">表示する最大行数（表示条件がLineNumberCountの時に有効）</param>
        public SwitchFrameContents(int n, SwitchFrameCondition c, int l)
        {
            ID = n;
            condition = c;
            line = l;
        }

        /// <summary>
        /// 表示要素配列の内容を設定します。
        /// </summary>
        /// <param name="n">表示する要素のID</param>
        /// <param name="c">表示条件</param>
        public void SetContents(int n, SwitchFrameCondition c)
        {
            SetContents(n, c, 0);
        }

        /// <summary>
        /// 表示要素配列の内容を設定します。
        /// </summary>
        /// <param name="n">表示する要素のID</param>
        /// <param name="c">表示条件</param>
        /// <param name="l">表示する最大行数（表示条件がLineNumberCountの時に有効）</param>
        public void SetContents(int n, SwitchFrameCondition c, int l)
        {
            ID = n;
            condition = c;
            line = l;
        }
    }

    /// <summary>
    /// Dictionary of display entries, keyed by frame ID.
    /// </summary>
    public class SwitchFrameContentsList : Dictionary<int, SwitchFrameContents>
    {

        /// <summary>
        /// リストに登録されていない時のIDの値です。
        /// </summary>
        private int __defaultID;

        /// <summary>
        /// リストに登録されていない時のIDの値を取得、設定します。
        /// </summary>
        public int DefaultID
        {
            get { return __defaultID; }
            // Values of 0 or less are ignored, so the default of -1 can be replaced but never set
            // again.
            set { if (value > 0) __defaultID = value; }
        }

        public SwitchFrameContentsList()
        {
            __defaultID = -1;
        }

        public void AddContents(int id, SwitchFrameCondition c)
        {
            AddContents(id, c, 0);
        }

        public void AddContents(int id, SwitchFrameCondition c, int l)
        {
            // IDs of 0 or less and duplicate IDs are ignored; the first entry for an ID is kept.
            if (id > 0 && !ContainsKey (id)) 
                Add(id, new SwitchFrameContents(id, c, l));
        }

        /// <summary>
        /// フレームIDに対応する表示要素を返します。
        /// </summary>
        /// <param name="id">フレームID</param>
        /// <returns>表示要素</returns>
        public SwitchFrameContents ContentsItem(int id)
        {
            // Throws KeyNotFoundException for an ID that is not in the list; DefaultID is not used
            // here.
            return this[id];
        }
    }
}
