/*
 * Base for view models that raise PropertyChanged only when a setter stores a value different from
 * the current one.
 */
namespace WinUILibrary
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;

	/// <summary>プロパティ変更を通知するビューモデルの基底</summary>
	public class ViewModelBase : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>値が変わった時だけ格納して通知する</summary>
		protected void SetProperty<T>(ref T storage, T value, String propertyName)
		{
			// Equality uses the type's default comparer, so an equal value returns early and no
			// event fires.
			if (EqualityComparer<T>.Default.Equals(storage, value))
			{
				return;
			}
			storage = value;
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
