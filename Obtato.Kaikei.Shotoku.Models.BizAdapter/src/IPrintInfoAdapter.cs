/*
 * Reads and writes one print-option object for a given chohyo and rfdName pair; each call reports
 * success as a bool.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public interface IPrintInfoAdapter : IDisposable
    {
        bool GetKakuteiShinkokuBOption(String chohyo, String rfdName, PrintOption.KakuteiShinkokuB printOption);
        bool SetKakuteiShinkokuBOption(String chohyo, String rfdName, PrintOption.KakuteiShinkokuB printOption);
    }
}
