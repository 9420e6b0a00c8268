/*
 * Same fileid and auth_info shape as AddFileAclRequest, inherited with nothing added.
 */
namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class DeleteFileAclRequest : AddFileAclRequest
    {
    }
}
