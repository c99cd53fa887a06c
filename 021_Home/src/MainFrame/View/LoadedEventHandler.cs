/*
 * Declares an internal delegate type that takes no arguments and returns nothing.
 */
namespace com.obvolor.CALVORIX.MainFrame.View
{
    internal delegate void LoadedEventHandler();
}
