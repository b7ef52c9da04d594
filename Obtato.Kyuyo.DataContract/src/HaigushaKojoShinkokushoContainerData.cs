/*
 * Defines a serializable container that pairs a year and an employee ID with an input section and
 * a calc section. Each section is built from nested data-contract classes of decimal amounts,
 * flags and two category enums. The constructors set every number to zero and every flag to false,
 * and allocate every nested object, so a newly created container has no null sections. The
 * LoadData methods copy another instance's values member by member into this one. They go from a
 * section down to its nested amount objects and allocate any nested object that is null on the
 * receiving side. CalcData also exposes its two category enums as one-character strings, and the
 * serializer carries 区分2 only in that string form.
 */
using System;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class HaigushaKojoShinkokushoContainerData
    {
        [DataMember]
        public long Year { get; set; }

        [DataMember]
        public Int64 EmployeeID { get; set; }

        [DataMember]
        public InputData input { get; set; }

        [DataMember]
        public CalcData calc { get; set; }

        /// <summary>
        /// Allocates both sections here, and the InputData and CalcData constructors allocate their
        /// own nested objects, so the whole object graph is non-null after construction.
        /// </summary>
        public HaigushaKojoShinkokushoContainerData()
        {
            this.Year = 0;
            this.EmployeeID = 0;
            this.input = new InputData();
            this.calc = new CalcData();
        }


        /// <summary>
        /// Holds two flags and two 所得入力 objects of the same shape, one in あなた_所得入力 and one in
        /// 配偶者_所得入力. The flags are public fields rather than properties, but because they carry
        /// DataMember they are serialized the same way.
        /// </summary>
        [DataContract]
        public class InputData
        {
            [DataMember]
            public bool Has配偶者;

            [DataMember]
            public bool Is配偶者老人;

            [DataMember]
            public 所得入力 あなた_所得入力 { get; set; }
            [DataMember]
            public 所得入力 配偶者_所得入力 { get; set; }

            public InputData()
            {
                this.Has配偶者 = false;
                this.Is配偶者老人 = false;
                あなた_所得入力 = new 所得入力();
                配偶者_所得入力 = new 所得入力();
            }

            /// <summary>
            /// Copies data into this instance. data must not be null, because its members are read
            /// without a check. Nested objects are filled through their own LoadData instead of
            /// being given data's references, so afterwards this instance shares no nested object
            /// with data.
            /// </summary>
            public void LoadData( InputData data )
            {
                this.Has配偶者 = data.Has配偶者;
                this.Is配偶者老人 = data.Is配偶者老人;

                // This can be null, for example after deserialization, which does not run the
                // constructor, so it is recreated before it is filled.
                if ( this.あなた_所得入力 == null )
                    this.あなた_所得入力 = new 所得入力();

                // When the source side is null, the existing values are kept rather than cleared.
                // For example, a target whose 給与所得_収入 is 100 still holds 100 afterwards.
                if( data.あなた_所得入力 != null )
                    this.あなた_所得入力.LoadData( data.あなた_所得入力 );

                if ( this.配偶者_所得入力 == null )
                    this.配偶者_所得入力 = new 所得入力();

                if( data.配偶者_所得入力 != null )
                    this.配偶者_所得入力.LoadData( data.配偶者_所得入力 );
            }

            /// <summary>
            /// Holds a _収入/_経費 pair of decimals for each category. For 退職所得 and その他所得 it also holds
            /// a standalone amount and a bool flag. There is no constructor, so the decimals start
            /// at 0 and the bools at false.
            /// </summary>
            [DataContract]
            public class 所得入力
            {
                [DataMember]
                public decimal 給与所得_収入 { get; set; }
                [DataMember]
                public decimal 給与所得_経費 { get; set; }
                [DataMember]
                public decimal 事業所得_収入 { get; set; }
                [DataMember]
                public decimal 事業所得_経費 { get; set; }
                [DataMember]
                public decimal 雑所得_収入 { get; set; }
                [DataMember]
                public decimal 雑所得_経費 { get; set; }
                [DataMember]
                public decimal 配当所得_収入 { get; set; }
                [DataMember]
                public decimal 配当所得_経費 { get; set; }
                [DataMember]
                public decimal 不動産所得_収入 { get; set; }
                [DataMember]
                public decimal 不動産所得_経費 { get; set; }
                [DataMember]
                public decimal 退職所得_収入 { get; set; }
                [DataMember]
                public decimal 退職所得_経費 { get; set; }
                [DataMember]
                public decimal 退職所得 { get; set; }
                [DataMember]
                public bool 退職所得手入力区分 { get; set; }
                [DataMember]
                public decimal その他所得_収入 { get; set; }
                [DataMember]
                public decimal その他所得_経費 { get; set; }
                [DataMember]
                public decimal その他所得 { get; set; }
                [DataMember]
                public bool その他所得手入力区分 { get; set; }
                [DataMember]
                public decimal その他所得_経費内 { get; set; }

                /// <summary>
                /// Assigns all 19 members from data, which must not be null. The members are
                /// decimals and bools, so this instance shares nothing with data afterwards.
                /// </summary>
                public void LoadData( 所得入力 data )
                {
                    this.給与所得_収入     = data.給与所得_収入;
                    this.給与所得_経費     = data.給与所得_経費;
                    this.事業所得_収入     = data.事業所得_収入;
                    this.事業所得_経費     = data.事業所得_経費;
                    this.雑所得_収入       = data.雑所得_収入;
                    this.雑所得_経費       = data.雑所得_経費;
                    this.配当所得_収入     = data.配当所得_収入;
                    this.配当所得_経費     = data.配当所得_経費;
                    this.不動産所得_収入   = data.不動産所得_収入;
                    this.不動産所得_経費   = data.不動産所得_経費;
                    this.退職所得_収入     = data.退職所得_収入;
                    this.退職所得_経費     = data.退職所得_経費;
                    this.退職所得          = data.退職所得;
                    this.退職所得手入力区分 = data.退職所得手入力区分;
                    this.その他所得_収入   = data.その他所得_収入;
                    this.その他所得_経費   = data.その他所得_経費;
                    this.その他所得        = data.その他所得;
                    this.その他所得_経費内 = data.その他所得_経費内;
                    this.その他所得手入力区分 = data.その他所得手入力区分;
                }
            }

        }

        /// <summary>
        /// No values are given explicitly, so KUBUN1_NON is 0. That is the value an unset field
        /// holds, and Str区分1 renders it as a space.
        /// </summary>
        [DataContract]
        public enum KUBUN1
        {
            [EnumMember]
            KUBUN1_NON,
            [EnumMember]
            KUBUN1_A,
            [EnumMember]
            KUBUN1_B,
            [EnumMember]
            KUBUN1_C,
        }

        /// <summary>
        /// As with KUBUN1, KUBUN2_NON is the zero value and is rendered as a space by Str区分2.
        /// </summary>
        [DataContract]
        public enum KUBUN2
        {
            [EnumMember]
            KUBUN2_NON,
            [EnumMember]
            KUBUN2_1,
            [EnumMember]
            KUBUN2_2,
            [EnumMember]
            KUBUN2_3,
            [EnumMember]
            KUBUN2_4,
        }

        /// <summary>
        /// Holds the computed amounts for two 所得 objects, their totals, the two categories, four
        /// flags and two decimal amounts.
        /// </summary>
        [DataContract]
        public class CalcData
        {
            [DataMember]
            public 所得 あなたの所得 { get; set; }

            [DataMember]
            public 所得 配偶者の所得 { get; set; }

            [DataMember]
            public decimal あなたの合計所得 { get; set; }

            [DataMember]
            public decimal 配偶者の合計所得 { get; set; }

            /// <summary>
            /// This is serialized directly and also through Str区分1, and both write to this same
            /// enum.
            /// </summary>
            [DataMember]
            public KUBUN1 区分1 { get; set; }

            /// <summary>
            /// This has no DataMember, so it is not serialized directly. Its value is carried by
            /// Str区分2, whose setter restores it on deserialization.
            /// </summary>
            public KUBUN2 区分2 { get; set; }

            /// <summary>
            /// Gives 区分1 as a string: A, B or C for the three set values, and a single space for
            /// NON. The setter accepts exactly "A", "B" and "C", case-sensitive. Anything else,
            /// including null, empty, "a" or the space the getter returns, gives KUBUN1_NON, so NON
            /// round-trips through " ".
            /// </summary>
            [DataMember]
            public string Str区分1
            {
                get
                {
                    switch( this.区分1 )
                    {
                        case KUBUN1.KUBUN1_A:
                            return "A";
                        case KUBUN1.KUBUN1_B:
                            return "B";
                        case KUBUN1.KUBUN1_C:
                            return "C";
                        default:
                            return " ";
                    }
                }
                set
                {
                    switch( value )
                    {
                        case "A":
                            this.区分1 = KUBUN1.KUBUN1_A;
                            break;
                        case "B":
                            this.区分1 = KUBUN1.KUBUN1_B;
                            break;
                        case "C":
                            this.区分1 = KUBUN1.KUBUN1_C;
                            break;
                        default:
                            this.区分1 = KUBUN1.KUBUN1_NON;
                            break;
                    }
                }
            }

            /// <summary>
            /// Uses the same scheme for 区分2 with the circled digits ① to ④. Setting "③" gives
            /// KUBUN2_3 and reads back as "③", while setting "3" gives KUBUN2_NON, which reads back
            /// as " ".
            /// </summary>
            [DataMember]
            public string Str区分2 
            {
                get
                {
                    switch( this.区分2 )
                    {
                    case KUBUN2.KUBUN2_1:
                        return "①";
                    case KUBUN2.KUBUN2_2:
                        return "②";
                    case KUBUN2.KUBUN2_3:
                        return "③";
                    case KUBUN2.KUBUN2_4:
                        return "④";                            
                    default:
                        return " ";
                    }
                }
                set
                {
                    switch( value )
                    {
                        case "①":
                            this.区分2 = KUBUN2.KUBUN2_1;
                            break;
                        case "②":
                            this.区分2 = KUBUN2.KUBUN2_2;
                            break;
                        case "③":
                            this.区分2 = KUBUN2.KUBUN2_3;
                            break;
                        case "④":
                            this.区分2 = KUBUN2.KUBUN2_4;
                            break;
                        default:
                            this.区分2 = KUBUN2.KUBUN2_NON;
                            break;
                    }
                }
            }

            /// <summary>
            /// Each Is区分 helper compares one enum with a single member. So at most one helper per
            /// enum returns true, and for NON all of them return false.
            /// </summary>
            public bool Is区分1_A()
            {
                return ( this.区分1 == KUBUN1.KUBUN1_A );
            }

            public bool Is区分1_B()
            {
                return ( this.区分1 == KUBUN1.KUBUN1_B );
            }

            public bool Is区分1_C()
            {
                return ( this.区分1 == KUBUN1.KUBUN1_C );
            }

            public bool Is区分2_1()
            {
                return ( this.区分2 == KUBUN2.KUBUN2_1 );
            }

            public bool Is区分2_2()
            {
                return ( this.区分2 == KUBUN2.KUBUN2_2 );
            }

            public bool Is区分2_3()
            {
                return ( this.区分2 == KUBUN2.KUBUN2_3 );
            }

            public bool Is区分2_4()
            {
                return ( this.区分2 == KUBUN2.KUBUN2_4 );
            }

            [DataMember]
            public bool Is同一生計配偶者 { get; set; }

            [DataMember]
            public bool Is配偶者控除 { get; set; }

            [DataMember]
            public bool Is配偶者特別控除 { get; set; }

            [DataMember]
            public bool Is源泉控除対象配偶者 { get; set; }

            [DataMember]
            public decimal 配偶者控除額 { get; set; }
            [DataMember]
            public decimal 配偶者特別控除額 { get; set; }

            /// <summary>
            /// Both categories start at NON, so both string views read as a single space until they
            /// are set.
            /// </summary>
            public CalcData()
            {
                this.あなたの所得 = new 所得();
                this.配偶者の所得 = new 所得();

                this.あなたの合計所得 = 0;
                this.配偶者の合計所得 = 0;

                this.区分1 = KUBUN1.KUBUN1_NON;
                this.区分2 = KUBUN2.KUBUN2_NON;

                this.Is同一生計配偶者 = false;
                this.Is配偶者控除 = false;
                this.Is配偶者特別控除 = false;
                this.Is源泉控除対象配偶者 = false;

                this.配偶者控除額 = 0;
                this.配偶者特別控除額 = 0;
            }

            /// <summary>
            /// Follows the same copy pattern as InputData.LoadData. data must not be null. The
            /// nested 所得 objects are filled in place and left unchanged when the source side is
            /// null. The remaining decimals, enums and flags are assigned directly.
            /// </summary>
            public void LoadData( CalcData data )
            {
                if( this.あなたの所得 == null )
                    this.あなたの所得 = new 所得();

                if( data.あなたの所得 != null )
                    this.あなたの所得.LoadData( data.あなたの所得 );

                if ( this.配偶者の所得 == null )
                    this.配偶者の所得 = new 所得();

                if( data.配偶者の所得 != null )
                    this.配偶者の所得.LoadData( data.配偶者の所得 );

                // The totals are copied as they are stored and are not recomputed from the 所得
                // members above, so they keep whatever value the source held.
                this.あなたの合計所得 = data.あなたの合計所得;
                this.配偶者の合計所得 = data.配偶者の合計所得;

                this.区分1 = data.区分1;
                this.区分2 = data.区分2;
        
                this.Is同一生計配偶者 = data.Is同一生計配偶者;
                this.Is配偶者控除 = data.Is配偶者控除;
                this.Is配偶者特別控除 = data.Is配偶者特別控除;
                this.Is源泉控除対象配偶者 = data.Is源泉控除対象配偶者;

                this.配偶者控除額 = data.配偶者控除額;
                this.配偶者特別控除額 = data.配偶者特別控除額;
            }

            /// <summary>
            /// Holds seven decimal amounts, one per category, without the _収入/_経費 split that 所得入力
            /// uses.
            /// </summary>
            [DataContract]
            public class 所得
            {
                [DataMember]
                public decimal 給与所得 { get; set; }
                [DataMember]
                public decimal 事業所得 { get; set; }
                [DataMember]
                public decimal 雑所得 { get; set; }
                [DataMember]
                public decimal 配当所得 { get; set; }
                [DataMember]
                public decimal 不動産所得 { get; set; }
                [DataMember]
                public decimal 退職所得 { get; set; }
                [DataMember]
                public decimal その他所得 { get; set; }

                public 所得()
                {
                    this.給与所得 = 0;
                    this.事業所得 = 0;
                    this.雑所得 = 0;
                    this.配当所得 = 0;
                    this.不動産所得 = 0;
                    this.退職所得 = 0;
                    this.その他所得 = 0;
                }

                /// <summary>
                /// Assigns all seven amounts from data, which must not be null.
                /// </summary>
                public void LoadData( 所得 data )
                {
                    this.給与所得 = data.給与所得;
                    this.事業所得 = data.事業所得;
                    this.雑所得 = data.雑所得;
                    this.配当所得 = data.配当所得;
                    this.不動産所得 = data.不動産所得;
                    this.退職所得 = data.退職所得;
                    this.その他所得 = data.その他所得;
                }
            }
        }
    }
}
