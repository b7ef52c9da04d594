namespace Obtato.Kaikei.SmartRelation.UI.Utility
{
	/// <summary>
	/// Identifiers get implicit values 0 to 12 in declaration order, so inserting a member
	/// renumbers all that follow.
	/// </summary>
	public enum ErrMsgID
	{
		MSG008, 
		MSG011, 
		MSG012, 
		MSG013, 
		MSG014, 
		MSG015, 
		MSG017, 
		MSG018, 
		MSG022,
		MSG023,
		MSG024,
		MSG999,
		DISABLE
	}
}
