using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Response;

/// <summary>
/// 返回值基类
/// </summary>
public class BaseResponse
{
    /// <summary>
    /// 错误码，0表示成功
    /// </summary>
    [JsonPropertyName("errcode")]
    [JsonProperty("errcode")]
    public virtual int ErrCode { get; set; }

    /// <summary>
    /// 错误信息
    /// </summary>
    [JsonPropertyName("errmsg")]
    [JsonProperty("errmsg")]
    public virtual string ErrMsg { get; set; }
}
