using System.Windows;

namespace DragDropXamGrids
{
    /// <summary>
    /// Provides application-specific behavior to supplement the default Application class.
    /// </summary>
    public partial class App : Application
    {
    }
}
