using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Request;

/// <summary>
/// 获取企业永久授权码（服务商模式）
/// </summary>
public class PermanentCodeRequest
{
    /// <summary>
    /// 临时授权码，长度为64个字节，每次安装时会动态生成，临时授权码有效期减少为五分钟，需要在此期限内换取永久授权码，否则无效。
    /// </summary>
    [JsonPropertyName("auth_code")]
    [JsonProperty("auth_code")]
    public string AuthCode { get; set; }
}
