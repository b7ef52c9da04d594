/*
 * Defines the serializable settings for a tax return as types nested inside 申告設定: display options,
 * 事業主, 事業所情報, 依頼税理士, 控除額設定 and 帳票選択. Each of these types derives from 申告設定Base, so each carries
 * 事業種別, 申告区分 and 不動産兼業か, and is marked for DataContractSerializer, which stores only members
 * tagged DataMember. Most properties keep a private backing field and raise PropertyChanged when
 * set, so a bound view can refresh. The *_totalDigits getters are fixed length limits; they are
 * neither serialized nor checked by any setter. In 帳票選択 the setters also keep 第三表 and 第四表
 * exclusive and keep a derived flag in step with them.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Obtato.App.Kaikei.Plugin.VelleVex;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// Has no members of its own and only groups the settings types, which callers name as
    /// 申告設定.表示設定, 申告設定.事業主 and so on.
    /// </summary>
    public class 申告設定
    {
        /// <summary>
        /// Shared data contract for the settings types below. Because they derive from it, its
        /// three members are written and read along with each derived type's own DataMember
        /// properties. Unlike the derived types, it raises no change notifications.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class 申告設定Base
        {
            [System.Runtime.Serialization.DataMemberAttribute()]
            public 事業種別 事業種別 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public 申告区分 申告区分 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool 不動産兼業か { get; set; }
        }

        /// <summary>
        /// A data contract that does not derive from 申告設定Base. In this code it is reached only
        /// through 表示設定_V2_0.追加表示設定.
        /// </summary>
        [DataContract]
        public class 追加表示設定 : INotifyPropertyChanged
        {
            /// <summary>
            /// Backing fields for the three serialized options below. Each is written only through
            /// its property setter, so every change made through the property is announced.
            /// </summary>
            bool _IME設定;
            bool _文字入力方法設定;
            bool _エフェクト設定;

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Copies the delegate to a local before testing it, so a subscriber removed on another
            /// thread between the test and the call cannot cause a call through null. The method is
            /// virtual, but the setters below call it only when PropertyChanged already has a
            /// subscriber, so an override sees nothing while there are no listeners.
            /// </summary>
            public virtual void OnPropertyChanged(String propertyName)
            {
                var handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }


            /// <summary>
            /// Turns every option on for a newly created object. DataContractSerializer does not
            /// run constructors when it reads, so an object read back gets these three values from
            /// the stored data instead.
            /// </summary>
            public 追加表示設定()
            {
                this.IME設定 = true;
                this.文字入力方法設定 = true;
                this.エフェクト設定 = true;
                this.IME設定有効 = true;
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IME設定
            {
                get
                {
                    return _IME設定;
                }
                set
                {
                    _IME設定 = value;
                    // Raises the event on every assignment, even when the new value equals the old
                    // one. The same is true of the other notifying setters in this file, except
                    // 土地建物用作成枚数.
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(IME設定));
                }
            }


            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool 文字入力方法設定
            {
                get
                {
                    return _文字入力方法設定;
                }
                set
                {
                    _文字入力方法設定 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(文字入力方法設定));
                }
            }



            /// <summary>
            /// Not a DataMember, so it is never stored. It is true after construction but stays
            /// false on an object read back by DataContractSerializer, which skips the constructor.
            /// It also raises no PropertyChanged, unlike the options around it.
            /// </summary>
            public bool IME設定有効 { get; set; }


            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool エフェクト設定
            {
                get
                {
                    return _エフェクト設定;
                }
                set
                {
                    _エフェクト設定 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(エフェクト設定));
                }
            }

        }

        /// <summary>
        /// KnownType lets a member declared as 表示設定 hold a 表示設定_V2_0 and still be written and read,
        /// with the serializer recording the actual type.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        [KnownType(typeof(表示設定_V2_0))]
        [KnownType(typeof(申告設定Base))]
        public class 表示設定 : 申告設定Base, INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public virtual void OnPropertyChanged(String propertyName)
            {
                var handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }




            /// <summary>
            /// Backing field for マイナス値の表示. Its type, MinusSignType, comes from the VelleVex plugin
            /// namespace imported above, so the stored value depends on that enum's members.
            /// </summary>
            MinusSignType _munus_output;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public Obtato.App.Kaikei.Plugin.VelleVex.MinusSignType マイナス値の表示
            {
                get
                {
                    return _munus_output;
                }
                set
                {
                    _munus_output = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(マイナス値の表示));
                }
            }

            bool _fudousann_taishaku_clear;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool 不動産所得用紙貸借空欄印刷設定
            {
                get
                {
                    return _fudousann_taishaku_clear;
                }
                set
                {
                    _fudousann_taishaku_clear = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(不動産所得用紙貸借空欄印刷設定));
                }
            }

            /// <summary>
            /// Backing fields for 会計期間_自 and 会計期間_至. Null means the date is not set, and nothing
            /// here checks that the start date comes before the end date.
            /// </summary>
            DateTime? _date_from;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public DateTime? 会計期間_自
            {
                get
                {
                    return _date_from;
                }
                set
                {
                    _date_from = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(会計期間_自));
                }
            }

            DateTime? _datetime_to;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public DateTime? 会計期間_至
            {
                get
                {
                    return _datetime_to;
                }
                set
                {
                    _datetime_to = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(会計期間_至));
                }
            }

            /// <summary>
            /// Null means no 提出日 has been entered; the setter accepts any date.
            /// </summary>
            DateTime? _teishutu_date;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public DateTime? 提出日
            {
                get
                {
                    return _teishutu_date;
                }
                set
                {
                    _teishutu_date = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(提出日));
                }
            }

            /// <summary>
            /// The three 携帯電話番号 parts are serialized, but as auto-properties they raise no
            /// PropertyChanged, unlike the 事業主 properties of the same names. A bound view therefore
            /// does not refresh when they change in code.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 携帯電話番号1 { get; set; }
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 携帯電話番号2 { get; set; }
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 携帯電話番号3 { get; set; }
        }

        /// <summary>
        /// Adds the 追加表示設定 block on top of everything in 表示設定. Because the constructor does not run
        /// during deserialization, stored data without that member leaves the property null, so
        /// readers must handle null.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class 表示設定_V2_0 : 表示設定
        {
            /// <summary>
            /// ２．０追加
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public 追加表示設定 追加表示設定 { get; set; }

            /// <summary>
            /// Gives a newly created object a 追加表示設定 whose options are all true, so code that
            /// builds this type in memory never sees null here.
            /// </summary>
            public 表示設定_V2_0()
            {
                this.追加表示設定 = new 追加表示設定();
            }
        }


        /// <summary>
        /// Adds no members. As a separate contract type registered on 事業主 through KnownType, it
        /// lets the serializer record and restore which of the two types an instance is.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class 事業主_V3_0 : 事業主
        {
            public 事業主_V3_0()
            {
            }
        }

        /// <summary>
        /// Holds the 事業主 details as strings with change notification. KnownType allows a member
        /// declared as 事業主 to carry a 事業主_V3_0.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        [KnownType(typeof(事業主_V3_0))]
        [KnownType(typeof(申告設定Base))]
        public class 事業主 : 申告設定Base, INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public virtual void OnPropertyChanged(String propertyName)
            {
                var handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// Each backing field below is plain string storage. Null and empty values pass through
            /// unchanged, and no trimming or length check is applied.
            /// </summary>
            string _furigana;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string フリガナ
            {
                get
                {
                    return _furigana;
                }
                set
                {
                    _furigana = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(フリガナ));
                }
            }

            string _name;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 氏名
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(氏名));
                }
            }

            string _address1;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 住所1
            {
                get
                {
                    return _address1;
                }
                set
                {
                    _address1 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(住所1));
                }
            }

            string _address2;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 住所2
            {
                get
                {
                    return _address2;
                }
                set
                {
                    _address2 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(住所2));
                }
            }

            string _telNo1;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 電話番号1
            {
                get
                {
                    return _telNo1;
                }
                set
                {
                    _telNo1 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(電話番号1));
                }
            }

            string _telNo2;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 電話番号2
            {
                get
                {
                    return _telNo2;
                }
                set
                {
                    _telNo2 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(電話番号2));
                }
            }

            string _telNo3;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 電話番号3
            {
                get
                {
                    return _telNo3;
                }
                set
                {
                    _telNo3 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(電話番号3));
                }
            }

            string _cellNo1;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 携帯電話番号1
            {
                get
                {
                    return _cellNo1;
                }
                set
                {
                    _cellNo1 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(携帯電話番号1));
                }
            }

            string _cellNo2;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 携帯電話番号2
            {
                get
                {
                    return _cellNo2;
                }
                set
                {
                    _cellNo2 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(携帯電話番号2));
                }
            }

            string _cellNo3;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 携帯電話番号3
            {
                get
                {
                    return _cellNo3;
                }
                set
                {
                    _cellNo3 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(携帯電話番号3));
                }
            }

            string _job;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 職業
            {
                get
                {
                    return _job;
                }
                set
                {
                    _job = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(職業));
                }
            }

            /// <summary>
            /// 番号 is kept as a string, so leading zeros and non-digit characters are stored as
            /// given; its listed limit is 8.
            /// </summary>
            string _number;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 番号
            {
                get
                {
                    return _number;
                }
                set
                {
                    _number = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(番号));
                }
            }

            /// <summary>
            /// Fixed maximum lengths, matched to the properties above by name: 20 for フリガナ, 氏名 and
            /// 職業, 30 for each address line, and 6, 4 and 4 for the three parts of each telephone
            /// number. They are get-only and lack DataMember, so they are never serialized, and no
            /// setter checks against them, so any caller that needs the limit must apply it.
            /// </summary>
            public int フリガナ_totalDigits { get { return 20; } }
            public int 氏名_totalDigits { get { return 20; } }
            public int 住所1_totalDigits { get { return 30; } }
            public int 住所2_totalDigits { get { return 30; } }
            public int 電話番号1_totalDigits { get { return 6; } }
            public int 電話番号2_totalDigits { get { return 4; } }
            public int 電話番号3_totalDigits { get { return 4; } }
            public int 携帯電話番号1_totalDigits { get { return 6; } }
            public int 携帯電話番号2_totalDigits { get { return 4; } }
            public int 携帯電話番号3_totalDigits { get { return 4; } }
            public int 職業_totalDigits { get { return 20; } }
            public int 番号_totalDigits { get { return 8; } }
        }

        /// <summary>
        /// Uses the short form of the same DataContract attribute as the other types. Only the base
        /// type is listed as known, so no versioned subclass of this type is expected by the
        /// serializer.
        /// </summary>
        [DataContract]
        [KnownType(typeof(申告設定Base))]
        public class 事業所情報 : 申告設定Base, INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public virtual void OnPropertyChanged(String propertyName)
            {
                var handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            /// <summary>
            /// Backing field for 屋号. It is written only through the property below, which raises 屋号
            /// as the changed name.
            /// </summary>
            string _geschaeftsname;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 屋号
            {
                get
                {
                    return _geschaeftsname;
                }
                set
                {
                    _geschaeftsname = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(屋号));
                }
            }

            string _address1;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 住所1
            {
                get
                {
                    return _address1;
                }
                set
                {
                    _address1 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(住所1));
                }
            }

            string _address2;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 住所2
            {
                get
                {
                    return _address2;
                }
                set
                {
                    _address2 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(住所2));
                }
            }

            string _jobtype;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 業種
            {
                get
                {
                    return _jobtype;
                }
                set
                {
                    _jobtype = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(業種));
                }
            }

            string _telNo1;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 電話番号1
            {
                get
                {
                    return _telNo1;
                }
                set
                {
                    _telNo1 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(電話番号1));
                }
            }

            string _telNo2;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 電話番号2
            {
                get
                {
                    return _telNo2;
                }
                set
                {
                    _telNo2 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(電話番号2));
                }
            }

            string _telNo3;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 電話番号3
            {
                get
                {
                    return _telNo3;
                }
                set
                {
                    _telNo3 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(電話番号3));
                }
            }

            /// <summary>
            /// 農園名 and 加入団体名 are ordinary optional strings with the same notify-on-set pattern as
            /// the fields before them.
            /// </summary>
            string _farmName;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 農園名
            {
                get
                {
                    return _farmName;
                }
                set
                {
                    _farmName = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(農園名));
                }
            }

            string _organizationName;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 加入団体名
            {
                get
                {
                    return _organizationName;
                }
                set
                {
                    _organizationName = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(加入団体名));
                }
            }

            /// <summary>
            /// Length limits for this type's properties: 30 for each address line, 屋号 and 農園名, 20
            /// for 業種 and 加入団体名, and 6, 4 and 4 for the telephone parts. As in 事業主, they are
            /// neither serialized nor enforced.
            /// </summary>
            public int 住所1_totalDigits { get { return 30; } }
            public int 住所2_totalDigits { get { return 30; } }
            public int 電話番号1_totalDigits { get { return 6; } }
            public int 電話番号2_totalDigits { get { return 4; } }
            public int 電話番号3_totalDigits { get { return 4; } }
            public int 業種_totalDigits { get { return 20; } }
            public int 屋号_totalDigits { get { return 30; } }
            public int 農園名_totalDigits { get { return 30; } }
            public int 加入団体名_totalDigits { get { return 20; } }
        }


        /// <summary>
        /// Holds the name, office address and telephone parts for 依頼税理士, each with change
        /// notification. Only the base type is listed as known.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        [KnownType(typeof(申告設定Base))]
        public class 依頼税理士 : 申告設定Base, INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public virtual void OnPropertyChanged(String propertyName)
            {
                var handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// The backing fields keep the _address1 and _address2 names while the properties are
            /// 事務所所在地1 and 事務所所在地2. The serializer uses the property names, so renaming these
            /// fields does not affect stored data.
            /// </summary>
            string _address1;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 事務所所在地1
            {
                get
                {
                    return _address1;
                }
                set
                {
                    _address1 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(事務所所在地1));
                }
            }

            string _address2;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 事務所所在地2
            {
                get
                {
                    return _address2;
                }
                set
                {
                    _address2 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(事務所所在地2));
                }
            }



            string _name;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 氏名
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(氏名));
                }
            }

            string _telNo1;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 電話番号1
            {
                get
                {
                    return _telNo1;
                }
                set
                {
                    _telNo1 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(電話番号1));
                }
            }

            string _telNo2;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 電話番号2
            {
                get
                {
                    return _telNo2;
                }
                set
                {
                    _telNo2 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(電話番号2));
                }
            }

            string _telNo3;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string 電話番号3
            {
                get
                {
                    return _telNo3;
                }
                set
                {
                    _telNo3 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(電話番号3));
                }
            }

            /// <summary>
            /// Length limits: 30 for each office address line, 20 for 氏名, and 6, 4 and 4 for the
            /// telephone parts. They are not serialized and not checked by the setters.
            /// </summary>
            public int 事務所所在地1_totalDigits { get { return 30; } }
            public int 事務所所在地2_totalDigits { get { return 30; } }
            public int 電話番号1_totalDigits { get { return 6; } }
            public int 電話番号2_totalDigits { get { return 4; } }
            public int 電話番号3_totalDigits { get { return 4; } }
            public int 氏名_totalDigits { get { return 20; } }
        }

        /// <summary>
        /// Holds the chosen special deduction option and two pairs of amounts, a 控除前の所得金額 and a 控除額
        /// each. Amounts are nullable decimals, so unset and zero are distinct.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        [KnownType(typeof(申告設定Base))]
        public class 控除額設定 : 申告設定Base, INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public virtual void OnPropertyChanged(String propertyName)
            {
                var handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// The numeric values do not follow declaration order. The 10万円 option is 0, so a new
            /// object's field, whose default is 0, starts on the 10万円 option, not the 65万円 one
            /// listed first. Changing these numbers changes which option a fresh object starts on.
            /// </summary>
            public enum 青色申告特別控除
            {
                _65万円の青色申告特別控除を受ける = 1,
                _10万円の青色申告特別控除を受ける = 0,
                青色申告特別控除額を編集する = 2,
                _55万円の青色申告特別控除を受ける = 3
            }

            /// <summary>
            /// Stores the selected option. The property name ends in 65万円の, but the field holds any
            /// member of the enum, including 青色申告特別控除額を編集する and the 55万円 option.
            /// </summary>
            private 青色申告特別控除 _aoiro_tokubetu_koujo;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public 青色申告特別控除 青色申告特別控除_65万円の
            {
                get
                {
                    return _aoiro_tokubetu_koujo;
                }
                set
                {
                    _aoiro_tokubetu_koujo = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(青色申告特別控除_65万円の));
                }
            }

            /// <summary>
            /// Null means no amount has been entered; zero is a real amount. The setter does no
            /// rounding and accepts negative values.
            /// </summary>
            private decimal? _koujomae_shotoku;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public decimal? 控除前の所得金額
            {
                get
                {
                    return _koujomae_shotoku;
                }
                set
                {
                    _koujomae_shotoku = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(控除前の所得金額));
                }
            }

            private decimal? _koujogaku;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public decimal? 控除額
            {
                get
                {
                    return _koujogaku;
                }
                set
                {
                    _koujogaku = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(控除額));
                }
            }

            /// <summary>
            /// A second pair of amounts, 不動産兼業時控除前の所得金額 and 不動産兼業時控除額, with the same shape and
            /// rules as 控除前の所得金額 and 控除額. The two pairs are stored independently, and nothing here
            /// sets one from the other.
            /// </summary>
            private decimal? _koujomae_shotoku_fudousan_kengyo;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public decimal? 不動産兼業時控除前の所得金額
            {
                get
                {
                    return _koujomae_shotoku_fudousan_kengyo;
                }
                set
                {
                    _koujomae_shotoku_fudousan_kengyo = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(不動産兼業時控除前の所得金額));
                }
            }

            private decimal? _koujogaku_fudousan_kengyou;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public decimal? 不動産兼業時控除額
            {
                get
                {
                    return _koujogaku_fudousan_kengyou;
                }
                set
                {
                    _koujogaku_fudousan_kengyou = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(不動産兼業時控除額));
                }
            }

            /// <summary>
            /// Both limits are 12, paired with 控除額 and 不動産兼業時控除額. The decimal type itself allows
            /// far more digits, and the setters do not check these limits.
            /// </summary>
            public int 控除額_totalDigits { get { return 12; } }
            public int 不動産兼業時控除額_totalDigits { get { return 12; } }
        }

        /// <summary>
        /// Holds which forms to produce. Besides notifying on each set, the 第三表 and 第四表 setters
        /// keep those two exclusive and keep 付表の利用可否 equal to whether either is chosen.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        [KnownType(typeof(申告設定Base))]
        public class 帳票選択 : 申告設定Base, INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public virtual void OnPropertyChanged(String propertyName)
            {
                var handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// Leaves every flag false and the count zero, which matches 付表の利用可否 being false while
            /// neither 第三表 nor 第四表 is set.
            /// </summary>
            public 帳票選択()
            {
            }

            private bool _第三表;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool 第三表
            {
                get
                {
                    return _第三表;
                }
                set
                {
                    // The field is written before 第四表 is touched, so the nested recompute of
                    // 付表の利用可否 already sees the new _第三表.
                    _第三表 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(第三表));

                    // Setting true clears 第四表 through its setter, which raises its own
                    // notification. That nested call receives false, so it does not call back
                    // here, and the recursion ends after one level. Example: with 第四表 true,
                    // setting 第三表 true gives _第三表 true and _第四表 false, and 付表の利用可否 is true.
                    // Setting false leaves 第四表 as it is.
                    if (value)
                        第四表 = (!value);

                    // Computed from both fields, not from value, so it stays true while the other
                    // form is chosen. For example, clearing 第三表 while 第四表 is true leaves it true.
                    // It notifies each time, even when the result is unchanged.
                    this.付表の利用可否 = (_第三表 || _第四表);
                }
            }

            private bool _第四表;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool 第四表
            {
                get
                {
                    return _第四表;
                }
                set
                {
                    // Mirrors 第三表: the field is written first, so the nested 第三表 setter computes
                    // 付表の利用可否 from the updated _第四表.
                    _第四表 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(第四表));

                    // Setting true clears 第三表. The nested setter receives false and so does not
                    // call back here; setting false leaves 第三表 untouched.
                    if (value)
                        第三表 = (!value);

                    this.付表の利用可否 = (_第三表 || _第四表);
                }
            }

            /// <summary>
            /// The form flags from here on are independent. They neither clear each other nor
            /// affect 付表の利用可否.
            /// </summary>
            private bool _株式等に係る譲渡所得等の金額の計算明細書;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool 株式等に係る譲渡所得等の金額の計算明細書
            {
                get
                {
                    return _株式等に係る譲渡所得等の金額の計算明細書;
                }
                set
                {
                    _株式等に係る譲渡所得等の金額の計算明細書 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(株式等に係る譲渡所得等の金額の計算明細書));
                }
            }

            private bool _確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool 確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用
            {
                get
                {
                    return _確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用;
                }
                set
                {
                    _確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用));
                }
            }

            private bool _譲渡所得の内訳書_土地_建物用;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool 譲渡所得の内訳書_土地_建物用
            {
                get
                {
                    return _譲渡所得の内訳書_土地_建物用;
                }
                set
                {
                    _譲渡所得の内訳書_土地_建物用 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(譲渡所得の内訳書_土地_建物用));
                }
            }

            private bool _先物取引に係る雑所得等の金額の計算明細書;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool 先物取引に係る雑所得等の金額の計算明細書
            {
                get
                {
                    return _先物取引に係る雑所得等の金額の計算明細書;
                }
                set
                {
                    _先物取引に係る雑所得等の金額の計算明細書 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(先物取引に係る雑所得等の金額の計算明細書));
                }
            }

            private bool _確定申告書付表_先物取引に係る繰越損失用;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool 確定申告書付表_先物取引に係る繰越損失用
            {
                get
                {
                    return _確定申告書付表_先物取引に係る繰越損失用;
                }
                set
                {
                    _確定申告書付表_先物取引に係る繰越損失用 = value;
                    if (PropertyChanged != null)
                        OnPropertyChanged(nameof(確定申告書付表_先物取引に係る繰越損失用));
                }
            }

            /// <summary>
            /// The field is protected, so a subclass can write it directly and bypass the
            /// notification. The initial 0 is also the default for int.
            /// </summary>
            protected int _土地建物用作成枚数 = 0;
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int 土地建物用作成枚数
            {
                get { return _土地建物用作成枚数; }
                // Unlike the other setters, this one notifies only when the value actually
                // changes. It has no range check, so zero or negative counts are stored as given.
                set { if (_土地建物用作成枚数 != value) { _土地建物用作成枚数 = value; if (PropertyChanged != null) { OnPropertyChanged(nameof(土地建物用作成枚数)); } } }
            }

            /// <summary>
            /// A derived flag with no DataMember, so it is never stored. DataContractSerializer
            /// assigns 第三表 and 第四表 through their setters when reading, so the flag is recomputed on
            /// read whenever either is present. The public setter accepts any value, and that value
            /// stays until the next 第三表 or 第四表 assignment overwrites it.
            /// </summary>
            public bool 付表の利用可否 {
                get
                {
                    return this._付表の利用可否;
                }
                set
                {
                    this._付表の利用可否 = value;
                    if (this.PropertyChanged != null)
                    {
                        this.OnPropertyChanged(nameof(付表の利用可否));
                    }
                }
            }

            bool _付表の利用可否;
        }
        


    }

}
