namespace VelraTro.Wechat.Response;

/// <summary>
/// 默认返回值，仅含错误码与错误信息
/// </summary>
public class DefaultResponse : BaseResponse
{
}
