/*
 * Callback type that takes no arguments and returns nothing.
 */
namespace GalleMex.Delegates {
    public delegate void ExitDelegate();
}
