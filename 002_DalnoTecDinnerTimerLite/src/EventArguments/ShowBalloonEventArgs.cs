/*
 * Carries the delay, title, message and icon for showing a balloon tip, as read-only values fixed
 * when the object is constructed.
 */
using System;

namespace DalnoTec.DinnerTimerLite.EventArguments
{
	public class ShowBalloonEventArgs : System.EventArgs
	{
		#region Private Class Fields
		private		int               m_MilliSecondDelay ;
		private		string            m_Title ;
		private		string            m_Message ;
		private		System.Windows.Forms.ToolTipIcon	m_ToolTipIcon ;
		#endregion
		
		#region Constructors and Distructors

		/// <summary>
		/// Values are stored exactly as given. The delay is not range-checked here, and null
		/// strings pass through unchanged.
		/// </summary>
		public ShowBalloonEventArgs(int milliSecondDelay, string title, string message, System.Windows.Forms.ToolTipIcon icon)
		{
			this.m_MilliSecondDelay    = milliSecondDelay ;
			this.m_Title               = title ;
			this.m_Message             = message ;
			this.m_ToolTipIcon         = icon ;
		}
		#endregion

		#region Public Properties

		public int MilliSecondDelay
		{
			get
			{
				return m_MilliSecondDelay ;
			}
		}

		public string Title
		{
			get
			{
				return m_Title ;
			}
		}

		public string Message
		{
			get
			{
				return m_Message ;
			}
		}

		public System.Windows.Forms.ToolTipIcon Icon
		{
			get
			{
				return m_ToolTipIcon ;
			}
		}
		#endregion
	}
}
