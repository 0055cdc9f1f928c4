/*
 * Supplies a fixed version of 1.2 for each of two report kinds through static getters.
 */
using System;

namespace PrivaTo.AOL.Incorporated
{
	public class IncorportatedReportResourcesAdditionalInfoProvider
	{
		public static Version Get_LtdCompanyReport_Version()
		{
			return new Version(1,2);
		}
		public static Version Get_AbbreviatedAccountsReport_Version()
		{
			return new Version(1,2);
		}
	}
}
