/*
 * A bindable, serializable list of time options, where Populate appends a fixed set of default
 * presets. Because it is a BindingList, each Add raises a ListChanged ItemAdded notification while
 * RaiseListChangedEvents is true.
 */
using System;

using System.ComponentModel;
using System.Xml.Serialization;

namespace DalnoTec.DinnerTimerLite.Settings
{
    /// <summary>
    /// Represents a collection of <see cref="TimeOption"/> objects.
    /// </summary>
    [Serializable()]
    public class TimeOptionCollection : BindingList<TimeOption>
    {
        /// <summary>
        /// Populates this instance.
        /// </summary>
        public void Populate()
        {
            // Nineteen presets from 3 to 90 minutes are added; the TimeOption(int) constructor
            // names each one, so 3 becomes the caption "3 minutes." with a 3-minute span. Populate
            // does not clear the list first, so calling it twice repeats every duration, though
            // each copy gets its own Guid and is not Equal to the first.
            this.Add(new TimeOption(3));
            this.Add(new TimeOption(5));
            this.Add(new TimeOption(10));
            this.Add(new TimeOption(12));
            this.Add(new TimeOption(15));
            this.Add(new TimeOption(25));
            this.Add(new TimeOption(30));
            this.Add(new TimeOption(35));
            this.Add(new TimeOption(40));
            this.Add(new TimeOption(45));
            this.Add(new TimeOption(50));
            this.Add(new TimeOption(55));
            this.Add(new TimeOption(60));
            this.Add(new TimeOption(65));
            this.Add(new TimeOption(70));
            this.Add(new TimeOption(75));
            this.Add(new TimeOption(80));
            this.Add(new TimeOption(85));
            this.Add(new TimeOption(90));
        }
    }
}
