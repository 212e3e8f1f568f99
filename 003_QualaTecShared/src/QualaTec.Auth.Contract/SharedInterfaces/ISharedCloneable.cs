/*
 * Declares one Clone method returning object, so callers must cast the result.
 */
namespace QualaTec.Auth.Contract.SharedInterfaces
{
    public interface ISharedCloneable
    {
        object Clone();
    }
}
