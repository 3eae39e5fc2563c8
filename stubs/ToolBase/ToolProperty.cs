// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
namespace BelnoTor.ToolBase
{
    /// <summary>
    /// Kinds of tool the host tells apart; tools look for one another by kind.
    /// </summary>
    public enum ToolType
    {
        /// <summary>Any tool no other tool looks for by kind.</summary>
        Other,
        /// <summary>Evaluation tools (dvEvaluate).</summary>
        EvaluateRect,
        /// <summary>Push-stack tools (dvStack), which pop tools (dvOutStack) read from.</summary>
        PutStack,
        /// <summary>The same kind as PutStack, by the name dvOutStack compares with.</summary>
        入栈 = PutStack
    }

    /// <summary>
    /// What the host knows of a tool: its name and kind, the task (工序) it belongs to, the name
    /// a user gave it, and its pass flag after a run.
    /// </summary>
    public class ToolProperty
    {
        public string ToolName = "";
        public ToolType Type;
        public int TskNo;
        public string UsName = "";
        public bool ToolState;

        /// <summary>Kinds by the names some tools compare Type with.</summary>
        public static class TypeName
        {
            /// <summary>Evaluation tools, the same kind as ToolType.EvaluateRect.</summary>
            public const ToolType 计算评价 = ToolType.EvaluateRect;
        }
    }
}
