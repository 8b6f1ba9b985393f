/*
 * Seven internal relation kinds, with None first as the zero default.
 */
namespace SolmeBex.CoolStorage
{
    internal enum CSSchemaRelationType
    {
        None, OneToMany, ManyToOne, OneToOne, ManyToMany, OneToOneOrZero, ManyToOneOrZero
    }
}
