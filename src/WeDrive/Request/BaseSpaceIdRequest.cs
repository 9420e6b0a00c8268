/*
 * Root of the space-scoped requests, supplying the spaceid key every subclass serializes.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public abstract class BaseSpaceIdRequest
    {
        [JsonPropertyName("spaceid")]
        [JsonProperty("spaceid")]
        public virtual string SpaceId { get; set; }
    }
}
