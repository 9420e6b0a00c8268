/*
 * Adds space_share_url to BaseResponse as a plain string with no ignore rule, so it is written as
 * null when unset.
 */
using VelraTro.Wechat.Response;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Response
{
    public class ShareSpaceResponse : BaseResponse
    {
        [JsonPropertyName("space_share_url")]
        [JsonProperty("space_share_url")]
        public virtual string SpaceShareUrl { get; set; }
    }
}
