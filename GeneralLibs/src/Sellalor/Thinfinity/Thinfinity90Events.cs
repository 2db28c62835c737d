/*
 * Two EventArgs types carry data for handlers: the IJSObject an event came from, plus either the
 * IJSMethod being executed or the IJSProperty that changed.
 */
namespace Sellalor.Thinfinity
{
	using System;
	
	public class JSExecuteMethodEventArgs : EventArgs
	{
		private IJSObject _Sender;
		private IJSMethod _Method;
		
		public IJSObject Sender
		{
			get {
				return this._Sender;
			}
			set {
				this._Sender = value;
			}
		}
		
		public IJSMethod Method
		{
			get {
				return this._Method;
			}
			set {
				this._Method = value;
			}
		}
	}
	
	public class JSPropertyChangeEventArgs : EventArgs
	{
		private IJSObject _Sender;
		private IJSProperty _Property;
		
		public IJSObject Sender
		{
			get {
				return this._Sender;
			}
			set {
				this._Sender = value;
			}
		}
		
		/// <summary>
		/// Named Prop but backed by _Property; like the other setters, it stores null without any
		/// check.
		/// </summary>
		public IJSProperty Prop
		{
			get {
				return this._Property;
			}
			set {
				this._Property = value;
			}
		}
	}
}
