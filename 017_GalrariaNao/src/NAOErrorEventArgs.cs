/*
 * Carries an error code and a message to managed error event handlers; both are stored at
 * construction and exposed read-only.
 */
using System;
using Android.App;
using Android.Content;
using Android.Nfc;
using Android.OS;
using Android.Runtime;
using Android.Service.QuickSettings;
using Android.Views;
using Android.Widget;
using Galraria.Nao;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;

namespace Galraria.Nao
{
	public class NAOErrorEventArgs : EventArgs {
		NAOErrorCode errCode;
		string message;

		/// <summary>
		/// Values are stored as given, with no null check.
		/// </summary>
		public NAOErrorEventArgs(NAOErrorCode errCode, string message)
		{
			this.errCode = errCode;
			this.message = message;
		}

		public NAOErrorCode ErrCode => errCode;
		public string Message => message;
	}
}
