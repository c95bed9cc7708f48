// Stand-in for the QQ / WeChat QR sign-in library: WeChat sign-in. The scanning account comes from LOGINPLAT_SCAN.
using System;

namespace LoginPlat
{
    public class WX_YSDK
    {
        public WX_YSDK(string appid, string ysdkAppid)
        {
        }

        public string login(qrcode show)
        {
            show();
            string scan = Environment.GetEnvironmentVariable("LOGINPLAT_SCAN");
            if (string.IsNullOrEmpty(scan))
            {
                return "";
            }
            return "{\"openid\":\"" + scan + "\",\"atk\":\"" + Guid.NewGuid() + "\"}";
        }
    }
}
