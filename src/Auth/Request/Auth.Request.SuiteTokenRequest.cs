using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Request;

/// <summary>
/// 获取第三方应用凭证
/// </summary>
public class SuiteTokenRequest
{
    /// <summary>
    /// 以ww或wx开头应用唯一标识，在企业微信管理端应用的设置页面查看
    /// </summary>
    [JsonPropertyName("suite_id")]
    [JsonProperty("suite_id")]
    public string SuiteId { get; set; }

    /// <summary>
    /// 应用secret，在企业微信管理端应用的设置页面查看
    /// </summary>
    [JsonPropertyName("suite_secret")]
    [JsonProperty("suite_secret")]
    public string SuiteSecret { get; set; }

    /// <summary>
    /// 企业微信后台推送的ticket，ticket实效性为30分钟，每十分钟推送。此处需要 使用接收的消息解密原始值。
    /// </summary>
    [JsonPropertyName("suite_ticket")]
    [JsonProperty("suite_ticket")]
    public string SuiteTicket { get; set; }
}
