using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Media.Animation;
using Obtato.Kyuyo.Common;

namespace Obtato.Kyuyo.Nencho.MainWindowLib.Views
{
    /// <summary>
    /// Opens and closes the side columns of the main screen with a short width animation.
    /// IsAnimationDoing is set from the start of an animation until its completion action has run,
    /// so SizeChanged handlers can tell an animation from the user dragging a column.
    /// </summary>
    public static class AnimationUtil
    {
        private static readonly TimeSpan Duration = TimeSpan.FromSeconds(0.3);

        public static bool IsAnimationDoing { get; private set; }

        /// <summary>
        /// Animates the GridLength property at path on target from one width to another, then runs
        /// completedAction (may be null).
        /// </summary>
        public static void DoAnimation(double from, double to, Action completedAction, FrameworkContentElement target, PropertyPath path)
        {
            var animation = new GridLengthAnimation
            {
                From = new GridLength(from),
                To = new GridLength(to),
                Duration = new Duration(Duration),
            };
            Storyboard.SetTargetProperty(animation, path);

            var storyboard = new Storyboard();
            storyboard.Children.Add(animation);
            storyboard.Completed += (sender, e) =>
            {
                if (completedAction != null)
                {
                    completedAction();
                }
                IsAnimationDoing = false;
            };

            IsAnimationDoing = true;
            target.BeginStoryboard(storyboard, HandoffBehavior.SnapshotAndReplace);
        }

        /// <summary>
        /// The path of the property the expression reads, e.g. () => column.Width gives "Width".
        /// </summary>
        public static PropertyPath GetPropertyPath<T>(Expression<Func<T>> propertyExpression)
        {
            var member = (MemberExpression)propertyExpression.Body;
            return new PropertyPath(member.Member.Name);
        }
    }
}
