/*
 * Declares ten named comparison choices, from interval tests to equality.
 */
namespace BelnoTor.DvEvaluate
{
    public enum EvaOpt
    {
        属于含边界,
        属于除边界,
        区间外含边界,
        区间外除边界,
        大于,
        小于,
        等于,
        不等于,
        大于等于,
        小于等于
    }
}
