/*
 * Reads space_info into a SpaceInfo; SpaceFullInfoResponse maps that same key to a different type.
 */
using VelraTro.Wechat.Response;
using VelraTro.Wechat.Work.WeDrive.Model;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Response
{
    public class SpaceInfoResponse : BaseResponse
    {
        [JsonPropertyName("space_info")]
        [JsonProperty("space_info")]
        public virtual SpaceInfo SpaceInfo { get; set; }
    }
}
