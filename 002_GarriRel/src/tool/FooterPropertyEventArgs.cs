/*
 * Event data holding one mcFooterProperty value. It is set once through a constructor, can only be
 * read after that, and is Align when no value is given.
 */
using System;
using GarriRel.bll;

namespace GarriRel.tool
{
    public class FooterPropertyEventArgs : EventArgs
    {
        private mcFooterProperty m_property;

        public FooterPropertyEventArgs()
		{
            this.m_property = mcFooterProperty.Align;
        }

        public FooterPropertyEventArgs(mcFooterProperty property)
		{
            this.m_property = property;
        }

        public mcFooterProperty Property
		{
            get { return this.m_property; }
        }
    }
}
