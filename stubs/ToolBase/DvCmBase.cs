// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
namespace BelnoTor.ToolBase
{
    /// <summary>
    /// A communication tool (serial port, socket): it keeps the text it received until a tool
    /// that reads it clears it.
    /// </summary>
    public abstract class DvCmBase : DvTsBase
    {
        /// <summary>Text received and not cleared yet.</summary>
        protected string Received = "";

        /// <summary>The text received and not cleared yet; "" when there is none.</summary>
        public virtual string ReadData()
        {
            return Received;
        }

        /// <summary>Drops the text received so far.</summary>
        public virtual void ClearData()
        {
            Received = "";
        }
    }
}
