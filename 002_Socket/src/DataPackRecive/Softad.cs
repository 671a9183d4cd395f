/*
 * Startup ad entry; the softad reply is a list of these.
 */
namespace Socket.DataPackRecive
{
    public class Softad
    {
        public string imgpath;
        public string img_wz;

    }
}
