/*
 * Converts the summary-range setting to a short: 十二月から十一月 gives -1, 二月から一月 gives 1, and anything
 * else gives 0.
 */
using Obtato.Kyuyo.DataContract;

public static class CommonMasterUtil
{
	public static short CnvToShort(CommonMasterContainerData.SalaryPaymentRule.集計範囲区分 range)
	{
		if (range == CommonMasterContainerData.SalaryPaymentRule.集計範囲区分.十二月から十一月)
		{
			return (short)-1;
		}
		if (range == CommonMasterContainerData.SalaryPaymentRule.集計範囲区分.二月から一月)
		{
			return (short)1;
		}

		return 0;
	}

}
