/*
 * Names a new item by type and name under the spaceid and fatherid from BaseFileRequest; an unset
 * FileType is sent as 0.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class CreateFileRequest : BaseFileRequest
    {
        [JsonPropertyName("file_type")]
        [JsonProperty("file_type")]
        public virtual int FileType { get; set; }

        [JsonPropertyName("file_name")]
        [JsonProperty("file_name")]
        public virtual string FileName { get; set; }
    }
}
