// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
using System;

namespace BelnoTor.ToolBase
{
    /// <summary>Raised to ask the host to load the named configuration.</summary>
    public class ReloadCfgArgs : EventArgs
    {
        public ReloadCfgArgs(string cfgName)
        {
            CfgName = cfgName;
        }

        public string CfgName { get; private set; }
    }
}
