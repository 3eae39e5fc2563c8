// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
namespace BelnoTor.ToolBase
{
    /// <summary>
    /// A protocol tool: the host's link to a device (a PLC, a robot) that takes commands.
    /// </summary>
    public abstract class DvPtBase : DvTsBase
    {
        /// <summary>Hands a command to the device.</summary>
        public virtual void SendResult(PtlCommond cmd)
        {
        }
    }
}
