/*
 * Carries one mcWeekdayProperty value to event handlers; it cannot change after construction.
 */
using System;

namespace GarriRel.tool
{
    public class WeekdayPropertyEventArgs : EventArgs
    {
        private mcWeekdayProperty m_property;

        /// <summary>
        /// Without an argument the property is BorderColor.
        /// </summary>
        public WeekdayPropertyEventArgs()
        {
            this.m_property = mcWeekdayProperty.BorderColor;
        }

        public WeekdayPropertyEventArgs(mcWeekdayProperty property)
        {
            this.m_property = property;
        }

        public mcWeekdayProperty Property
        {
            get { return m_property; }
        }
    }
}
