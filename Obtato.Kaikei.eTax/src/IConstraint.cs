/*
 * Contract for one value check that rates a string as Valid, Failed or Unknown.
 */
namespace Obtato.Kaikei.eTax
{
	public interface IConstraint
	{
		ConstraintResult Validate( string value );
	}
}
