using System;
using System.Collections.Generic;
using System.ComponentModel;
using Dorrinex.Services.RemoteControl;

namespace Dorrinex.App.Global.Scheduler
{
	/// <summary>
	/// Provides an indexed search capability for PropertyValues
	/// </summary>
	class PropertyValueBindingList : BindingList<PropertyValue>
	{

		/// <summary>
		/// Initializes a new instance of the PropertyValueBindingList class.
		/// </summary>
		public PropertyValueBindingList(System.Collections.Generic.IList<PropertyValue> list) : base(list) { }

		/// <summary>
		/// Returns true.
		/// </summary>
		protected override bool SupportsSearchingCore
		{
			// Enables BindingList.Find. Without it, Find throws NotSupportedException.
			get { return true; }
		}

		/// <summary>
		/// Extends the FindCore method to allow find by Value.
		/// </summary>
		protected override int FindCore(PropertyDescriptor prop, object key)
		{
			// Get the number of Items in the list.
			int count = this.Count;
			// Return the index of the first found item.
			for (int i = 0; i < count; i++)
			{
				// Compares Value case-insensitively and ignores prop. The key must be a string,
				// and a null Value or key throws.
				if (Items[i].Value.ToLower() == ((string)key).ToLower())
				{
					return i;
				}
			}
			return -1;
		}
	}
}
