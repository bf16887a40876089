/*
 * Abstracts where database connections come from, so callers depend only on IDbConnection.
 */
using System;
using System.Data;

namespace TorsaRen.Extend.DB {
    /// <summary>
    /// 提供(未打开的)数据库连接
    /// </summary>
    public interface IDbConnProvider {
        IDbConnection CreateConnection();
    }
}
