/*
 * Three severity levels; by declaration order Error is 0, Warning 1 and Information 2.
 */
namespace Obtato.Kaikei.eTax
{
	public enum Severities
	{
		Error,
		Warning,
		Information
	}
}
