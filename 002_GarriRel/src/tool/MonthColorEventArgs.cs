using System;
using System.Drawing;
namespace GarriRel.tool
{
	/// <summary>
	/// 指示年月日历控件的颜色改变的事件数据
	/// </summary>
	public class MonthColorEventArgs : EventArgs
	{
		/// <summary>
		/// 被显示其指示颜色
		/// </summary>
		private mcMonthColor m_color;
		
		/// <summary>
		/// 实例化一个<see cref="MonthColorEventArgs"/>对象
		/// </summary>
		public MonthColorEventArgs()
		{
			// The parameterless form reports SelectedBackColor, so the argument always names a
			// colour.
			m_color = mcMonthColor.SelectedBackColor;
		}
		
		/// <summary>
		/// 实例化一个<see cref="MonthColorEventArgs"/>对象
		/// </summary>
		/// <param name="color">
		/// 指示颜色
		/// </param>
		public MonthColorEventArgs(mcMonthColor color)
		{
			// The colour is fixed at construction because the Color property has no setter.
			m_color = color;
		}
		
		/// <summary>
		/// 指示颜色
		/// </summary>
		public mcMonthColor Color
		{
			get
			{
				return m_color;
			}
		}
	}
}
