// Stand-in for Silverlight's KeyEventArgs.PlatformKeyCode, as an extension member on WPF's
// KeyEventArgs: the platform (Win32 virtual) key code of the key.
namespace System.Windows.Input
{
    public static class KeyEventArgsExtensions
    {
        extension(KeyEventArgs e)
        {
            public int PlatformKeyCode => KeyInterop.VirtualKeyFromKey(e.Key == Key.System ? e.SystemKey : e.Key);
        }
    }
}
