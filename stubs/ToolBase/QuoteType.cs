// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
namespace BelnoTor.ToolBase
{
    /// <summary>
    /// Value kinds of a reference. Tools save a kind as its integer and the dialogs use a combo
    /// index as a kind, so the names run from 0 without gaps and new names go at the end.
    /// Each tool folder uses its own set of names; the groups below follow the folders.
    /// </summary>
    public enum QuoteType
    {
        // DvArray
        Bolean, Float, Integer, PointF3, PointF2, String,
        // pickers: a numeric result, any result, a numeric constant, any constant
        ResNum, ResType, ConstNum, Const,
        // DvPutStack, SystemTool, VarSet
        Bool, Int, Point, Point3, XYR, 数值, 数组_数值, 数组_XYR,
        // DvSaveTxt, DvReadTxtII, DvReadText
        Single, Point2, FloatArray, PointArray2, PointArray3, Double1,
        // DvStatistics
        VARIABLE, RESULT,
        // DspJoint, DvDataAnalysis, VarSet, DvTxtAnalysis
        布尔型, 浮点型, 整型, 字符串型, 双精度浮点数, 单精度浮点数, 字符串, 二维点, 三维点, 数字, 字符数字混合,
        StringText, StringOnly, FloatNo,
        // DvGenerateTxt
        SingleFloat, ValueFloat, LastProcessCount, SingleInt, ValueString, RdStdRBase, ValuesFloat,
        ValuesPointF2, ValuesPointF3, ValuesBool, VaArrInt, ValPass, ListRdRse, ValuesStr,
        boolean, int_int, double_double, float_float,
        // DvGenTextII
        类型, 单数值, 包装器数值, 角度, 二维点位, 三维点位, 一维数组, 二维数组, 三维数组, 类型组, 字符串数组,
        Cycle, Constant, Value, Index, Flag, X, Y, CycX, CycY, Angle, Result
    }
}
