// Stand-in for the licensing library's key decoder UnlockKeyInfo, which can't be had. It accepts no
// key: every key decodes to an unknown type that unlocks no assemblies, so what a key would unlock
// (the dashboard's source download) stays locked.
namespace Syncfusion.Core.Licensing
{
    using System.Collections.Generic;

    public class UnlockKeyInfo
    {
        public UnlockKeyInfo(string key)
        {
            this.kc = new KeyCode();
            this.assemblies = new string[0];
        }

        public KeyCode kc { get; private set; }

        public IEnumerable<string> assemblies { get; private set; }
    }

    public class KeyCode
    {
        public ulong Type
        {
            get { return ulong.MaxValue; }
        }
    }
}
