using System.Windows.Forms;
using NUnit.Framework;
using PrivaTo.TestSupport;

namespace Security.Tests
{
	[TestFixture]
	public class FormCloserTests
	{
		[Test, Timeout(20000)]
		public void ClosesTheFormItWasGivenAfterTheDelay()
		{
			Form form = new Form();
			new FormCloser(form, 200);

			// Nothing else closes the form: Application.Run returns only once FormCloser has.
			Application.Run(form);

			Assert.IsTrue(form.IsDisposed);
		}
	}
}
