/*
 * Holds the API base address and the token cache key format.
 */
namespace VelraTro.Wechat.Work;
internal class ThisAssembly
{
    internal const string BASE_ADDRESS = "https://qyapi.weixin.qq.com";
    internal const string ACCESS_TOKEN_CACHE_KEY_FORMAT = "WechatWorkAccessToken:{0}";
}
