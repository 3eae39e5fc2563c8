// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
namespace BelnoTor.ToolBase
{
    /// <summary>
    /// A reference to a whole tool (a device or communication tool) by the text a tool list
    /// shows for it: the tool's name, or "[未选择]" for none.
    /// </summary>
    public class PropertyQuote
    {
        public const string NotSelected = "[未选择]";

        public PropertyQuote()
        {
            Context = "";
            ToolName = "";
        }

        public PropertyQuote(string context)
        {
            Context = context ?? "";
            ToolName = Context == NotSelected ? "" : Context;
        }

        public string ToolName { get; set; }

        /// <summary>The text shown for the tool.</summary>
        public string Context { get; set; }

        public PropertyQuote Clone()
        {
            return (PropertyQuote)MemberwiseClone();
        }

        public void Initialize()
        {
            Context = "";
            ToolName = "";
        }
    }
}
