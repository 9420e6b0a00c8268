/*
 * Adds a fatherid to the inherited spaceid for the create, list and upload requests that derive
 * from it.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public abstract class BaseFileRequest : BaseSpaceIdRequest
    {
        [JsonPropertyName("fatherid")]
        [JsonProperty("fatherid")]
        public virtual string FatherId { get; set; }
    }
}
