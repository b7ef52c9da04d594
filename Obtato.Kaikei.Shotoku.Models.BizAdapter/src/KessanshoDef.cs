namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    /// <summary>
    /// Statement definitions; KessanshoType is numbered as the native PsKessanShoType.
    /// </summary>
    public class KessanshoDef
    {
        public enum KessanshoType
        {
            None,
            Ippan,
            Fudosan,
            Nogyo
        }

        /// <summary>
        /// Kind of a key money row (地代家賃の権利金または更新料), the KBN value of its output id.
        /// </summary>
        public enum YachinKBN
        {
            nashi,
            kenrikin,
            reikin,
            koshinryo
        }
    }
}
