// Stand-in for WPF's System.Windows.Controls.Dock, so that the view-models build and run where WPF does not.
namespace System.Windows.Controls
{
    public enum Dock
    {
        Left,
        Top,
        Right,
        Bottom
    }
}
