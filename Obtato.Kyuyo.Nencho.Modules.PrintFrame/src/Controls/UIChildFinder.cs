#region
using System.Windows;
using System.Windows.Media;
#endregion
namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls
{
	public static class UIChildFinder
	{
		/// <summary>
		/// Depth-first search; the type must match exactly, so subclasses do not count. With an
		/// empty name, the first child of the type is returned; returns null if none.
		/// </summary>
		public static DependencyObject FindChild(this DependencyObject reference, System.Type childType, string childName)
		{
			DependencyObject foundChild = null;
			if (reference != null)
			{
				int childrenCount = VisualTreeHelper.GetChildrenCount(reference);
				for (int i = 0; i < childrenCount; i++)
				{
					var child = VisualTreeHelper.GetChild(reference, i);
					// confirm the type
					if (child.GetType() != childType)
					{
						// recursively drill down the tree
						foundChild = FindChild(child, childType, childName);

						// If the child is found, break so we do not overwrite the found child.
						if (foundChild != null) break;
					}
					else if (!string.IsNullOrEmpty(childName))
					{
						var frameworkElement = child as FrameworkElement;
						// If the child's name is set for search
						if (frameworkElement != null && frameworkElement.Name == childName)
						{
							// if the child's name is of the request name
							foundChild = child;
							break;
						}
						// recursively drill down the tree
						foundChild = FindChild(child, childType, childName);
						if (foundChild != null) break;
					}
					else
					{
						// child element found.
						foundChild = child;
						break;
					}
				}
			}

			return foundChild;
		}
	}
}
