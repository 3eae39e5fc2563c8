/*
 * Declares two named modes: first-in-first-out stack, or lookup by stack name.
 */
namespace BelnoTor.DvOutStack
{
    public enum StackType
    {
        先入先出栈,
        依据栈名
    }
}
