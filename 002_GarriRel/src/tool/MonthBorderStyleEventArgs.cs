using System;
namespace GarriRel.tool
{
	/// <summary>
	/// 指示年月日历控件边框显示方式类型
	/// </summary>
	public class MonthBorderStyleEventArgs : EventArgs
	{
		/// <summary>
		/// 指示边显示方式
		/// </summary>
		private mcMonthBorderStyle m_borderStyle;
		
		/// <summary>
		/// 实例化一个<see cref="MonthBorderStyleEventArgs"/>对象
		/// </summary>
		public MonthBorderStyleEventArgs()
		{
			// The parameterless form reports Normal, so handlers never see an unset style.
			m_borderStyle = mcMonthBorderStyle.Normal;
		}
		
		/// <summary>
		/// 实例化一个<see cref="MonthBorderStyleEventArgs"/>对象
		/// </summary>
		/// <param name="style">
		/// 指示的边框显示方式
		/// </param>
		public MonthBorderStyleEventArgs(mcMonthBorderStyle style)
		{
			// The style is fixed at construction because the BorderStyle property has no setter.
			m_borderStyle = style;
		}
		
		/// <summary>
		/// 指示边框显示方式
		/// </summary>
		public mcMonthBorderStyle BorderStyle
		{
			get
			{
				return m_borderStyle;
			}
		}
	}
}
