using GarriRel.message;

namespace ExchangeRiskClient
{
    /// <summary>
    /// 消息处理接口
    /// </summary>
    public interface IMessageDeal
    {
        /// <summary>
        /// 收到消息响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Message_MessageReceived(object sender, MessageEventArgs e);

        /// <summary>
        /// 收到消息响应
        /// </summary>
        /// <param name="msg"></param>
        void MsgResponse(GarriRel.library.HSMessageStruct msg);
    }
}
