/*
 * Holds a read-only snapshot of business settings taken from a settings adapter at construction.
 * It covers the period start and end, the general, real-estate, farming and real-estate
 * side-business flags, whether the return kind is blue, and the electronic-books flag. No public
 * member changes these afterwards, so a new instance is needed to pick up later adapter changes.
 */
using Obtato.Kaikei.Shotoku.Data;
using System;
using Obtato.Kaikei.Shotoku.Library.Wrapper;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 決算情報
    {
        private DateTime _bop;
        private DateTime _eop;
        private bool _isIppan;
        private bool _isFudosan;
        private bool _isNogyo;
        private bool _isFudosanKengyo;
        private bool _isAoiro;

        public DateTime 期首日
        {
            get { return _bop; }
        }
        public DateTime 期末日
        {
            get { return _eop; }
        }
        public bool is一般
        {
            get { return _isIppan; }
        }
        public bool is不動産
        {
            get { return _isFudosan; }
        }
        public bool is農業
        {
            get { return _isNogyo; }
        }
        public bool is不動産兼業
        {
            get { return _isFudosanKengyo; }
        }
        public bool is青色
        {
            get { return _isAoiro; }
        }
        public string 屋号
        {
            get;
            private set;
        }

        public bool IsDenshiChoboOn
        {
            get;
            private set;
        }

        public 決算情報(IJigyoshoSetteiAdapterWrapper adp)
        {
            // A missing start or end date becomes DateTime.MinValue, so callers test for MinValue
            // rather than null to detect an unset period.
            this._bop = adp.BOP.HasValue ? adp.BOP.Value : DateTime.MinValue;
            this._eop = adp.EOP.HasValue ? adp.EOP.Value : DateTime.MinValue;
            this._isIppan = adp.IsIppan;
            this._isFudosan = adp.IsFudosan;
            this._isNogyo = adp.IsNogyo;
            this._isFudosanKengyo = adp.IsFudosanKengyo;
            // True only when the adapter's ShinkokuKind is Aoiro; every other kind reads as false.
            this._isAoiro = adp.ShinkokuKind == ShinkokuKind.Aoiro;
            // Copied straight from the adapter, like the business-type flags above.
            IsDenshiChoboOn = adp.IsDenshiChoboOn;
        }
    }
}
