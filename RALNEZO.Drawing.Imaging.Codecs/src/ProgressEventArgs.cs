using System;

namespace RALNEZO.Drawing.Imaging.Codecs
{
	/// <summary>
	/// Data of the ProgressStatus event. Setting Canceled aborts the load or save.
	/// </summary>
	public class ProgressEventArgs : EventArgs
	{
		private int m_percent;
		private bool m_canceled = false;

		/// <summary>
		/// Creates the event data for the given percentage.
		/// </summary>
		public ProgressEventArgs(int percent)
		{
			m_percent = percent;
		}

		/// <summary>
		/// How much of the page is done, from 0 to 100.
		/// </summary>
		public int Percent
		{
			get
			{
				return m_percent;
			}
		}

		/// <summary>
		/// Set to true to abort the load or save.
		/// </summary>
		public bool Canceled
		{
			get
			{
				return m_canceled;
			}
			set
			{
				m_canceled = value;
			}
		}
	}
}
