/*
 * Request body pairing one fileid with permission entries; DeleteFileAclRequest inherits it
 * unchanged, so adding and removing file access send the same JSON shape.
 */
using VelraTro.Wechat.Work.WeDrive.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class AddFileAclRequest
    {
        [JsonPropertyName("fileid")]
        [JsonProperty("fileid")]
        public virtual string FileId { get; set; }

        [JsonPropertyName("auth_info")]
        [JsonProperty("auth_info")]
        public virtual IEnumerable<AuthInfo> AuthInfo { get; set; }
    }
}
