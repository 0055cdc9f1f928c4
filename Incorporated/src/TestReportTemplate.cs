/*
 * NUnit tests check that an embedded report template loads from the test assembly, parses as XML,
 * holds no unsigned assembly reference and contains none of a list of unwanted formula strings.
 * The abstract base keeps the resource name passed by each fixture's constructor and runs every
 * test against it. Subclasses supply the unwanted strings by overriding getUnusedFormulas. Both
 * fixtures shown list the same four strings for different resources.
 */
using System;
using NUnit.Framework;
using System.IO;
using System.Xml;
using System.Reflection;

public abstract class TestReportTemplate
{
	
	#region members
	/// <summary>
	/// Only this unsigned reference text is searched for; a template passes the signing check when
	/// the text is absent, and SIGNED_REF is not read here.
	/// </summary>
	public const string UNSIGNED_REF = "PrivaTo.Spread2.Serialisable, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
	public const string SIGNED_REF = "PrivaTo.Spread2.Serialisable, Version=1.0.0.0, Culture=neutral, PublicKeyToken=bca48456bb23e14c";
	private Assembly _ass;
	private string _resourceName;

	#region constructor
	public TestReportTemplate(string resourceName)
	{
		// Resources are read from the assembly running the tests, so each template must be
		// embedded in the test assembly itself.
		this._ass = Assembly.GetExecutingAssembly();
		this._resourceName = resourceName;

	}
	#endregion constructor
	#endregion members
	#region test	
	[Test]
	public void IsReportTemplatePresentAsResource()
	{
		using (Stream stream = _ass.GetManifestResourceStream(this._resourceName))
		{
			Assert.IsNotNull(stream,"Could not find resource " + this._resourceName);
		}
	}
	[Test]
	public void CanReportTemplateXMLBeLoaded()
	{
		Stream stream = _ass.GetManifestResourceStream(this._resourceName);
		Assert.IsNotNull(stream,"Could not find resource " + this._resourceName);
		if (stream != null)
		{
			using (StreamReader reader = new StreamReader(stream))
			{
				string xmlstring = reader.ReadToEnd();
				XmlDocument doc = new XmlDocument();
				// With no resolver, external entities and DTDs are not fetched, so loading
				// succeeds or throws on the resource text alone.
				doc.XmlResolver = null;
				doc.LoadXml(xmlstring);
				Assert.IsTrue(true);	
			}
		}
	}
	[Test]
	public void AreBESRefsSignedInReport()
	{
		Stream stream = _ass.GetManifestResourceStream(this._resourceName);
		if (stream == null)
		{
			Assert.Fail("Could not find resource " + this._resourceName + " about to fail test AreBESRefsSignedInReport");
			return;
		}
		using (StreamReader reader = new StreamReader(stream))
		{
			string xmlstring = reader.ReadToEnd();
			int indexOfUnsignedRef = xmlstring.IndexOf(UNSIGNED_REF);
			Assert.IsTrue(indexOfUnsignedRef < 0,"UNSIGNED_REF found in resource " + this._resourceName);
		}
	}
	[Test]
	public void AreAnyWrongFormulasPresent()
	{
		bool isOK = true;
		string[] wrongFormulas = this.getUnusedFormulas();
		if (wrongFormulas == null)
		{
			return;
		}
		Stream stream = _ass.GetManifestResourceStream(this._resourceName);
		if (stream == null)
		{
			Assert.Fail("Could not find resource " + this._resourceName + " about to fail test AreBESRefsSignedInReport");
			return;
		}
		using (StreamReader reader = new StreamReader(stream))
		{
			// Both the template and each formula are upper-cased, so matching ignores case; as a
			// substring search, "Partnership" in the template would also match "Partner".
			string xml = reader.ReadToEnd().ToUpper();
			string wrongFormulaUpper;
			int indexOfWrongFormula;
			foreach (string wrongFormula in wrongFormulas)
			{
				wrongFormulaUpper = wrongFormula.ToUpper();
				indexOfWrongFormula = xml.IndexOf(wrongFormulaUpper);
				if (indexOfWrongFormula > -1)
				{
					isOK = false;
					// Each match is logged before the single assertion, so one run reports every
					// offending string.
					Console.WriteLine("Formula " + wrongFormula + " found in resource " + this._resourceName);
				}
			}
			Assert.IsTrue(isOK,"Some unwanted formula strings were found in " + this._resourceName);
		}
		
	}

	#endregion test
	/// <summary>
	/// A null result makes AreAnyWrongFormulasPresent return without asserting anything.
	/// </summary>
	public virtual string[] getUnusedFormulas()
	{
		return null;
	}
}

[TestFixture]
public class TestLtdCompanyReport : TestReportTemplate
{
	#region constructor
	public TestLtdCompanyReport():base("Resources.LimitedCompanyReport.aor")
	{
		
	}
	#endregion constructor
	public override string[] getUnusedFormulas()
	{
		string[] strs = new string[4];
		strs[0] = "Unicorp";
		strs[1] = "Unincorp";
		strs[2] = "Partner";
		strs[3] = "Proprietor";
		return strs;
	}

}

[TestFixture]
public class TestAbbreviatedReport : TestReportTemplate
{
	#region constructor
	public TestAbbreviatedReport():base("Resources.AbbreviatedAccountsReport.aor")
	{
	}
	#endregion constructor
	public override string[] getUnusedFormulas()
	{
		string[] strs = new string[4];
		strs[0] = "Unicorp";
		strs[1] = "Unincorp";
		strs[2] = "Partner";
		strs[3] = "Proprietor";
		return strs;
	}

}
