/*
 * Nine aggregate choices, None at zero, with distinct variants of Count, Sum and Avg.
 */
namespace SolmeBex.CoolStorage
{
    public enum CSAggregate
    {
        None,
        Count,
        CountDistinct,
        Sum,
        SumDistinct,
        Avg,
        AvgDistinct,
        Max,
        Min
    }
}
