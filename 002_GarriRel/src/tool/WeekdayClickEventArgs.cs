/*
 * Carries the clicked day number and the mouse button used to handlers of a weekday click event.
 */
using System;
using System.Windows.Forms;

namespace GarriRel.tool
{
    public class WeekdayClickEventArgs : EventArgs
    {
        private int m_day;
        private MouseButtons m_button;

        /// <summary>
        /// With no arguments, Day is 0 and Button is Left.
        /// </summary>
        public WeekdayClickEventArgs()
        {
            //默认左键点击
            this.m_button = MouseButtons.Left;
        }

        public WeekdayClickEventArgs(int day, MouseButtons button)
        {
            this.m_day = day;
            this.m_button = button;
        }
        //属性
        public int Day
        {
            get { return m_day; }
        }
        public MouseButtons Button
        {
            get { return m_button; }
        }
    }
}
