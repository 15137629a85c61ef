/*
 * Bindable map marker data. Each property setter stores its value and raises PropertyChanged, so
 * views bound to a Marker follow its position, number and flags. RaiseMarkerClicked lets a view
 * pass a tap on to Clicked subscribers with empty event args.
 */
using Welvenix.Werk.CrossPlatform.Pages.ViewModels;
using Plugin.Geolocator.Abstractions;
using System;

namespace Welvenix.Werk.CrossPlatform.Views
{
	public class Marker : BaseViewModel, IMarker
	{
		/// <summary>
		/// Backing fields are protected, so subclasses can change them without raising a
		/// notification.
		/// </summary>
		protected bool _Distance;
		protected bool _Eco;
		protected int _Number;
		protected Position _Position;
		protected bool _Time;

		public event EventHandler Clicked;

		public bool Distance
		{
			get
			{
				return _Distance;
			}
			set
			{
				_Distance = value;
				RaisePropertyChanged(nameof(Distance));
			}
		}

		public bool Eco
		{
			get
			{
				return _Eco;
			}
			set
			{
				_Eco = value;
				RaisePropertyChanged(nameof(Eco));
			}
		}

		public int Number
		{
			get
			{
				return _Number;
			}
			set
			{
				_Number = value;
				RaisePropertyChanged(nameof(Number));
			}
		}

		public Position Position
		{
			get
			{
				return _Position;
			}
			set
			{
				_Position = value;
				RaisePropertyChanged(nameof(Position));
			}
		}

		public bool Time
		{
			get
			{
				return _Time;
			}
			set
			{
				_Time = value;
				RaisePropertyChanged(nameof(Time));
			}
		}

		public void RaiseMarkerClicked()
		{
			Clicked?.Invoke(this, EventArgs.Empty);
		}
	}
}
