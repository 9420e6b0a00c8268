using System.Text.Json.Serialization;
using VelraTro.Wechat.Response;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Response;

/// <summary>
/// 获取定制化授权URL
/// </summary>
public class CustomizedAuthUrlResponse : BaseResponse
{
    /// <summary>
    /// 授权链接地址
    /// </summary>
    [JsonPropertyName("qrcode_url")]
    [JsonProperty("qrcode_url")]
    public virtual string QRCodeUrl { get; set; }

    /// <summary>
    /// 授权链接24小时内有效
    /// </summary>
    [JsonPropertyName("expires_in")]
    [JsonProperty("expires_in")]
    public virtual int ExpiresIn { get; set; }
}
