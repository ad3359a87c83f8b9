// Stand-in for the main program's COM objects: the 32/64-bit object creator hands out the
// stand-ins by ProgID; the licence helper answers "not licensed" to every feature.
using System;

namespace Dorrinex.Connect.ATools
{
    public class AddLizenzHelper
    {
        /// <summary>
        /// 1 when the feature is licensed: never here.
        /// </summary>
        public int this[Enum feature]
        {
            get { return 0; }
        }

        /// <summary>
        /// 1 when the feature's licence has run out: none has, as none is given.
        /// </summary>
        public int get_LizIsInvalid(Enum feature)
        {
            return 0;
        }
    }
}

namespace Dorrinex.DorrinexCom32to64Server
{
    public class ObjectCreater
    {
        public object Create(string progId)
        {
            switch (progId)
            {
                case "atools.AddLizenzHelper":
                    return new Dorrinex.Connect.ATools.AddLizenzHelper();
                default:
                    throw new ArgumentException("Unbekannte ProgID: " + progId, "progId");
            }
        }
    }
}
