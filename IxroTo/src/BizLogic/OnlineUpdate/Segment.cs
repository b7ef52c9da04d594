using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Obtato.IxroTo.BizLogic.OnlineUpdate
{
    /// <summary>
    /// オンラインアップデートのユーザーセグメント (モジュールの公開区分) です。値で比較します。
    /// A (有償サポート)、B (無償)、C (登録ユーザー) が一般、E がパートナー会員の区分で、
    /// 同じ区分の中では A &gt; B &gt; C の順に上位です。K は全ユーザー向け、M はバージョンアップ、Y は体験版です。
    /// </summary>
    [DataContract]
    public sealed class Segment : IEquatable<Segment>
    {
        public static readonly Segment A = new Segment("A");
        public static readonly Segment B = new Segment("B");
        public static readonly Segment C = new Segment("C");
        public static readonly Segment E = new Segment("E");
        public static readonly Segment K = new Segment("K");
        public static readonly Segment M = new Segment("M");
        public static readonly Segment Y = new Segment("Y");

        /// <summary>一般区分の上位から下位への並び</summary>
        private static readonly string[] IppanOrder = { "A", "B", "C" };

        [DataMember]
        private string code;

        private Segment(string code)
        {
            this.code = code;
        }

        /// <summary>
        /// サーバーの区分文字列 ("A" など) から作ります。前後の空白と大文字小文字は無視します。未知の値は例外です。
        /// </summary>
        public static Segment Parse(string text)
        {
            var code = (text ?? string.Empty).Trim().ToUpperInvariant();
            var found = new[] { A, B, C, E, K, M, Y }.FirstOrDefault(s => s.code == code);
            if (found == null)
            {
                throw new FormatException(string.Format("不明なセグメントです。({0})", text));
            }
            return found;
        }

        /// <summary>
        /// 同じ区分 (一般の A/B/C、パートナーの E、それ以外はそれぞれ単独) に属するかどうかを返します。
        /// </summary>
        public bool IsSameGroup(Segment other)
        {
            return other != null && GroupOf(this.code) == GroupOf(other.code);
        }

        /// <summary>
        /// 指定したセグメントがこのセグメントと同じか、同じ区分の下位かどうかを返します。
        /// </summary>
        public bool IsUpperSegment(Segment other)
        {
            if (other == null || !IsSameGroup(other))
            {
                return false;
            }
            int mine = Array.IndexOf(IppanOrder, this.code);
            int theirs = Array.IndexOf(IppanOrder, other.code);
            return mine <= theirs;
        }

        /// <summary>
        /// このセグメントが導入できる区分 (自分と同じ区分の下位) をカンマ区切りで返します。"B" なら "B,C" です。
        /// </summary>
        public string ToUpperSegmentString()
        {
            int mine = Array.IndexOf(IppanOrder, this.code);
            return mine < 0 ? this.code : string.Join(",", IppanOrder.Skip(mine));
        }

        /// <summary>区分 (一般の A/B/C、パートナーの E、それ以外)</summary>
        public Def.UserSegmentGroup Group
        {
            get { return GroupOf(this.code) == "Ippan" ? Def.UserSegmentGroup.Ippan : this.code == "E" ? Def.UserSegmentGroup.Pap : Def.UserSegmentGroup.Other; }
        }

        public override string ToString()
        {
            return this.code;
        }

        public bool Equals(Segment other)
        {
            return !ReferenceEquals(other, null) && this.code == other.code;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Segment);
        }

        public override int GetHashCode()
        {
            return this.code.GetHashCode();
        }

        public static bool operator ==(Segment left, Segment right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(Segment left, Segment right)
        {
            return !(left == right);
        }

        private static string GroupOf(string code)
        {
            return Array.IndexOf(IppanOrder, code) >= 0 ? "Ippan" : code;
        }
    }
}
