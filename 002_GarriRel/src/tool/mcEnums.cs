namespace GarriRel.tool
{
    /// <summary>
    /// 年月日历控件边框样式
    /// </summary>
    public enum mcMonthBorderStyle
    {
        Normal
    }

    /// <summary>
    /// 年月日历控件颜色
    /// </summary>
    public enum mcMonthColor
    {
        SelectedBackColor
    }

    /// <summary>
    /// 年月日历控件属性
    /// </summary>
    public enum mcMonthProperty
    {
        Transparency
    }

    /// <summary>
    /// 星期栏属性
    /// </summary>
    public enum mcWeekdayProperty
    {
        BorderColor
    }
}
