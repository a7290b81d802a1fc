using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace IxtaVel.Common
{
    /// <summary>Looks through the visual tree below an element.</summary>
    public static class ControlVisualTreeHelper
    {
        /// <summary>
        /// Every element of type tElement (or derived) below objParent, in visual-tree order (depth
        /// first, children in their order).
        /// </summary>
        public static FrameworkElement[] FindDownInTree(DependencyObject objParent, Type tElement)
        {
            List<FrameworkElement> lstFound = new List<FrameworkElement>();
            FindDown(objParent, tElement, lstFound);
            return lstFound.ToArray();
        }

        static void FindDown(DependencyObject objParent, Type tElement, List<FrameworkElement> lstFound)
        {
            int iCount = VisualTreeHelper.GetChildrenCount(objParent);
            for (int i = 0; i < iCount; i++)
            {
                DependencyObject objChild = VisualTreeHelper.GetChild(objParent, i);
                if (objChild is FrameworkElement && tElement.IsInstanceOfType(objChild))
                    lstFound.Add((FrameworkElement)objChild);
                FindDown(objChild, tElement, lstFound);
            }
        }
    }
}
