/*
 * WPF Grid that lays out the shell's body in three columns: a left pane 350 units wide, a 5-unit
 * middle column and a star-sized right pane. The Fill dependency property switches between showing
 * all three (None), only the left (Left) or only the right (Right). It does this by collapsing the
 * children placed in the hidden columns and rewriting column widths. When Fill leaves None, a
 * nested memento snapshots the column widths and column 0's MaxWidth so that returning to None
 * restores them. A Loaded handler reapplies the child collapsing at load time when Fill is not
 * None.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.Main
{
   #region ShellFrame Class

   /// <summary>
   /// Shellのツールバー以外のエリアの親コントロール（グリッド）
   /// </summary>
   public class ShellFrame : Grid
   {
      /// <summary>
      /// Used as both the starting width and the MaxWidth of column 0, so the left pane cannot grow
      /// past 350 while that maximum is in place.
      /// </summary>
      public const double LeftViewInitialWidth = 350;

      /// <summary>
      /// Registered under the name "FillMode" while the CLR wrapper is Fill; the default None
      /// matches the three-column layout built by InitializeComponent.
      /// </summary>
      public static readonly DependencyProperty FillProperty =
         DependencyProperty.Register(
            "FillMode",
            typeof(FillMode),
            typeof(ShellFrame),
            new UIPropertyMetadata(
               FillMode.None,
               FillPropertyChanged
            ));

      /// <summary>
      /// Null until Fill first changes away from None; it then holds the layout captured at that
      /// moment.
      /// </summary>
      ShellFrameViewMemento memento;

      #region コンストラクタ

      public ShellFrame()
      {
         this.InitializeComponent();
      }

      #endregion

      #region 依存関係プロパティ

      /// <summary>
      /// 表示する列の指定
      /// </summary>
      public FillMode Fill
      {
         get { return (FillMode)this.GetValue(FillProperty); }
         // Only assignments through this setter zero column 0's MinWidth; a binding or a direct
         // SetValue on FillProperty skips it, and the memento does not bring MinWidth back.
         set
         {
            // リコンポーザの表示する場合
            if (value == FillMode.Right)
            {
               // リコンポーザの表示列のサイズを自動調整
               this.ColumnDefinitions[0].MinWidth = 0;
            }
            this.SetValue(FillProperty, value);
         }
      }

      private static void FillPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         ShellFrame frame = d as ShellFrame;
         if (frame != null)
         {
            if (e.NewValue != e.OldValue)
            {
               // The snapshot is taken only when leaving None, so switching from Left to Right
               // keeps the layout saved before the first switch.
               if ((FillMode)e.OldValue == FillMode.None)
               {
                  frame.memento = new ShellFrameViewMemento(frame);
               }

               switch ((FillMode)e.NewValue)
               {
                  // Visibility is reset first; only the widths and column 0's maximum come back
                  // from the memento.
                  case FillMode.None:
                     foreach (UIElement element in frame.Children)
                     {
                        // A child with no explicit column counts as column 0, since the attached
                        // property defaults to 0.
                        if (element.GetValue(Grid.ColumnProperty) is int)
                        {
                           int columnIndex = (int)element.GetValue(Grid.ColumnProperty);
                           if (columnIndex == 0 || columnIndex == 1 || columnIndex == 2)
                           {
                              element.Visibility = Visibility.Visible;
                           }
                        }
                     }

                     if (frame.memento != null)
                     {
                        frame.memento.Restore(frame);
                     }
                     break;

                  // With Left, column 0 becomes 1* with no maximum and columns 1 and 2 become 0*,
                  // so the left pane takes all the width; children in columns 1 and 2 are
                  // collapsed.
                  case FillMode.Left:
                     foreach (UIElement element in frame.Children)
                     {
                        if (element.GetValue(Grid.ColumnProperty) is int)
                        {
                           int columnIndex = (int)element.GetValue(Grid.ColumnProperty);
                           if (columnIndex == 1 || columnIndex == 2)
                           {
                              element.Visibility = Visibility.Collapsed;
                           }
                        }
                     }

                     frame.ColumnDefinitions[2].Width = new GridLength(0, GridUnitType.Star);
                     frame.ColumnDefinitions[1].Width = new GridLength(0, GridUnitType.Star);
                     frame.ColumnDefinitions[0].MaxWidth = double.PositiveInfinity;
                     frame.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
                     break;

                  // Column 0's MaxWidth is not touched here; its 0* width already gives it no
                  // space.
                  case FillMode.Right:
                     foreach (UIElement element in frame.Children)
                     {
                        if (element.GetValue(Grid.ColumnProperty) is int)
                        {
                           int columnIndex = (int)element.GetValue(Grid.ColumnProperty);
                           if (columnIndex == 0 || columnIndex == 1)
                           {
                              element.Visibility = Visibility.Collapsed;
                           }
                        }
                     }

                     frame.ColumnDefinitions[0].Width = new GridLength(0, GridUnitType.Star);
                     frame.ColumnDefinitions[1].Width = new GridLength(0, GridUnitType.Star);
                     frame.ColumnDefinitions[2].Width = new GridLength(1, GridUnitType.Star);
                     break;
               }
            }
         }
      }
      #endregion

      #region シェルフレームの状態保持クラス

      /// <summary>
      /// シェルフレームの状態保持クラス
      /// </summary>
      private class ShellFrameViewMemento
      {
         /// <summary>
         /// Holds the Width values of columns 0 to 2 as set, including their unit, not the rendered
         /// size.
         /// </summary>
         GridLength[] tempLength = new GridLength[3];
         double[] tempActualLength = new double[3];
         double tempMaxWidth;

         public ShellFrameViewMemento(ShellFrame source)
         {
            for (int i = 0; i < 3; i++)
            {
               this.tempLength[i] = source.ColumnDefinitions[i].Width;
               this.tempActualLength[i] = source.ColumnDefinitions[i].ActualWidth;
            }
            this.tempMaxWidth = source.ColumnDefinitions[0].MaxWidth;
         }

         /// <summary>
         /// Restore writes back only the three Width values and column 0's MaxWidth; MinWidth and
         /// child visibility are handled by the caller.
         /// </summary>
         public void Restore(ShellFrame dest)
         {
            for (int i = 0; i < 3; i++)
            {
               dest.ColumnDefinitions[i].Width = this.tempLength[i];
            }
            dest.ColumnDefinitions[0].MaxWidth = this.tempMaxWidth;
         }
      }
      #endregion

      /// <summary>
      /// The columns must exist before any Fill change, since the change handler indexes
      /// ColumnDefinitions[0] to [2] directly.
      /// </summary>
      private void InitializeComponent()
      {
         this.Height = Double.NaN;
         this.Width = Double.NaN;
         this.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(LeftViewInitialWidth), MaxWidth = LeftViewInitialWidth });
         this.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(5), MaxWidth = 5 });
         this.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
         this.Loaded += new RoutedEventHandler(ShellFrameLoaded);
      }

      private void ShellFrameLoaded(object sender, EventArgs e)
      {
         // Column 1 is collapsed in either non-None mode, so Fill = Right collapses the children
         // in columns 0 and 1 and leaves column 2 visible. Column widths are not touched here.
         if (this.Fill != FillMode.None)
         {
            foreach (UIElement element in this.Children)
            {
               if (element.GetValue(Grid.ColumnProperty) is int)
               {
                  int columnIndex = (int)element.GetValue(Grid.ColumnProperty);
                  if ((this.Fill == FillMode.Left && columnIndex == 2) ||
                      columnIndex == 1 ||
                      (this.Fill == FillMode.Right && columnIndex == 0))
                  {
                     element.Visibility = Visibility.Collapsed;
                  }
               }
            }
         }
      }

      /// <summary>
      /// None shows all three columns; Left and Right each keep one pane.
      /// </summary>
      public enum FillMode
      {
         None,
         Left,
         Right
      }
   }
   #endregion
}
