// Stand-in for the QQ / WeChat QR sign-in library: called when the QR code is ready to be shown.
namespace LoginPlat
{
    public delegate void qrcode();
}
