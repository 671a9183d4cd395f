/*
 * Login reply shape with times as text, a token, named integer powers, an optional power level and
 * a group flag.
 */
using System.Collections.Generic;

namespace Socket.DataPackRecive
{
    public class Login301
    {
        public string code;
        public string over_time;
        public string now_time;
        public string token;
        public List<Power> powerList;
        public int? power;
        public bool qun;
    }
    public class Power
    {
        public string name;
        public int val;
    }
}
