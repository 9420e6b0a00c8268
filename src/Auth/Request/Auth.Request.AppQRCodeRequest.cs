using System.Text.Json.Serialization;
using VelraTro.Wechat.Work.Auth.Model;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.Auth.Request;

/// <summary>
/// 获取默认二维码（服务商模式）
/// </summary>
public class AppQRCodeRequest
{
    /// <summary>
    /// 第三方应用id（即suite_id）
    /// </summary>
    [JsonPropertyName("suite_id")]
    [JsonProperty("suite_id")]
    public string SuiteId { get; set; }

    /// <summary>
    /// state值，用于区分不同的安装渠道
    /// </summary>
    [JsonPropertyName("state")]
    [JsonProperty("state")]
    public string State { get; set; }

    /// <summary>
    /// 应用id
    /// </summary>
    [JsonPropertyName("appid")]
    [JsonProperty("appid")]
    public long AppId { get; set; } = 1;

    /// <summary>
    /// 二维码样式
    /// </summary>
    [JsonPropertyName("style")]
    [JsonProperty("style")]
    public QRCodeStyle Style { get; set; } = QRCodeStyle.WithoutFrameSmall;

    /// <summary>
    /// 结果返回方式
    /// </summary>
    [JsonPropertyName("result_type")]
    [JsonProperty("result_type")]
    public QRCodeReturnType ResultType { get; set; } = QRCodeReturnType.ImageBuffer;
}
