/*
 * Extends the base contract with a single flag that reports whether past-year data exists.
 */
namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public interface IKsbShinkokushoAdapter_V2 : IKsbShinkokushoAdapter
    {
		bool IsExistPastYearData { get; }
    }
}
