using System.Text.Json.Serialization;
using VelraTro.Wechat.Response;
using VelraTro.Wechat.Work.Auth.Model;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Response;

/// <summary>
/// 获取授权的应用信息
/// </summary>
public class AuthInfoResponse : BaseResponse
{
    /// <summary>
    /// 代理服务商公司信息，代理链上所有服务商的相关信息，从域名归属的服务商开始，依次到应用的服务商为止
    /// </summary>
    [JsonPropertyName("dealer_corp_info")]
    [JsonProperty("dealer_corp_info")]
    public virtual SimpleCorpInfo DealerCorpInfo { get; set; }

    /// <summary>
    /// 授权方企业信息
    /// </summary>
    [JsonPropertyName("auth_corp_info")]
    [JsonProperty("auth_corp_info")]
    public virtual CorpInfo AuthCorpInfo { get; set; }

    /// <summary>
    /// 授权信息，如果是通讯录应用，且没开启实体应用，是没有该项的。通讯录应用拥有企业通讯录的全部信息读写权限。 
    /// </summary>
    [JsonPropertyName("auth_info")]
    [JsonProperty("auth_info")]
    public virtual AuthInfo AuthInfo { get; set; }
}
