namespace GarriRel.library
{
    /// <summary>
    /// 日志类型
    /// </summary>
    public enum LogType
    {
        Other,
        Err,
        Log
    }
}
