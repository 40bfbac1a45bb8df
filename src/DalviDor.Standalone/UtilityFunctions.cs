/*
 * Turns a verification method into a one-character code by casting the enum value to char, except
 * ConsumerDevice, which gives "a".
 */
namespace DalviDor.Standalone
{
    public static class POSInterfaceExtensions
    {
        public static string ToCodestring(this VerificationMethod method)
        {
            return (VerificationMethod.ConsumerDevice == method  ? 'a' : (char)method).ToString();
        }
    }
}
