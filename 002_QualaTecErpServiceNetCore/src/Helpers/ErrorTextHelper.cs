/*
 * Holds the message text shared by errors raised when a parameterless constructor is called.
 */
namespace QualaTec.Erp.Service.Helpers
{
    public class ErrorTextHelper
    {
        public const string ErrorEmptyConstructor = "Can't use empty constructor. " + "\r\n" +
                                                    "Only used with BisonContract or for testing purpose!";
    }
}
