namespace VelraTro.Wechat.Work.Auth.Model;

/// <summary>
/// 应用管理员权限类型
/// </summary>
public enum AdminAuthType
{
    /// <summary>
    /// 无任何权限
    /// </summary>
    None = 0,

    /// <summary>
    /// 有查看权限
    /// </summary>
    View = 1,

    /// <summary>
    /// 既有查看和发消息权限
    /// </summary>
    ViewAndSendMessage = 2
}

/// <summary>
/// 授权模式
/// </summary>
public enum AuthMode
{
    /// <summary>
    /// 管理员授权
    /// </summary>
    Admin = 0,

    /// <summary>
    /// 成员授权
    /// </summary>
    Member = 1
}

/// <summary>
/// 权限等级
/// </summary>
public enum PrivilegeLevel
{
    /// <summary>
    /// 通讯录基本信息只读
    /// </summary>
    BasicReadOnly = 1,

    /// <summary>
    /// 通讯录全部信息只读
    /// </summary>
    AllReadOnly = 2,

    /// <summary>
    /// 通讯录全部信息读写
    /// </summary>
    AllReadWrite = 3
}

/// <summary>
/// 授权类型
/// </summary>
public enum SessionAuthType
{
    /// <summary>
    /// 内部系统
    /// </summary>
    Internal = 0,

    /// <summary>
    /// 测试
    /// </summary>
    Test = 1,

    /// <summary>
    /// 体验
    /// </summary>
    Trial = 2,

    /// <summary>
    /// 演示
    /// </summary>
    Demo = 3
}

/// <summary>
/// 认证主体类型
/// </summary>
public enum SubjectType
{
    /// <summary>
    /// 企业
    /// </summary>
    Enterprise = 1,

    /// <summary>
    /// 政府以及事业单位的事业法人
    /// </summary>
    Gov = 2,

    /// <summary>
    /// 其他组织
    /// </summary>
    Other = 3
}

/// <summary>
/// 共享方企业的应用共享方式
/// </summary>
public enum ShareType
{
    /// <summary>
    /// 暂不支持使用企业微信固定域名，可共享应用
    /// </summary>
    WxworkCommon = 0,

    /// <summary>
    /// 支持使用企业微信固定域名，可共享应用
    /// </summary>
    WxopenCommon = 1
}

/// <summary>
/// 二维码样式
/// </summary>
public enum QRCodeStyle
{
    /// <summary>
    /// 不带说明外框（小尺寸）
    /// </summary>
    WithoutFrameSmall = 3
}

/// <summary>
/// 二维码结果返回方式
/// </summary>
public enum QRCodeReturnType
{
    /// <summary>
    /// 二维码图片buffer
    /// </summary>
    ImageBuffer = 1
}
