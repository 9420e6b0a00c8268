/*
 * Extends UploadFileResponse, so it also gets FileUrl, adding hit_exist and upload_key and
 * re-declaring fileid. The override keeps the fileid key but adds the same omit-when-null rules
 * UploadKey has, so a serialized instance drops whichever of the two is null.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Response
{
    public class UploadFileInitResponse : UploadFileResponse
    {
        [JsonPropertyName("hit_exist")]
        [JsonProperty("hit_exist")]
        public virtual bool HitExist { get; set; }

        [JsonPropertyName("upload_key")]
        [JsonProperty("upload_key", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public virtual string UploadKey { get; set; }

        [JsonPropertyName("fileid")]
        [JsonProperty("fileid", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public override string FileId { get; set; }
    }
}
