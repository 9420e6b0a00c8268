using System.Text.Json.Serialization;
using VelraTro.Wechat.Response;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.WeDrive.Response
{
    /// <summary>
    /// 下载微盘文件返回值
    /// </summary>
    public class DownloadFileResponse : BaseResponse
    {
        /// <summary>
        /// 下载链接
        /// 有效期可能会更改，如果下载链接过期需要重新调用本接口获取
        /// 接口测试url域名：https://wwcdn.weixin.qq.com/node/wework/download/file
        /// 真实的url域名会有不同，但都能从该域名获取到cookie信息，所以域名必须的
        /// </summary>
        [JsonProperty("download_url")]
        [JsonPropertyName("download_url")]
        public virtual string? DownloadUrl { get; set; }

        /// <summary>
        /// cookie-name
        /// </summary>
        [JsonProperty("cookie_name")]
        [JsonPropertyName("cookie_name")]
        public virtual string? CookieName { get; set; }

        /// <summary>
        /// cookie-value
        /// </summary>
        [JsonProperty("cookie_value")]
        [JsonPropertyName("cookie_value")]
        public virtual string? CookieValue { get; set; }
    }
}
