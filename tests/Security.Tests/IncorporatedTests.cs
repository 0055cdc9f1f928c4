/*
 * Checks that both report templates report version 1.2. It also checks that the template checks of
 * the test base classes fail with NUnit's AssertionException, once when a sample lists a formula
 * as unused and once when a sample names a resource the assembly does not hold.
 */
using System;
using NUnit.Framework;
using PrivaTo.AOL.Incorporated;

namespace Security.Tests
{
	[TestFixture]
	public class IncorporatedTests
	{
		// Generic, so that NUnit does not run these samples as fixtures of their own.
		public class TemplateHolding<T> : TestLtdCompanyReport
		{
			/// <summary>
			/// Listing Spread2 here is what makes AreAnyWrongFormulasPresent throw in the test
			/// below.
			/// </summary>
			public override string[] getUnusedFormulas()
			{
				return new string[] { "Spread2" };
			}
		}

		public class MissingTemplate<T> : TestReportTemplate
		{
			public MissingTemplate() : base("Resources.NoSuchReport.aor") {}
		}

		[Test]
		public void BothTemplatesAreAtVersionOnePointTwo()
		{
			Assert.AreEqual(new Version(1, 2), IncorportatedReportResourcesAdditionalInfoProvider.Get_LtdCompanyReport_Version());
			Assert.AreEqual(new Version(1, 2), IncorportatedReportResourcesAdditionalInfoProvider.Get_AbbreviatedAccountsReport_Version());
		}

		[Test]
		public void TemplateChecksFailOnAListedFormulaOrAMissingResource()
		{
			Assert.Throws<AssertionException>(() => new TemplateHolding<object>().AreAnyWrongFormulasPresent());
			Assert.Throws<AssertionException>(() => new MissingTemplate<object>().IsReportTemplatePresentAsResource());
		}
	}
}
