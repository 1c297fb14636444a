using System;
using Bluetooth;

namespace RenveRel.KeepBluechattin
{
	/// <summary>
	/// A phone found in the vicinity
	/// </summary>
	internal class GUnit
	{
		internal string mName;
		internal BluetoothDevice mDevice;
		// it has a row in the list
		internal bool mVisible;
		// it runs Keep Bluechattin' too
		internal bool mHasApp;
		// new, not yet opened in a chat
		internal bool mHasBlue = true;
		// it pushed a file to us
		internal bool mHasInbox;
		// messages were sent to it
		internal bool mHasOutbox;
		internal bool errorSending;

		internal GUnit(BluetoothDevice device)
		{
			mDevice = device;
			mName = device.DeviceName;
			mHasApp = device.HasApp;
		}
	}
}
