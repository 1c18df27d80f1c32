namespace GarriRel.bll
{
    /// <summary>
    /// 对齐方式
    /// </summary>
    public enum mcItemAlign
    {
        Center
    }

    /// <summary>
    /// 页脚属性
    /// </summary>
    public enum mcFooterProperty
    {
        Align
    }
}
