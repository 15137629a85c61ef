// Stand-in for Mono.Android's Java.Lang.RuntimeException: the unchecked Java exception as C# catches it.
namespace Java.Lang
{
    public class RuntimeException : System.Exception
    {
        public RuntimeException()
        {
        }

        public RuntimeException(string message) : base(message)
        {
        }
    }
}
