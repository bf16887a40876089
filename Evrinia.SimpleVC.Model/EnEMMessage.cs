/*
 * A serializable message between two users, each side given by user id and customer id plus
 * display names, along with the text, the send time and the receipt state. The GridBindColumn
 * attributes from TorsaRen.Framework.GridBind give grid column titles to the display properties,
 * and Content gets a width of 250.
 */
using System;
using TorsaRen.Framework.GridBind;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 用户之间的消息（用户 Id 0 为管理员）
    /// </summary>
    [Serializable]
    public class EnEMMessage {
        public long AutoId { get; set; }
        /// <summary>
        /// The id properties carry no GridBindColumn attribute; only the names, content, times and
        /// receipt flag have titles.
        /// </summary>
        public long SenderUserId { get; set; }
        public long SenderCustomerId { get; set; }
        [GridBindColumn(Title = "发送单位")]
        public string SenderCustomerName { get; set; }
        [GridBindColumn(Title = "发送人")]
        public string SenderUserName { get; set; }
        public long ReceiverUserId { get; set; }
        public long ReceiverCustomerId { get; set; }
        [GridBindColumn(Title = "接收单位")]
        public string ReceiverCustomerName { get; set; }
        [GridBindColumn(Title = "接收人")]
        public string ReceiverUserName { get; set; }
        [GridBindColumn(Title = "内容", Width = 250)]
        public string Content { get; set; }
        [GridBindColumn(Title = "发送时间")]
        public DateTime TimeOfSend { get; set; }
        [GridBindColumn(Title = "已接收")]
        public bool IsReceived { get; set; }
        /// <summary>
        /// DateTime is not nullable, so a message that was never received still holds a value here,
        /// which is DateTime.MinValue if it was never set.
        /// </summary>
        [GridBindColumn(Title = "接收时间")]
        public DateTime TimeOfReceive { get; set; }
    }
}
