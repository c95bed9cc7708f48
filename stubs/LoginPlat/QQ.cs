// Stand-in for the QQ / WeChat QR sign-in library: QQ sign-in. The scanning account comes from LOGINPLAT_SCAN.
using System;

namespace LoginPlat
{
    public class QQ
    {
        public string Login(string appid, string gameAppid, qrcode show)
        {
            show();
            string scan = Environment.GetEnvironmentVariable("LOGINPLAT_SCAN");
            if (string.IsNullOrEmpty(scan))
            {
                return "";
            }
            return "0,ok,qrlogin://qq/?openid=" + scan + "&pay_token=" + Guid.NewGuid() + "&key=" + Guid.NewGuid() + "&access_token=" + Guid.NewGuid();
        }
    }
}
