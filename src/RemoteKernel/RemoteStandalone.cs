/*
 * Holds an identity string per instance and one SCPILink shared by all instances through a static
 * field.
 */
namespace RemoteKernel
{
    public class RemoteStandalone
    {
        public string IdentityString;

        public static SCPILink DotNetLink;
    }
}
