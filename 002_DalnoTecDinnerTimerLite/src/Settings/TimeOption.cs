using System;

using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace DalnoTec.DinnerTimerLite.Settings
{
    /// <summary>
    /// Represents a time option.
    /// </summary>
    [Serializable()]
    public class TimeOption
        : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Each instance gets a fresh Id. Equals compares only Id, so two options with the same
        /// name and duration are still different items.
        /// </summary>
        private Guid id = Guid.NewGuid();
        private string m_Name = string.Empty;
        private TimeSpan m_Duration = new TimeSpan();
        private bool restartOnComplete;
        private int restartDelay = 10;

        /// <summary>
        /// Initializes the <see cref="TimeOption"/> class.
        /// </summary>
        public TimeOption()
        {
        }


        /// <summary>
        /// Initializes the <see cref="TimeOption"/> class with a duration
        /// of minutes.
        /// </summary>
        /// <param name="minutes">The duration.</param>
        public TimeOption(int minutes)
            : this((minutes.ToString() + " minutes."),
                new TimeSpan(0, minutes, 0))
        {
        }


        /// <summary>
        /// Initializes the <see cref="TimeOption"/> class.
        /// </summary>
        /// <param name="duration">The duration.</param>
        public TimeOption(TimeSpan duration)
            : this((((int)duration.TotalMinutes).ToString() + " minutes."),
                duration)
        {
        }


        /// <summary>
        /// Initializes the <see cref="TimeOption"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="duration">The duration.</param>
        public TimeOption(string name, TimeSpan duration)
            : this()
        {
            // The name is taken as given here; the one-argument constructors build it from whole
            // minutes, so 90 seconds gives "1 minutes.".
            m_Name = name;
            m_Duration = duration;
        }


        /// <summary>
        /// Kept as a backing field so it can be marked NonSerialized, which keeps subscribers out
        /// of binary serialization of the option.
        /// </summary>
        [NonSerialized] private PropertyChangedEventHandler propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized accessors lock on this instance while handlers are added or removed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                propertyChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                propertyChanged -= value;
            }
        }


        protected void RaisePropertyChanged(string propertyName)
        {
            // Copied to a local so a handler removed on another thread between the check and the
            // call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = propertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public virtual Guid Id
        {
            get
            {
                return id;
            }
            set
            {
                if (id != value)
                {
                    id = value;
                    RaisePropertyChanged("Id");
                }
            }
        }


        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public virtual string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                if (m_Name != value)
                {
                    m_Name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }


        /// <summary>
        /// Gets or sets the minutes.
        /// </summary>
        /// <value>The minutes.</value>
        [XmlIgnore()]
        public virtual int Minutes
        {
            // Not serialized; the duration is written as Ticks. Truncates toward zero, so 1 min 50
            // s reads as 1.
            get
            {
                return (int)m_Duration.TotalMinutes;
            }
            set
            {
                // Replaces the whole duration with whole minutes and drops any seconds, so 10 min
                // 30 s set to 10 becomes 10 min and raises the change.
                if (m_Duration != new TimeSpan(0, value, 0))
                {
                    m_Duration = new TimeSpan(0, value, 0);
                    RaisePropertyChanged("Minutes");
                }
            }
        }


        /// <summary>
        /// Gets or sets the duration.
        /// </summary>
        /// <value>The duration.</value>
        public virtual long Ticks
        {
            // The XML form of the duration, since the serializer ignores Minutes.
            get
            {
                return m_Duration.Ticks;
            }
            set
            {
                m_Duration = new TimeSpan(value);
            }
        }


        public bool RestartOnComplete
        {
            get
            {
                return this.restartOnComplete;
            }
            set
            {
                if (this.restartOnComplete != value)
                {
                    this.restartOnComplete = value;
                    this.RaisePropertyChanged("RestartOnComplete");
                }
            }
        }


        public int RestartDelay
        {
            get
            {
                return this.restartDelay;
            }
            set
            {
                if (this.restartDelay != value)
                {
                    this.restartDelay = value;
                    this.RaisePropertyChanged("RestartDelay");
                }
            }
        }


        /// <summary>
        /// Gets the display value.
        /// </summary>
        /// <value>The display value.</value>
        public override string ToString()
        {
            return Name;
        }


        /// <summary>
        /// Identity is the Id alone; name, duration and restart settings are not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            TimeOption timeOption = (obj as TimeOption);
            if (timeOption == null)
            {
                return false;
            }
            else if (timeOption.Id.Equals(this.Id))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Hashes the Id alone, as Equals compares it alone.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }
    }
}
