/*
 * Two named integer values: 0 for a DSGuid error and 1 for a DSGuid change.
 */
namespace Obtato.Kaikei.SmartRelation
{
	public enum UpdateJigyoshoTokenTrigger
	{
		DSGuidError = 0,
		ChangeDSGuid = 1,
	}
}
