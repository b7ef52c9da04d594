internal static partial class BizAdapterUtil
{
	/// <summary>
	/// Returns the enum member's name for each of the seven listed codes, and an empty string for
	/// any other value.
	/// </summary>
	public static string GetErrCodeString(BizAdapterException.ErrorCode errCode)
	{
		string errString = "";
		switch (errCode)
		{
			case BizAdapterException.ErrorCode.CREATE_INSTANCE_EXCEPTION:
				errString = "CREATE_INSTANCE_EXCEPTION";
				break;
			case BizAdapterException.ErrorCode.INITIALIZE_EXCEPTION:
				errString = "INITIALIZE_EXCEPTION";
				break;
			case BizAdapterException.ErrorCode.DB_READ_EXCEPTION:
				errString = "DB_READ_EXCEPTION";
				break;
			case BizAdapterException.ErrorCode.DB_WRITE_EXCEPTION:
				errString = "DB_WRITE_EXCEPTION";
				break;
			case BizAdapterException.ErrorCode.MESSAGE_SENDER_EXCEPTION:
				errString = "MESSAGE_SENDER_EXCEPTION";
				break;
			case BizAdapterException.ErrorCode.TYPE_CONVERT_EXCEPTION:
				errString = "TYPE_CONVERT_EXCEPTION";
				break;
			case BizAdapterException.ErrorCode.NO_DATA_EXCEPTION:
				errString = "NO_DATA_EXCEPTION";
				break;
		}
		return errString;
	}

	/// <summary>
	/// Copies size bytes from the unmanaged pointer into a new managed array. The caller must make
	/// sure at least size bytes are readable there, and a size of 0 gives an empty array.
	/// </summary>
	unsafe public static byte[] UCharArrayToByteArray(byte* ucharArray, uint size)
	{
		byte[] byteArray = new byte[size];
		for (uint i = 0; i < size; ++i)
		{
			byteArray[i] = ucharArray[i];
		}
		return byteArray;
	}
}
