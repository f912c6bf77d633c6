// Stand-in for the grid control library: its tree helper.
using System;
using System.Windows;
using System.Windows.Media;

namespace Infragistics.Windows
{
    public static class Utilities
    {
        /// <summary>
        /// Walks up from the element, itself included, to the first one of the type (or of a
        /// subclass, when allowed) and returns it, or null when there is none.
        /// </summary>
        public static DependencyObject GetAncestorFromType(DependencyObject descendant, Type type, bool allowSubclassOfType)
        {
            for (DependencyObject current = descendant; current != null; current = VisualTreeHelper.GetParent(current))
            {
                if (allowSubclassOfType ? type.IsInstanceOfType(current) : current.GetType() == type)
                {
                    return current;
                }
            }
            return null;
        }
    }
}
