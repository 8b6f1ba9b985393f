/*
 * Object contract that links to an IObjektInfo through a settable property.
 */
namespace SolmeBex.CoolStorage.ObjektInfos
{
    public interface ICSObjektInfo : IObjektInfoBase
    {
        IObjektInfo ObjektInfo { get; set; }
    }
}
