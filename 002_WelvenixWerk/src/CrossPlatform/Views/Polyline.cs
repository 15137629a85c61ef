/*
 * Abstract bindable base for a map route line, holding its color, width, points, marker position
 * and orientation, and cost, time and tree ratings. Each setter raises PropertyChanged. Points is
 * an observable collection whose CollectionChanged events are relayed through PointsChanged, so
 * subscribers see edits to the current list without reading Points again. RaisePolylineClicked
 * passes a tap on to Clicked.
 */
using Welvenix.Werk.CrossPlatform.Pages.ViewModels;
using Plugin.Geolocator.Abstractions;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Views
{
	using Position = Plugin.Geolocator.Abstractions.Position;

	public abstract class Polyline : BaseViewModel, IPolyline
	{
		protected Color _Color;
		protected int _CostRating;
		protected MarkerOrientation _MarkerOrientation;
		protected Position _MarkerPosition;
		protected ObservableCollection<Position> _Points;
		protected int _TimeRating;
		protected int _TreeRating;
		protected float _Width;

		public Color Color
		{
			get
			{
				return _Color;
			}
			set
			{
				_Color = value;
				RaisePropertyChanged(nameof(Color));
			}
		}

		public int CostRating
		{
			get
			{
				return _CostRating;
			}
			set
			{
				_CostRating = value;
				RaisePropertyChanged(nameof(CostRating));
			}
		}

		public MarkerOrientation MarkerOrientation
		{
			get
			{
				return _MarkerOrientation;
			}
			set
			{
				_MarkerOrientation = value;
				RaisePropertyChanged(nameof(MarkerOrientation));
			}
		}

		public Position MarkerPosition
		{
			get
			{
				return _MarkerPosition;
			}
			set
			{
				_MarkerPosition = value;
				RaisePropertyChanged(nameof(MarkerPosition));
			}
		}

		public ObservableCollection<Position> Points
		{
			get
			{
				return _Points;
			}
			// Replacing the collection moves the relay handler from the old collection to the new
			// one, so edits to a discarded list no longer raise PointsChanged. Null is accepted
			// and leaves nothing subscribed.
			set
			{
				if (_Points != null) {
					_Points.CollectionChanged -= _OnPointsChanged;
				}
				_Points = value;
				RaisePropertyChanged(nameof(Points));
				if (_Points != null) {
					_Points.CollectionChanged += _OnPointsChanged;
				}
			}
		}

		public event EventHandler<NotifyCollectionChangedEventArgs> PointsChanged;

		/// <summary>
		/// The collection is passed on as sender, not this Polyline.
		/// </summary>
		private void _OnPointsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			PointsChanged?.Invoke(sender, e);
		}

		public int TimeRating
		{
			get
			{
				return _TimeRating;
			}
			set
			{
				_TimeRating = value;
				RaisePropertyChanged(nameof(TimeRating));
			}
		}

		public int TreeRating
		{
			get
			{
				return _TreeRating;
			}
			set
			{
				_TreeRating = value;
				RaisePropertyChanged(nameof(TreeRating));
			}
		}

		public float Width
		{
			get
			{
				return _Width;
			}
			set
			{
				_Width = value;
				RaisePropertyChanged(nameof(Width));
			}
		}

		public event EventHandler Clicked;

		public void RaisePolylineClicked()
		{
			Clicked?.Invoke(this, EventArgs.Empty);
		}
	}
}
