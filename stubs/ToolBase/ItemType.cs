// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
namespace BelnoTor.ToolBase
{
    /// <summary>Kinds of a block of a received text: text, whole number or number.</summary>
    public enum ItemType
    {
        String, Int, Float
    }
}
