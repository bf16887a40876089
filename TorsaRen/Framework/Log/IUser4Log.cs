/*
 * Describes the person behind an audited action: the customer, the user and the login identity,
 * plus the client program and IP address when the action comes over the network.
 */
using System;

namespace TorsaRen.Framework.Log {
    /// <summary>
    /// 写审计日志时的操作人
    /// </summary>
    public interface IUser4Log {
        string CustomerId { get; }
        string CustomerKind { get; }
        string CustomerName { get; }
        string UserId { get; }
        string UserKind { get; }
        string UserName { get; }
        string UserLoginId { get; }
    }

    /// <summary>
    /// 经网络操作的操作人：另有客户端程序及 IP
    /// </summary>
    public interface IUser4LogByNet : IUser4Log {
        string ClientApp { get; }
        string ClientIP { get; }
    }
}
