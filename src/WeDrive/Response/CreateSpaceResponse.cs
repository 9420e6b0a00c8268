using System.Text.Json.Serialization;
using VelraTro.Wechat.Response;
using Newtonsoft.Json;

namespace VelraTro.Wechat.Work.WeDrive.Response
{
    /// <summary>
    /// 创建微盘空间返回值
    /// </summary>
    public class CreateSpaceResponse : BaseResponse
    {
        /// <summary>
        /// spaceid
        /// </summary>
        [JsonProperty("spaceid")]
        [JsonPropertyName("spaceid")]
        public virtual string? SpaceId { get; set; }
    }
}
