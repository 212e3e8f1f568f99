/*
 * Declares an empty pre-production header class with no properties or constructors.
 */
using QualaTec.Auth.Contract.Attributes;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
    public class PreProduceProductionHeaderPostContract 
    {
    }
}
