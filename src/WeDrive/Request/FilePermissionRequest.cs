/*
 * Sends only the fileid inherited from FileInfoRequest.
 */
namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class FilePermissionRequest : FileInfoRequest
    {
    }
}
