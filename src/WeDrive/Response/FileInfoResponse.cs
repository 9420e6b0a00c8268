using System.Text.Json.Serialization;
using VelraTro.Wechat.Response;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.WeDrive.Response
{
    /// <summary>
    /// 获取文件详情返回值
    /// </summary>
    public class FileInfoResponse : BaseResponse
    {
        /// <summary>
        /// 文件详情
        /// </summary>
        [JsonProperty("file_info")]
        [JsonPropertyName("file_info")]
        public virtual Model.FileInfo? FileInfo { get; set; }
    }
}
