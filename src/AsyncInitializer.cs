// The start-up hook that constructors call first. The code that ran here is not in this source,
// and nothing the program does depends on it, so the hook does nothing.
internal static class AsyncInitializer
{
    internal static void Initialize()
    {
    }
}
