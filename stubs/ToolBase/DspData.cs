// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
namespace BelnoTor.ToolBase
{
    /// <summary>One position of a joint status display.</summary>
    public class DspData
    {
        /// <summary>0 not yet seen, 1 pass, 2 fail.</summary>
        public int Joint;
        public bool State;
        public string Text = "";

        public override string ToString()
        {
            return Joint + "," + State + "," + Text;
        }
    }
}
