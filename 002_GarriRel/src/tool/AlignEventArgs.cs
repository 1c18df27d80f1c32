/*
 * Event data holding one mcItemAlign value. It is fixed when the object is constructed and is
 * Center when no value is given.
 */
using System;
using GarriRel.bll;

namespace GarriRel.tool
{
    public class AlignEventArgs : EventArgs
    {
        private mcItemAlign m_align;

        public AlignEventArgs()
		{
            this.m_align = mcItemAlign.Center;
        }

        public AlignEventArgs(mcItemAlign align)
		{
            this.m_align = align;
        }

        public mcItemAlign Align
		{
            get { return this.m_align; }
        }
    }
}
