/*
 * Checks a licence key against a product signature from the command line, then fills in each
 * remaining Name=Value argument as a field value. The key kind, the signature's field names,
 * whether the key is valid and two report template versions are collected into one text. That text
 * is written to standard output and shown in a window, which closes itself after 3000 ms. Too few
 * arguments, or a field the component rejects, gives exit code 2.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Pelnerix.Licensing.GBaseLic;
using PrivaTo.AOL.Incorporated;
using PrivaTo.TestSupport;

namespace Example
{
	/// <summary>
	/// Checks a licence key against a product signature, with the field values given, prints the
	/// result with the report template versions and shows it in a window for a few seconds.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: Example.exe SIGNATURE KEY [Name=Value ...]");
				return 2;
			}
			TGBaseLic lic = new TGBaseLic();
			lic.ProductSignature = args[0];
			lic.LicenseKey = args[1];
			try
			{
				// Fields are set only after the signature, because SetFieldValue accepts only the
				// names the signature lists and throws for any other name.
				for (int i = 2; i < args.Length; i++)
				{
					// A limit of 2 keeps any later '=' inside the value, so A=b=c sets A to b=c;
					// an argument with no '=' gives an empty value.
					string[] field = args[i].Split(new char[] { '=' }, 2);
					lic.SetFieldValue(field[0], field.Length > 1 ? field[1] : "");
				}
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.Message);
				return 2;
			}

			StringBuilder result = new StringBuilder();
			result.AppendLine("Key kind: " + lic.GetLicenseKeyKind());
			for (int i = 0; i < lic.GetLicenseFieldCount(); i++)
				result.AppendLine("Field: " + lic.GetLicenseFieldName(i));
			result.AppendLine("Key valid: " + lic.LicenseKeyIsValid());
			result.AppendLine("Limited company report: " + IncorportatedReportResourcesAdditionalInfoProvider.Get_LtdCompanyReport_Version());
			result.AppendLine("Abbreviated accounts report: " + IncorportatedReportResourcesAdditionalInfoProvider.Get_AbbreviatedAccountsReport_Version());
			Console.Write(result);

			Form form = new Form();
			form.Text = "Licence check";
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.Text = result.ToString();
			form.Controls.Add(label);
			// The closer is not kept in a variable; once the delay passes it closes the form,
			// which lets Application.Run return.
			new FormCloser(form, 3000);
			Application.Run(form);
			return 0;
		}
	}
}
