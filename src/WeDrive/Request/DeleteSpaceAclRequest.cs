/*
 * Sends the same spaceid and auth_info fields as AddSpaceAclRequest.
 */
namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class DeleteSpaceAclRequest : AddSpaceAclRequest
    {
    }
}
