/*
 * Holds five display colors with defaults in a shape that XmlSerializer can round-trip. Each Color
 * property is marked XmlIgnore and paired with an int property that converts to and from a 32-bit
 * ARGB value. Reading settings back sets the int properties, which rebuild the colors through
 * their setters.
 */
using System;
using System.Xml.Serialization;

namespace DalnoTec.DinnerTimerLite.Settings
{

	/// <summary>
	/// Summary description for ColorSettings.
	/// </summary>
	[Serializable]
	public class ColorSettings
	{
		#region Private Class Fields
		/// <summary>
		/// These initial values remain whenever a deserialized document omits the matching Argb
		/// element.
		/// </summary>
		private			System.Drawing.Color	m_StoppedColor		= System.Drawing.Color.Black;
		private			System.Drawing.Color	m_PausedColor		= System.Drawing.Color.DeepSkyBlue;
		private			System.Drawing.Color	m_RunningColor		= System.Drawing.Color.Black;
		private			System.Drawing.Color	m_WarningColor		= System.Drawing.Color.Black;
		private			System.Drawing.Color	m_OverRunColor		= System.Drawing.Color.Red;
		#endregion

		#region Constructors & Distructors
		public ColorSettings()
		{
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Kept out of XML; RunningColorArgb carries the value instead.
		/// </summary>
		[XmlIgnore()]
		public System.Drawing.Color RunningColor
		{
        	get { return m_RunningColor; }
        	set { m_RunningColor = value; }
		}

		public int RunningColorArgb
		{
			get
			{
				// ToArgb keeps only the channel values and drops any name. A reloaded Red has the
				// same ARGB value, -65536, yet compares unequal to Color.Red with ==.
				return this.RunningColor.ToArgb();
			}
			set
			{
				// FromArgb takes alpha from the top byte, so a stored value with a zero top byte
				// gives a fully transparent color.
				this.RunningColor = System.Drawing.Color.FromArgb(value) ;
			}
		}

		[XmlIgnore()]
		public System.Drawing.Color WarningColor
		{
        	get { return m_WarningColor; }
        	set { m_WarningColor = value; }
		}

		public int WarningColorArgb
		{
			get
			{
				return this.WarningColor.ToArgb();
			}
			set
			{
				this.WarningColor = System.Drawing.Color.FromArgb(value) ;
			}
		}

		[XmlIgnore()]
		public System.Drawing.Color OverRunColor
		{
        	get { return m_OverRunColor; }
        	set { m_OverRunColor = value; }
		}

		public int OverRunColorArgb
		{
			get
			{
				return this.OverRunColor.ToArgb();
			}
			set
			{
				this.OverRunColor = System.Drawing.Color.FromArgb(value) ;
			}
		}

		[XmlIgnore()]
		public System.Drawing.Color PausedColor
		{
        	get { return m_PausedColor; }
        	set { m_PausedColor = value; }
		}

		public int PausedColorArgb
		{
			get
			{
				return this.PausedColor.ToArgb();
			}
			set
			{
				this.PausedColor = System.Drawing.Color.FromArgb(value) ;
			}
		}
  		
		[XmlIgnore()]
		public System.Drawing.Color StoppedColor
		{
        	get { return m_StoppedColor; }
        	set { m_StoppedColor = value; }
		}

		public int StoppedColorArgb
		{
			get
			{
				return this.StoppedColor.ToArgb();
			}
			set
			{
				// Same conversion as the other four Argb setters; the stored int is the only form
				// of the stopped color that is saved.
				this.StoppedColor = System.Drawing.Color.FromArgb(value) ;
			}
		}

		#endregion
	}
}
