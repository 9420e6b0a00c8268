/*
 * Adds fileid to BaseResponse; it is virtual so UploadFileInitResponse can override it with extra
 * ignore rules.
 */
using VelraTro.Wechat.Response;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Response
{
    public class UploadFileResponse : BaseResponse
    {
        [JsonPropertyName("fileid")]
        [JsonProperty("fileid")]
        public virtual string FileId { get; set; }

        /// <summary>
        /// Written by neither serializer; appends FileId to a fixed web address prefix, and a null
        /// FileId concatenates as empty, giving the bare prefix.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public string FileUrl => "https://work.weixin.qq.com/wework_admin/wedrive/file?fileid=" + FileId;
    }
}
