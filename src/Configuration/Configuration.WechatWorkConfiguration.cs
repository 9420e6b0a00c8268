/*
 * Configuration shape whose WechatWork section supplies the corporation ID and secret.
 */
namespace VelraTro.Wechat.Work.Configuration;

/// <summary>
/// Client配置
/// </summary>
public class WechatWorkConfiguration
{
    /// <summary>
    /// 企业微信配置
    /// </summary>
    public WechatWorkOptions WechatWork { get; set; }
}

public class WechatWorkOptions
{
    public string CorpId { get; set; }
    public string CorpSecret { get; set; }
}
