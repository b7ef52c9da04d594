/*
 * Combines several print targets behind the same target interfaces. Add appends a target and
 * merges its ShoshikiList into one dictionary keyed by format name, joining the item sequences
 * when a key repeats. Description and ScreenName come from the first target added, while
 * UpdateSelection and UpdateSetting go to every held target. Clear empties both the list and the
 * dictionary, so a target must be added again before the first-target properties are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.Window;
using Obtato.Kaikei.Logger;
using Obtato.Kaikei.Shotoku.Interface;
using Obtato.Kaikei.Shotoku.Models.Fudosan;

namespace Obtato.Kaikei.Shotoku.UIModules.Print
{
    public class PrintTargetContainer : IKaikeiPrintTarget,
        IPrintTarget,
        IFudosanPrintTarget,
        IPrintTargetContainer
    {
        /// <summary>
        /// 印刷対象リスト
        /// </summary>
        protected List<IPrintTarget> _printTargetList = new List<IPrintTarget>();
        /// <summary>
        /// 様式リスト
        /// </summary>
        protected Dictionary<string, IEnumerable<PrintTaishoItem>> _shoshikiList = new Dictionary<string, IEnumerable<PrintTaishoItem>>();

        #region IPrintTargetContainerインターフェース

        /// <summary>
        /// 指定した様式の控えの標準選択を設定します（全様式）
        /// </summary>
        /// <param name="shoshiki">様式名</param>
        /// <param name="hikae">控えの標準選択</param>
        public List<bool> SetHikaeInsatsu(string shoshiki, bool hikae, List<bool> oldSelections )
        {
            return null;
        }

        /// <summary>
        /// On an empty container the List indexer throws ArgumentOutOfRangeException, and
        /// Description and ScreenName both read through this property.
        /// </summary>
        protected IPrintTarget PrintTarget { get { return _printTargetList[0]; } }

        /// <summary>
        /// 印刷対象を追加します
        /// </summary>
        /// <param name="item"></param>
        public void Add( IPrintTarget item )
        {
            _printTargetList.Add( item );

            // 重複がすでに無い前提
            // itemの様式No．が複数リストに重複していた場合、
            // itemの構造変更時に重複関係が変わることが考えられるので
            // そのチェック（ここでは）はしない。

            foreach( var s in item.ShoshikiList.Keys )
            {
                // Concat is deferred, so the stored value is a lazy sequence over both sources,
                // and each repeat of a key nests one more Concat. For example, two targets that
                // both hold key "A", with 2 and 3 items, give "A" a 5-item sequence with the first
                // target's items first.
                if( _shoshikiList.ContainsKey( s ) )
                {
                    var tmp = _shoshikiList[s].Concat( item.ShoshikiList[s] );
                    _shoshikiList[s] = tmp;
                }
                else
                {
                    // The item's own sequence reference is stored without copying, so the
                    // container shares it with that target.
                    _shoshikiList.Add( s, item.ShoshikiList[s] );
                }
            }
        }

        /// <summary>
        /// 印刷対象を削除します
        /// </summary>
        public void Clear()
        {
            _printTargetList.Clear();
            _shoshikiList.Clear();
        }

        #endregion

        /// <summary>
        /// 記憶情報
        /// </summary>
        public String Description { get { return this.PrintTarget.Description; } }

        /// <summary>
        /// 様式リスト
        /// </summary>
        public Dictionary<string, IEnumerable<PrintTaishoItem>> ShoshikiList
        {
            get { return _shoshikiList; }
        }

        /// <summary>
        /// 選択済み設定更新
        /// </summary>
        /// <param name="shoshiki"></param>
        /// <param name="selectedList"></param>
        public void UpdateSelection( string shoshiki, IEnumerable<bool> selectedList )
        {
            // The same shoshiki and selectedList are passed unchanged to each target, in the order
            // the targets were added.
            foreach( var x in _printTargetList )
            {
                x.UpdateSelection( shoshiki, selectedList );
            }
        }

        public String ScreenName
        {
            get
            {
                // The first target must implement IKaikeiPrintTarget; otherwise key is null and
                // reading ScreenName throws NullReferenceException.
                var key = PrintTarget as IKaikeiPrintTarget;
                return key.ScreenName;
            }
        }

        /// <summary>
        /// 控えをすべて標準選択する
        /// </summary>
        public Boolean Hikae
        {
            get;
            set;
        }

        /// <summary>
        /// 印刷設定を更新する
        /// </summary>
        public Boolean UpdateSetting( FudosanPrintSetting param )
        {
            // Every IFudosanPrintTarget is updated, but the return value is only that of the last
            // one handled, and it is false when there are none.
            Boolean isChanged = false;
            foreach( var x in _printTargetList )
            {
                var fudosan = x as IFudosanPrintTarget;
                if( fudosan != null )
                {
                    isChanged = fudosan.UpdateSetting( param );
                }
            }
            return isChanged;
        }

        /// <summary>
        /// 不動産所得用かどうか
        /// </summary>
        public Boolean IsFudosan
        {
            get
            {
                // Returns true as soon as any held target implements IFudosanPrintTarget, and
                // false for an empty container.
                foreach( var x in _printTargetList )
                {
                    if( x is IFudosanPrintTarget )
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
