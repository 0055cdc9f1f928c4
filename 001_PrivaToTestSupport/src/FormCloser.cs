using System;
using System.Windows.Forms;
using System.Threading;

namespace PrivaTo.TestSupport
{
	public class FormCloser
	{
		private Form _form;
		private int _delayInMs;

		public FormCloser(Form form, int delayInMs)
		{
			_form = form;
			_delayInMs = delayInMs;

			_form.Activated += new EventHandler(_form_Activated);
		}

		private void _form_Activated(object sender, EventArgs e)
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(closeFormAfterDelay));
		}

		private void closeFormAfterDelay(object state)
		{
			Thread.Sleep(_delayInMs);
			// Close must run on the form's UI thread, so it is marshalled there. The delay sleeps
			// a pool thread, not the UI.
			_form.BeginInvoke(new MethodInvoker(_form.Close));
		}
	}
}
