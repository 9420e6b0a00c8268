using System.Text.Json.Serialization;
using VelraTro.Wechat.Response;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.WeDrive.Response
{
    /// <summary>
    /// 新建微盘文件返回值
    /// </summary>
    public class CreateFileResponse : BaseResponse
    {
        /// <summary>
        /// 文件fileid
        /// </summary>
        [JsonProperty("fileid")]
        [JsonPropertyName("fileid")]
        public virtual string? FileId { get; set; }

        /// <summary>
        /// 编辑url
        /// </summary>
        [JsonProperty("url")]
        [JsonPropertyName("url")]
        public virtual string? Url { get; set; }
    }
}
