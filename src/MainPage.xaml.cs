/*
 * Fills a RadTileView with five generated business objects, and buttons change the minimized tile
 * sizes in steps of 10. Handler attachment waits for the item containers, so the constructor
 * defers it with Dispatcher.BeginInvoke. The height handlers change each container's
 * MinimizedHeight and then call UpdateItemsSizeAndPosition so the layout uses the new heights.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;
using System.Collections.ObjectModel;

namespace SilverlightApplicationWithBinding
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
            this.tileView1.ItemsSource = new BusinessObjectCollection();

            // Deferred to a later dispatcher pass so the item containers exist when
            // ContainerFromIndex is queried.
            this.Dispatcher.BeginInvoke(delegate()
            {
                for (int currentItem = 0; currentItem < tileView1.Items.Count; currentItem++)
                {
                    RadTileViewItem tvi = tileView1.ItemContainerGenerator.ContainerFromIndex(currentItem) as RadTileViewItem;

                    // Passing true makes the handler run even when the tile has already marked the
                    // mouse-down event as handled.
                    tvi.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(this.TileViewItem_MouseLeftButtonDown), true);
                }
            });

           
        }

        /// <summary>
        /// Any left click on a tile minimizes that tile, through the handler attached in the
        /// constructor.
        /// </summary>
        private void TileViewItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
           (sender as RadTileViewItem).TileState = TileViewItemState.Minimized;
        }
        /// <summary>
        /// Each click changes the minimized column by 10; the minus handler stops at zero.
        /// </summary>
        private void WidthPlus_Click(object sender, RoutedEventArgs e)
        {
            this.tileView1.MinimizedColumnWidth += 10;
        }

        private void WidthMinus_Click(object sender, RoutedEventArgs e)
        {
            this.tileView1.MinimizedColumnWidth = Math.Max(0, this.tileView1.MinimizedColumnWidth - 10);
        }

        private void HeightPlus_Click(object sender, RoutedEventArgs e)
        {
            for (int currentItem = 0; currentItem < tileView1.Items.Count; currentItem++)
            {
                RadTileViewItem tvi = tileView1.ItemContainerGenerator.ContainerFromIndex(currentItem) as RadTileViewItem;
                tvi.MinimizedHeight += 10;
            }
            this.tileView1.UpdateItemsSizeAndPosition();
        }

        private void HeightMinus_Click(object sender, RoutedEventArgs e)
        {
            for (int currentItem = 0; currentItem < tileView1.Items.Count; currentItem++)
            {
                RadTileViewItem tvi = tileView1.ItemContainerGenerator.ContainerFromIndex(currentItem) as RadTileViewItem;
                // Clamped at zero, so a height of 5 becomes Max(0, -5) = 0.
                tvi.MinimizedHeight = Math.Max(0, tvi.MinimizedHeight - 10);
            }
            this.tileView1.UpdateItemsSizeAndPosition();
        }
    }

    /// <summary>
    /// Builds five items with indexes 0 to 4, such as "Item 0 Header" and "Item 0 Content".
    /// </summary>
    public class BusinessObjectCollection : ObservableCollection<BusinessObject>
    {
        public BusinessObjectCollection()
        {
            for (int i = 0; i < 5; i++)
            {
                BusinessObject newObj = new BusinessObject();
                newObj.Header = string.Format("Item {0} Header", i);
                newObj.Content = string.Format("Item {0} Content", i);
                this.Add(newObj);
            }
        }
    }
    /// <summary>
    /// Has no change notification, so later changes to Header or Content are not pushed to bound
    /// controls.
    /// </summary>
    public class BusinessObject
    {
        private object header;

        public object Header
        {
            get { return this.header; }
            set { this.header = value; }
        }

        private object content;

        public object Content
        {
            get { return this.content; }
            set { this.content = value; }
        }
    }

}
