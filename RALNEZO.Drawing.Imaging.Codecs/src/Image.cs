using System;
using System.Drawing;
using System.Drawing.Imaging;
using BraraFen;

namespace RALNEZO.Drawing
{
	/// <summary>
	/// An image that the Codecs component loads into and saves from.
	/// </summary>
	public abstract class Image : IDisposable
	{
		/// <summary>
		/// Occurs when the image data has changed.
		/// </summary>
		public event ImageChangeEventHandler Changed;

		/// <summary>
		/// The size of the active frame.
		/// </summary>
		public abstract Size Size { get; }

		/// <summary>
		/// The pixel format of the active frame.
		/// </summary>
		public abstract PixelFormat PixelFormat { get; }

		/// <summary>
		/// Creates a one-frame Bitmap from an engine bitmap handle. The 156 bytes of the handle are
		/// read at once, and the Bitmap gets its own copy of the pixel data, so the handle keeps
		/// its data.
		/// </summary>
		public static Image FromRALNEZOBitmapHandle(IntPtr handle)
		{
			Ltkrn.BITMAPHANDLE source = new Ltkrn.BITMAPHANDLE(handle);
			Ltkrn.BITMAPHANDLE copy = new Ltkrn.BITMAPHANDLE(0);

			int ret = Ltkrn.L_CopyBitmap(ref copy, ref source);
			if (ret != Lterr.SUCCESS)
			{
				throw new RALNEZO.Exception((RALNEZO.Exception.CodeConstants)ret);
			}

			Bitmap bitmap = new Bitmap();
			bitmap.InsertFrame(ref copy, -1);
			return bitmap;
		}

		/// <summary>
		/// Raises the Changed event.
		/// </summary>
		protected void OnChanged(ImageChangeEventArgs e)
		{
			if (Changed != null)
			{
				Changed(this, e);
			}
		}

		/// <summary>
		/// Releases the image data.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the image data.
		/// </summary>
		protected abstract void Dispose(bool disposing);
	}
}
