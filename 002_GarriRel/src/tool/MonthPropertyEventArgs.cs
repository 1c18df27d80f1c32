using System;
namespace GarriRel.tool
{
	/// <summary>
	/// 指示年月日历控件属性改变的事件数据
	/// </summary>
	public class MonthPropertyEventArgs : EventArgs
	{
		/// <summary>
		/// 显示其指示的属性
		/// </summary>
		private mcMonthProperty m_property;

		/// <summary>
		/// 实例化一个<see cref="MonthPropertyEventArgs"/>对象
		/// </summary>
		public MonthPropertyEventArgs()
		{
			// The parameterless form reports Transparency, so handlers always receive a defined
			// property.
			m_property = mcMonthProperty.Transparency;
		}

		/// <summary>
		/// 实例化一个<see cref="MonthPropertyEventArgs"/>对象
		/// </summary>
		public MonthPropertyEventArgs(mcMonthProperty property)
		{
			// The property is stored as given and is read-only afterwards, so every handler sees
			// the same value.
			m_property = property;
		}

		/// <summary>
		/// 指示其属性
		/// </summary>
		public mcMonthProperty Property
		{
			get
			{
				return m_property;
			}
		}
	}
}
