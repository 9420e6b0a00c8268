using System.Text.Json.Serialization;
using VelraTro.Wechat.Response;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Response;

/// <summary>
/// 获取预授权码
/// </summary>
public class PreAuthCodeResponse : BaseResponse
{
    /// <summary>
    /// 预授权码，最大长度为512字节。通过预授权码，第三方服务商在用户点击授权链接授权时，就可以将指令、通讯录或应用模板授权应用中，使用户自动安装应用
    /// </summary>
    [JsonPropertyName("pre_auth_code")]
    [JsonProperty("pre_auth_code")]
    public string PreAuthCode { get; set; }

    /// <summary>
    /// 有效期，单位为秒，预授权码有效期为30分钟
    /// </summary>
    [JsonPropertyName("expires_in")]
    [JsonProperty("expires_in")]
    public int ExpiresIn { get; set; }
}
