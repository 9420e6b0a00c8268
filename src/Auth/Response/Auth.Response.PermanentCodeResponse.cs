using System.Text.Json.Serialization;
using VelraTro.Wechat.Response;
using VelraTro.Wechat.Work.Auth.Model;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Response;

/// <summary>
/// 获取企业永久授权码（服务商模式）
/// </summary>
public class PermanentCodeResponse : BaseResponse
{
    /// <summary>
    /// 授权方的企业access_token，最长为512字节
    /// </summary>
    [JsonPropertyName("access_token")]
    [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [JsonProperty("access_token", NullValueHandling = NullValueHandling.Ignore)]
    public virtual string AccessToken { get; set; }

    /// <summary>
    /// access_token的过期时间
    /// </summary>
    [JsonPropertyName("expires_in")]
    [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    [JsonProperty("expires_in", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
    public virtual int ExpiresIn { get; set; }

    /// <summary>
    /// 企业微信永久授权码，最长为512字节
    /// </summary>
    [JsonPropertyName("permanent_code")]
    [JsonProperty("permanent_code")]
    public virtual string PermanentCode { get; set; }

    /// <summary>
    /// 授权方企业信息
    /// </summary>
    [JsonPropertyName("auth_corp_info")]
    [JsonProperty("auth_corp_info")]
    public virtual SimpleCorpInfo AuthCorpInfo { get; set; }

    /// <summary>
    /// 仅当auth_info中type为2，即通讯录应用时有效，授权管理员的信息
    /// </summary>
    [JsonPropertyName("auth_user_info")]
    [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [JsonProperty("auth_user_info", NullValueHandling = NullValueHandling.Ignore)]
    public virtual UserInfo AuthUserInfo { get; set; }

    /// <summary>
    /// 使用该应用对企业签名的结果
    /// </summary>
    [JsonPropertyName("register_code_info")]
    [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [JsonProperty("register_code_info", NullValueHandling = NullValueHandling.Ignore)]
    public virtual RegisterCodeInfo RegisterCodeInfo { get; set; }

    /// <summary>
    /// 安装应用时自定义的state参数
    /// </summary>
    [JsonPropertyName("state")]
    [JsonProperty("state")]
    public virtual string State { get; set; }
}
