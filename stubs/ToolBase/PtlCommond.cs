// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
namespace BelnoTor.ToolBase
{
    /// <summary>A command for a protocol device: its number, first and second values and trigger flag.</summary>
    public class PtlCommond
    {
        public int CmdID { get; set; }
        public int CmdV1 { get; set; }
        public int CmdV2 { get; set; }
        public int CmdTrigger { get; set; }
    }
}
