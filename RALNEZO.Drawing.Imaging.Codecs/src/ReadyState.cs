using System;

namespace RALNEZO.Drawing.Imaging.Codecs
{
	/// <summary>
	/// Used to specify the status of an image in an AsyncControl derived class such as ImageControl and ImageViewer.
	/// </summary>
	public enum ReadyState
	{
		/// <summary>
		/// The control is ready and is not waiting to start any operation.
		/// </summary>
		Ready = 0,
		/// <summary>
		/// An operation has been queued. 
		///<para>
		/// Such video device connecting, loading an image or saving an image.
		///</para>
		/// </summary>
		Started = 1,
		/// <summary>
		/// The data for the image is coming in from an external source.
		/// </summary>
		Loading = 2,
		/// <summary>
		/// The control has completely loaded an image.
		/// </summary>
		Completed = 3,
		/// <summary>
		/// The operation has been canceled.
		/// </summary>
		Canceled = 4,
	} // End of Enum ReadyState
}
