/*
 * Reads space_info as SpaceFullInfo, the same key SpaceInfoResponse reads as SpaceInfo; this
 * property is not virtual.
 */
using VelraTro.Wechat.Response;
using VelraTro.Wechat.Work.WeDrive.Model;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Response
{
    public class SpaceFullInfoResponse : BaseResponse
    {
        [JsonPropertyName("space_info")]
        [JsonProperty("space_info")]
        public SpaceFullInfo SpaceInfo { get; set; }
    }
}
