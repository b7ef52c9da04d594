using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// The choice of forms (帳票選択) changed: at load and after the settings or the navigation
    /// saved it.
    /// </summary>
    public class ChohyoSentakuChangedEvent : CompositePresentationEvent<ChohyoSentaku>
    {
    }

    /// <summary>
    /// Payload of <see cref="ChohyoSentakuChangedEvent"/>. The choice of forms lives in the
    /// application resources as one visibility flag per form ("KakuteiBPage3Visible" and so on),
    /// which the views bind to; this class writes the choice into those flags or reads it back,
    /// and remembers the flags as they were before, so that subscribers can ask what changed.
    /// </summary>
    public class ChohyoSentaku
    {
        /// <summary>
        /// The name tables a name is looked up in.
        /// </summary>
        public enum NameType
        {
            /// <summary>
            /// Groups of forms, such as <see cref="申告書"/>.
            /// </summary>
            SeikyushoAkaoMeibo,

            /// <summary>
            /// The views of the schedules; switching from one whose form is no longer chosen to
            /// the return (KakuteiB) shows the return's first table.
            /// </summary>
            AutoSelectCondition_KakuteiB,
        }

        /// <summary>
        /// The group of the return's optional pages (the third and the fourth table).
        /// </summary>
        public const string 申告書 = "申告書";

        private const string Page3 = "KakuteiBPage3Visible";
        private const string Page4 = "KakuteiBPage4Visible";
        private const string KabuJoto = "KabuJotoVisible";
        private const string FuhyoJoto = "FuhyoJotoVisible";
        private const string SakimonoMeisai = "SakimonoMeisaiVisible";
        private const string SakimonoFuhyo = "SakimonoFuhyoVisible";
        private const string JotoShotoku = "JotoShotokuVisible";
        private const string JotoShotoku2 = "JotoShotokuVisible2";
        private const string JotoShotoku3 = "JotoShotokuVisible3";

        private static readonly Dictionary<NameType, Dictionary<string, string[]>> _names =
            new Dictionary<NameType, Dictionary<string, string[]>>
            {
                {
                    NameType.SeikyushoAkaoMeibo, new Dictionary<string, string[]>
                    {
                        { 申告書, new[] { Page3, Page4 } },
                    }
                },
                {
                    NameType.AutoSelectCondition_KakuteiB, new Dictionary<string, string[]>
                    {
                        { "ShinkokuJoto", new[] { KabuJoto } },
                        { "ShinkokuFuhyo", new[] { FuhyoJoto } },
                        { "ShinkokuSakimonoMeisai", new[] { SakimonoMeisai } },
                        { "ShinkokuSakimonoFuhyo", new[] { SakimonoFuhyo } },
                        { "ShinkokuJotoShotoku", new[] { JotoShotoku } },
                    }
                },
            };

        private static readonly string[] _keys =
            { Page3, Page4, KabuJoto, FuhyoJoto, SakimonoMeisai, SakimonoFuhyo, JotoShotoku, JotoShotoku2, JotoShotoku3 };

        private readonly IDictionary _resources;
        private readonly Dictionary<string, bool?> _before = new Dictionary<string, bool?>();

        public ChohyoSentaku()
            : this(Application.Current.Resources)
        {
        }

        /// <summary>
        /// Works on the given resources instead of the application's.
        /// </summary>
        internal ChohyoSentaku(IDictionary resources)
        {
            _resources = resources;
        }

        /// <summary>
        /// Writes the choice into the resource flags.
        /// </summary>
        public void SetResource(申告設定.帳票選択 data)
        {
            Remember();
            foreach (var pair in ToFlags(data))
            {
                _resources[pair.Key] = pair.Value;
            }
        }

        /// <summary>
        /// Reads the resource flags, which the caller has just set, back into the choice. The
        /// choice as it was is what changed is measured against; the number of land and building
        /// sheets stays as the choice holds it.
        /// </summary>
        public void FromResource(申告設定.帳票選択 data)
        {
            _before.Clear();
            foreach (var pair in ToFlags(data))
            {
                _before[pair.Key] = pair.Value;
            }
            data.第三表 = Get(Page3);
            data.第四表 = Get(Page4);
            data.株式等に係る譲渡所得等の金額の計算明細書 = Get(KabuJoto);
            data.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用 = Get(FuhyoJoto);
            data.先物取引に係る雑所得等の金額の計算明細書 = Get(SakimonoMeisai);
            data.確定申告書付表_先物取引に係る繰越損失用 = Get(SakimonoFuhyo);
            data.譲渡所得の内訳書_土地_建物用 = Get(JotoShotoku);
        }

        /// <summary>
        /// Whether a name is in the table.
        /// </summary>
        public bool IsName(NameType type, string name)
        {
            return name != null && _names[type].ContainsKey(name);
        }

        /// <summary>
        /// Whether a form of the name is chosen now. A name that is not in the table has none.
        /// </summary>
        public bool GetResource(NameType type, string name)
        {
            return IsName(type, name) && _names[type][name].Any(Get);
        }

        /// <summary>
        /// Whether the choice of a form of the name changed.
        /// </summary>
        public bool IsChanged(NameType type, string name)
        {
            return IsName(type, name) && _names[type][name].Any(IsChanged);
        }

        /// <summary>
        /// Whether the number of land and building sheets shown changed.
        /// </summary>
        public bool IsNumSetChanged()
        {
            return IsChanged(JotoShotoku2) || IsChanged(JotoShotoku3);
        }

        /// <summary>
        /// Whether the view is a schedule whose form is no longer chosen.
        /// </summary>
        public bool CurrentViewIsHidden(string viewName)
        {
            return IsName(NameType.AutoSelectCondition_KakuteiB, viewName)
                && !GetResource(NameType.AutoSelectCondition_KakuteiB, viewName);
        }

        private static Dictionary<string, bool> ToFlags(申告設定.帳票選択 data)
        {
            bool joto = data.譲渡所得の内訳書_土地_建物用;
            return new Dictionary<string, bool>
            {
                { Page3, data.第三表 },
                { Page4, data.第四表 },
                { KabuJoto, data.株式等に係る譲渡所得等の金額の計算明細書 },
                { FuhyoJoto, data.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用 },
                { SakimonoMeisai, data.先物取引に係る雑所得等の金額の計算明細書 },
                { SakimonoFuhyo, data.確定申告書付表_先物取引に係る繰越損失用 },
                { JotoShotoku, joto },
                { JotoShotoku2, joto && data.土地建物用作成枚数 >= 2 },
                { JotoShotoku3, joto && data.土地建物用作成枚数 >= 3 },
            };
        }

        private void Remember()
        {
            _before.Clear();
            foreach (var key in _keys)
            {
                _before[key] = _resources.Contains(key) ? _resources[key] as bool? : null;
            }
        }

        private bool Get(string key)
        {
            return (_resources[key] as bool?) == true;
        }

        private bool IsChanged(string key)
        {
            bool? before;
            _before.TryGetValue(key, out before);
            return before != (_resources[key] as bool?);
        }
    }
}
