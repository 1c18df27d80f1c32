namespace GarriRel.message
{
    /// <summary>
    /// 消息类型，即消息标识"id|type|序号"的第二段
    /// </summary>
    public enum enHSMessageType
    {
        /// <summary>
        /// 无法识别的类型
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// 请求
        /// </summary>
        Request = 1,
        /// <summary>
        /// 成功应答
        /// </summary>
        Response = 2,
        /// <summary>
        /// 失败应答，内容为错误信息
        /// </summary>
        Error = 3,
        /// <summary>
        /// 推送
        /// </summary>
        Post = 7,
    }
}
