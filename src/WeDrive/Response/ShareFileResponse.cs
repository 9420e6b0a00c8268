/*
 * Adds a share_url string to BaseResponse; it stays null when the reply omits the key.
 */
using VelraTro.Wechat.Response;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Response
{
    public class ShareFileResponse : BaseResponse
    {
        [JsonPropertyName("share_url")]
        [JsonProperty("share_url")]
        public virtual string ShareUrl { get; set; }
    }
}
