/*
 * Callback type that hands a single selection string to its handler.
 */
namespace GalleMex.Delegates {
    public delegate void SelectionDelegate(string selection);
}
