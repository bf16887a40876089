using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 方案的基础数据包（GZip 序列化传输）
    /// </summary>
    [Serializable]
    public class DataContainerBaseData {
    }
    /// <summary>
    /// 方案的课务数据包
    /// </summary>
    [Serializable]
    public class DataContainerLesson {
    }
    /// <summary>
    /// 方案的规则集数据包
    /// </summary>
    [Serializable]
    public class DataContainerRuleGroup {
    }
    /// <summary>
    /// 方案的规则值数据包
    /// </summary>
    [Serializable]
    public class DataContainerRuleValue {
    }
    /// <summary>
    /// 方案数据包
    /// </summary>
    [Serializable]
    public class DataContainerSln {
    }
    /// <summary>
    /// 网站发布的方案数据包
    /// </summary>
    [Serializable]
    public class DataContainerSln_Publish {
    }
}
