/*
 * Three internal join kinds; Inner is the zero default value.
 */
namespace SolmeBex.CoolStorage
{
    internal enum CSJoinType
    {
        Inner, Left, Right
    }
}
