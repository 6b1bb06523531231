using System;

namespace RALNEZO.Drawing.Imaging.Codecs
{
	/// <summary>
	/// Provides data for the overlay event.
	/// </summary>
	public class OverlayEventArgs : EventArgs 
	{
		string _fileName = string.Empty;
		int _pageNumber = 0;

		bool _info = false;

		/// <summary>
		/// These stay zero unless a handler sets them. In info mode they are how the overlay size
		/// and resolution are reported.
		/// </summary>
		int _infoWidth = 0;
		int _infoHeight = 0;
		float _infoHorizontalResolution = 0.0f;
		float _infoVerticalResolution = 0.0f;

		RALNEZO.Drawing.Image _image = null;

		/// <summary>
		/// Info mode is fixed at construction. It decides whether Image may be set.
		/// </summary>
		internal OverlayEventArgs(string fileName, int pageNumber, bool info)
		{
			_fileName = fileName;
			_pageNumber = pageNumber;

			_info = info;
		}

		/// <summary>
		/// Name of the file being processed.
		/// </summary>
		public string FileName
        {
			get
			{
				return _fileName;
			}
		}

		/// <summary>
		/// The page number
		/// </summary>
		public int PageNumber
		{
			get 
			{
				return _pageNumber;
			}
		}

		/// <summary>
		/// Indicates if the codec needs information about the overlay to be loaded or saved.
		/// </summary>
		public bool Info
		{
			get
			{
				return _info;
			}
		}

		/// <summary>
		/// Sets the overlay image width.
		/// </summary>
		public int InfoWidth
		{
			get
			{
				return _infoWidth;
			}
			set
			{
				_infoWidth = value;
			}
		}

		/// <summary>
		/// Sets the overlay image height.
		/// </summary>
		public int InfoHeight
		{
			get
			{
				return _infoHeight;
			}
			set
			{
				_infoHeight = value;
			}
		}

		/// <summary>
		/// Sets the overlay image horizontal resolution.
		/// </summary>
		public float InfoHorizontalResolution
		{
			get
			{
				return _infoHorizontalResolution;
			}
			set
			{
				_infoHorizontalResolution = value;
			}
		}

		/// <summary>
		/// Sets the overlay image vertical resolution.
		/// </summary>
		public float InfoVerticalResolution
		{
			get
			{
				return _infoVerticalResolution;
			}
			set
			{
				_infoVerticalResolution = value;
			}
		}

		/// <summary>
		/// The image to load or save. Cannot be set while in info mode.
		/// </summary>
		public RALNEZO.Drawing.Image Image
		{
			get
			{
				return _image;
			}
			set
			{
				// Only a non-null image is rejected in info mode, so clearing the image with null
				// always works.
				if (value != null && Info)
				{
					throw new InvalidOperationException("Cannot set the image on info mode");
				}
				_image = value;
			}
		}
	}
}
