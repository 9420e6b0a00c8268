/*
 * Here fileid is a sequence, so it serializes as a JSON array rather than the single string other
 * requests send.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class DeleteFileRequest
    {
        [JsonPropertyName("fileid")]
        [JsonProperty("fileid")]
        public virtual IEnumerable<string> FileId { get; set; }
    }
}
