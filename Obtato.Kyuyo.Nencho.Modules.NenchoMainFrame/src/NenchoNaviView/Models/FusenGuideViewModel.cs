/*
 * Keeps the set of sticky-note system codes found among a label filter collection, and exposes one
 * read-only flag per known code for display (checkboxes, per the property comments).
 * RegenerateDisplayableFusens clears the shared set, has FusenFilterUtil group the filter models
 * by key, and copies each key's SystemCode into the set. It then raises a change notification with
 * an empty property name so bindings read every flag again. The getters only read the set, so they
 * reflect the latest regeneration, and all return false before the first one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView.Models
{
    /// <summary>
    /// NotifyPropertyChanged, called at the end of regeneration, is not defined in this class, so
    /// it comes from the NotifyPropertyChangedObject base.
    /// </summary>
    public class FusenGuideViewModel : NotifyPropertyChangedObject
    {
        /// <summary>
        /// 存在している付箋システムコード
        /// </summary>
        protected HashSet<string> _existFusensSystemCode;

        /// <summary>
        /// 付箋フィルタリングユーティリティ
        /// </summary>
        protected FusenFilterUtil _fusenFilterUtil = new FusenFilterUtil();

        /// <summary>
        /// 付箋ガイドViewModelのコンストラクタ
        /// </summary>
        public FusenGuideViewModel()
        {
            // The set starts empty, so every IsSL…Displayable getter returns false until
            // RegenerateDisplayableFusens runs. The default string comparer is case-sensitive, so
            // a key code "sl101" would not turn on IsSL101Displayable.
            _existFusensSystemCode = new HashSet<string>();
        }

        #region "付箋ボタンの表示上の状態を決めるためのプロパティ"
        /// <summary>
        /// (SL101)付箋を表示しているか。チェックボックスで表現される。
        /// </summary>
        public bool IsSL101Displayable
        {
            get
            {
                // Each getter returns exactly the result of this Contains lookup. For example, if
                // the latest regeneration stored SL101 and SL105, only IsSL101Displayable and
                // IsSL105Displayable are true.
                if (_existFusensSystemCode.Contains("SL101"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// (SL102)付箋を表示しているか。チェックボックスで表現される。
        /// </summary>
        public bool IsSL102Displayable
        {
            get
            {
                // The getters read the set directly and cache nothing. A new value reaches the
                // view only through the notification raised at the end of
                // RegenerateDisplayableFusens.
                if (_existFusensSystemCode.Contains("SL102"))
                    return true;
                else
                    return false;
            }
        }
        
        /// <summary>
        /// (SL105)付箋を表示しているか。チェックボックスで表現される。
        /// </summary>
        public bool IsSL105Displayable
        {
            get
            {
                if (_existFusensSystemCode.Contains("SL105"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// (SL107)付箋を表示しているか。チェックボックスで表現される。
        /// </summary>
        public bool IsSL107Displayable
        {
            get
            {
                if (_existFusensSystemCode.Contains("SL107"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// (SL108)付箋を表示しているか。チェックボックスで表現される。
        /// </summary>
        public bool IsSL108Displayable
        {
            get
            {
                if (_existFusensSystemCode.Contains("SL108"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// (SL110)付箋を表示しているか。チェックボックスで表現される。
        /// </summary>
        public bool IsSL110Displayable
        {
            get
            {
                if (_existFusensSystemCode.Contains("SL110"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// (SL111)付箋を表示しているか。チェックボックスで表現される。
        /// </summary>
        public bool IsSL111Displayable
        {
            get
            {
                if (_existFusensSystemCode.Contains("SL111"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// (SL112)付箋を表示しているか。チェックボックスで表現される。
        /// </summary>
        public bool IsSL112Displayable
        {
            get
            {
                if (_existFusensSystemCode.Contains("SL112"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// (SL113)付箋を表示しているか。チェックボックスで表現される。
        /// </summary>
        public bool IsSL113Displayable
        {
            get
            {
                if (_existFusensSystemCode.Contains("SL113"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// (SL114)付箋を表示しているか。チェックボックスで表現される。
        /// </summary>
        public bool IsSL114Displayable
        {
            get
            {
                if (_existFusensSystemCode.Contains("SL114"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// (SL115)付箋を表示しているか。チェックボックスで表現される。
        /// </summary>
        public bool IsSL115Displayable
        {
            get
            {
                if (_existFusensSystemCode.Contains("SL115"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// (SL116)付箋を表示しているか。チェックボックスで表現される。
        /// </summary>
        public bool IsSL116Displayable
        {
            get
            {
                if (_existFusensSystemCode.Contains("SL116"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// (SL117)付箋を表示しているか。チェックボックスで表現される。
        /// </summary>
        public bool IsSL117Displayable
        {
            get
            {
                if (_existFusensSystemCode.Contains("SL117"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// (SL118)付箋を表示しているか。チェックボックスで表現される。
        /// </summary>
        public bool IsSL118Displayable
        {
            get
            {
                if (_existFusensSystemCode.Contains("SL118"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// (SL119)付箋を表示しているか。チェックボックスで表現される。
        /// </summary>
        public bool IsSL119Displayable
        {
            get
            {
                if (_existFusensSystemCode.Contains("SL119"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// (SL120)付箋を表示しているか。チェックボックスで表現される。
        /// </summary>
        public bool IsSL120Displayable
        {
            get
            {
                // Codes with no matching property can still be stored in the set, but no flag
                // exposes them. Showing another code needs a new property here that tests that
                // exact string.
                if (_existFusensSystemCode.Contains("SL120"))
                    return true;
                else
                    return false;
            }
        }



        #endregion

        /// <summary>
        /// 表示できる付箋の、システムコードの重複のない集合を再生成します。
        /// </summary>
        public void RegenerateDisplayableFusens(LabelFilterModelCollection labelFilterModelColl)
        {
            // Clearing first makes the set mirror only the collection passed in. Without it, a
            // code absent from the new filters would keep its flag true.
            _existFusensSystemCode.Clear();

            // A fresh dictionary is passed by ref to the utility to be filled. Because it is
            // passed by ref, the utility can also replace it, so the loop below reads whatever
            // instance comes back.
            Dictionary<FusenFilterKey, List<LabelFilterModel>> systemCodeGroupedFusenFilter = new Dictionary<FusenFilterKey, List<LabelFilterModel>>();
            // システムコード付箋でグループ化する
            _fusenFilterUtil.GenerateSystemCodeGroupedFusenFilter(labelFilterModelColl, ref systemCodeGroupedFusenFilter);

            // Only the keys are used, so the grouped model lists do not matter here; one group is
            // enough to mark a code. If the grouping comes back empty, the set stays empty and
            // every flag reads false.
            foreach (FusenFilterKey fusenFilterKey in systemCodeGroupedFusenFilter.Keys)
            {
                // Several keys can share a SystemCode. HashSet.Add simply returns false for a
                // repeat, so the set holds each code once. The notification that follows passes an
                // empty name. Under the INotifyPropertyChanged convention, an empty name tells
                // listeners that every property may have changed, so all the flags are refreshed
                // by one call.
                _existFusensSystemCode.Add(fusenFilterKey.SystemCode);
            }
            
            // Visibilityプロパティを再設定
            NotifyPropertyChanged(string.Empty);

        }

    }

}
