/*
 * Holds the navigation panel state as a serializable tree: five ナビBase properties for the blue and
 * white form kinds, and a B表ナビ that adds a paper check and four filing steps. Each step holds an
 * expanded flag, a diagnosis and an input checklist, and answers and checks are kept in
 * string-keyed dictionaries. The leaf classes 回答 and 入力チェック raise PropertyChanged on assignment so
 * bound views can refresh. No class here has a constructor, so nested objects and dictionaries
 * start null until a caller or the deserializer fills them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 操作ナビ
    /// </summary>
    [DataContract]
    public class 操作ナビ
    {
        /// <summary>
        /// ナビ表示用データ基底クラス
        /// </summary>
        [DataContract]
        [KnownType(typeof(操作ナビ.B表ナビ))]
        public class ナビBase
        {
            /// <summary>
            /// ナビカーソルID(ナビ可読用)
            /// </summary>
            [DataMember]
            public string カーソル_ID { get; set; }

            /// <summary>
            /// ナビカーソルIndex（処理側向け）
            /// </summary>
            [DataMember]
            public int カーソル_Index { get; set; }
        }

        /// <summary>
        /// B表ナビ表示用データ
        /// </summary>
        [DataContract]
        public class B表ナビ : ナビBase
        {
            /// <summary>
            /// B表ナビ is the one type listed in ナビBase's KnownType, which lets the serializer accept
            /// a B表ナビ where a ナビBase is declared; it adds the paper check ahead of the steps.
            /// </summary>
            [DataMember]
            public 用紙診断 用紙診断 { get; set; }

            /// <summary>
            /// The four steps are separate properties rather than a list, so adding a step means
            /// adding another property with its DataMember.
            /// </summary>
            [DataMember]
            public 申告ステップ ステップ1 { get; set; }

            [DataMember]
            public 申告ステップ ステップ2 { get; set; }

            [DataMember]
            public 申告ステップ ステップ3 { get; set; }

            [DataMember]
            public 申告ステップ ステップ4 { get; set; }
        }

        /// <summary>
        /// 青色一般用ナビ表示用データ
        /// </summary>
        [DataMember]
        public ナビBase _青一ナビ { get; set; }

        /// <summary>
        /// 青色不動産用ナビ表示用データ
        /// </summary>
        [DataMember]
        public ナビBase _青不ナビ { get; set; }

        /// <summary>
        /// 青色農業用ナビ表示用データ
        /// </summary>
        [DataMember]
        public ナビBase _青農ナビ { get; set; }

        /// <summary>
        /// 白色一般用ナビ表示用データ
        /// </summary>
        [DataMember]
        public ナビBase _白一ナビ { get; set; }

        /// <summary>
        /// 白色不動産用ナビ表示用データ
        /// </summary>
        [DataMember]
        public ナビBase _白不ナビ { get; set; }

        /// <summary>
        /// B表ナビ表示用データ
        /// </summary>
        [DataMember]
        public B表ナビ _B表ナビ { get; set; }

        /// <summary>
        /// 申告ステップナビ表示用データ
        /// </summary>
        [DataContract]
        public class 申告ステップ
        {
            /// <summary>
            /// 展開状態
            /// </summary>
            [DataMember]
            public bool 展開状態 { get; set; }

            /// <summary>
            /// 申告診断
            /// </summary>
            [DataMember]
            public 申告診断 申告診断 { get; set; }

            /// <summary>
            /// 入力チェックリスト
            /// </summary>
            [DataMember]
            public 入力チェックリスト 入力チェックリスト { get; set; }
        }

        /// <summary>
        /// 用紙診断ナビ表示用データ
        /// </summary>
        [DataContract]
        public class 用紙診断
        {
            /// <summary>
            /// 確定状態
            /// </summary>
            [DataMember]
            public bool 確定状態 { get; set; }

            /// <summary>
            /// 回答リスト
            /// </summary>
            [DataMember]
            public Dictionary<string, 回答> 回答リスト { get; set; }
        }

        /// <summary>
        /// 申告診断データ
        /// </summary>
        [DataContract]
        public class 申告診断
        {
            /// <summary>
            /// 回答リスト
            /// </summary>
            [DataMember]
            public Dictionary<string, 回答> 回答リスト { get; set; }
        }

        /// <summary>
        /// 回答データ
        /// </summary>
        [DataContract]
        public class 回答 : INotifyPropertyChanged
        {
            /// <summary>
            /// The event has no DataMember, so subscribers are never part of the serialized data.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Nullable, so null, true and false are three distinct states; a new 回答 starts at
            /// null.
            /// </summary>
            private bool? _回答状態;

            /// <summary>
            /// 回答状態
            /// </summary>
            [DataMember]
            public bool? 回答状態
            {
                get
                {
                    return _回答状態;
                }
                set
                {
                    // The field is written before the event fires, so a handler reading 回答状態 sees
                    // the new value. The event is raised even when the value is unchanged, but
                    // only if a handler is attached.
                    _回答状態 = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("回答状態"));
                    }
                }
            }
        }

        /// <summary>
        /// 入力チェックリストナビ表示用データ
        /// </summary>
        [DataContract]
        public class 入力チェックリスト
        {
            /// <summary>
            /// 展開状態
            /// </summary>
            [DataMember]
            public bool 展開状態 { get; set; }

            /// <summary>
            /// 入力チェックリスト
            /// </summary>
            [DataMember]
            public Dictionary<string, 入力チェック> チェックリスト { get; set; }
        }

        /// <summary>
        /// 入力チェックナビ表示用データ
        /// </summary>
        [DataContract]
        public class 入力チェック : INotifyPropertyChanged
        {
            /// <summary>
            /// 入力状態
            /// </summary>
            [DataMember]
            public bool 入力状態
            {
                get
                {
                    return _入力状態;
                }
                set
                {
                    // Same order as in 回答: store first, then notify. The property name is passed
                    // as a literal string, so it must be kept in step if the property is renamed.
                    _入力状態 = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("入力状態"));
                    }
                }
            }
            /// <summary>
            /// A plain bool, so unlike 回答状態 a check is only entered or not, and it defaults to
            /// false.
            /// </summary>
            private bool _入力状態;

            public event PropertyChangedEventHandler PropertyChanged;
        }
    }
}
