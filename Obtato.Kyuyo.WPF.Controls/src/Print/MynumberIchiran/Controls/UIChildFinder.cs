using System.Windows;
using System.Windows.Media;
using System;


namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Controls
{
    /// <summary>
    /// Grid要素などの子コントロールを探すメソッドを拡張メソッドで定義する
    /// </summary>
    public static class UIChildFinder
    {
        /// <summary>
        /// 指定したコントロールから子コントロールを検索してインスタンスを返す
        /// </summary>
        public static DependencyObject FindChild( this DependencyObject reference, Type childType, string childName )
        {
            // Depth-first search of the visual tree that returns the first match, or null when
            // reference is null or nothing matches.
            DependencyObject foundChild = null;
            if ( reference != null )
            {
                int childrenCount = VisualTreeHelper.GetChildrenCount( reference );
                for ( int i = 0; i < childrenCount; i++ )
                {
                    var child = VisualTreeHelper.GetChild( reference, i );
                    // The type must match exactly, so subclasses of childType never match.
                    // Children of the wrong type are searched recursively.
                    if ( child.GetType() != childType )
                    {
                        // If the child is not of the request child type child
                        foundChild = FindChild( child, childType, childName );
                        if ( foundChild == null ) continue ;
                        break;
                    }
                    else if ( !string.IsNullOrEmpty( childName ) )
                    {
                        // When a name is given, only FrameworkElements with that Name match. A
                        // matching-type child with another name is skipped, and its own
                        // descendants are searched recursively.
                        var frameworkElement = child as FrameworkElement;
                        // If the child's name is set for search
                        if ( frameworkElement == null || frameworkElement.Name != childName )
                        {
                            // the child's name is not the requested name
                            foundChild = FindChild( child, childType, childName );
                            if ( foundChild != null ) break;
                            continue;
                        }
                        foundChild = child;
                        break;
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
