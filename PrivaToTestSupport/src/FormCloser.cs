using System;
using System.Windows.Forms;
using System.Threading;

namespace PrivaTo.TestSupport
{
	public class FormCloser
	{
		private Form _form;
		private int _delayInMs;
		private bool _closePending;

		public FormCloser(Form form, int delayInMs)
		{
			_form = form;
			_delayInMs = delayInMs;

			_form.Activated += new EventHandler(_form_Activated);
		}

		private void _form_Activated(object sender, EventArgs e)
		{
			// One close at a time: activated again before it closes, the form queues no second close.
			if (_closePending)
			{
				return;
			}
			_closePending = true;
			ThreadPool.QueueUserWorkItem(new WaitCallback(closeFormAfterDelay));
		}

		private void closeFormAfterDelay(object state)
		{
			Thread.Sleep(_delayInMs);
			// Close must run on the form's UI thread, so it is marshalled there. The delay sleeps
			// a pool thread, not the UI. A form closed meanwhile has no window left to marshal to.
			if (_form.IsHandleCreated)
			{
				_form.BeginInvoke(new MethodInvoker(closeForm));
			}
			else
			{
				_closePending = false;
			}
		}

		private void closeForm()
		{
			_closePending = false;
			_form.Close();
		}
	}
}
