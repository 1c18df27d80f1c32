namespace GarriRel.tool
{
    /// <summary>
    /// tab状态
    /// </summary>
    public enum TabStatus
    {
        Common = 0,
        Selected,
        Checked
    }

    /// <summary>
    /// tab布局方式
    /// </summary>
    public enum TabAlignLayout
    {
        Horizonal = 0,
        Verticality
    }
}
