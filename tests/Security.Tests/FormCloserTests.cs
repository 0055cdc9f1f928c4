using System.Diagnostics;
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

		[Test, Timeout(20000)]
		public void ClosesEachShowingOnceWhenTheFormIsActivatedAgain()
		{
			Form form = new Form();
			new FormCloser(form, 500);
			int activations = 0;
			// In its first showing a second window takes the focus and gives it back as it closes.
			form.Activated += delegate
			{
				if (++activations == 1)
				{
					Form other = new Form();
					other.Activated += delegate { other.Close(); };
					other.Show();
				}
			};
			form.ShowDialog();
			int firstShowing = activations;

			// A close left over from the first showing would cut the second one short. The window
			// manager may not activate a dialog shown again: then the test closes it, well after the delay.
			Timer fallback = new Timer();
			fallback.Interval = 3000;
			fallback.Tick += delegate { fallback.Stop(); form.Close(); };
			form.Shown += delegate { fallback.Start(); };
			Stopwatch second = Stopwatch.StartNew();
			form.ShowDialog();
			fallback.Dispose();

			Assert.Greater(firstShowing, 1);
			Assert.GreaterOrEqual(second.ElapsedMilliseconds, 500);
			form.Dispose();
		}
	}
}
