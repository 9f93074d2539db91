// Stand-in for the tile-view control library, which the project can't have: written from MainPage's calls
// alone, it holds only the members MainPage uses and places the tiles itself.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Telerik.Windows.Controls
{
    public enum TileViewItemState
    {
        Restored,
        Minimized
    }

    public class RadTileView : ItemsControl
    {
        private double minimizedColumnWidth = 150;

        public RadTileView()
        {
            this.ItemsPanel = (ItemsPanelTemplate)XamlReader.Load(
                "<ItemsPanelTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><Canvas /></ItemsPanelTemplate>");
            this.SizeChanged += delegate { this.UpdateItemsSizeAndPosition(); };
        }

        public double MinimizedColumnWidth
        {
            get { return this.minimizedColumnWidth; }
            set
            {
                this.minimizedColumnWidth = value;
                this.UpdateItemsSizeAndPosition();
            }
        }

        /// <summary>
        /// Minimized tiles stack top-down in a column along the right-hand edge, each its own MinimizedHeight tall;
        /// the other tiles share the rest of the width in equal columns of full height. The column takes no room
        /// while no tile is minimized, and a width or height below zero is laid out as zero.
        /// </summary>
        public void UpdateItemsSizeAndPosition()
        {
            List<RadTileViewItem> restored = new List<RadTileViewItem>();
            List<RadTileViewItem> minimized = new List<RadTileViewItem>();
            for (int currentItem = 0; currentItem < this.Items.Count; currentItem++)
            {
                RadTileViewItem tile = this.ItemContainerGenerator.ContainerFromIndex(currentItem) as RadTileViewItem;
                if (tile != null)
                {
                    (tile.TileState == TileViewItemState.Minimized ? minimized : restored).Add(tile);
                }
            }

            double columnWidth = minimized.Count > 0 ? Math.Max(0, this.MinimizedColumnWidth) : 0;
            double restoredWidth = Math.Max(0, this.ActualWidth - columnWidth);
            double top = 0;
            foreach (RadTileViewItem tile in minimized)
            {
                Place(tile, restoredWidth, top, columnWidth, Math.Max(0, tile.MinimizedHeight));
                top += tile.Height;
            }
            for (int column = 0; column < restored.Count; column++)
            {
                double width = restoredWidth / restored.Count;
                Place(restored[column], column * width, 0, width, this.ActualHeight);
            }
        }

        private static void Place(RadTileViewItem tile, double left, double top, double width, double height)
        {
            Canvas.SetLeft(tile, left);
            Canvas.SetTop(tile, top);
            tile.Width = width;
            tile.Height = height;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTileViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTileViewItem;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            ((RadTileViewItem)element).TileView = this;
            this.UpdateItemsSizeAndPosition();
        }
    }

    public class RadTileViewItem : ContentControl
    {
        private TileViewItemState tileState;
        private double minimizedHeight = 100;

        internal RadTileView TileView { get; set; }

        public TileViewItemState TileState
        {
            get { return this.tileState; }
            set
            {
                this.tileState = value;
                if (this.TileView != null)
                {
                    this.TileView.UpdateItemsSizeAndPosition();
                }
            }
        }

        /// <summary>
        /// Setting it does not lay the tiles out again; the caller calls UpdateItemsSizeAndPosition.
        /// </summary>
        public double MinimizedHeight
        {
            get { return this.minimizedHeight; }
            set { this.minimizedHeight = value; }
        }
    }
}
