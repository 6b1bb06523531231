using System;
using System.Drawing;
using System.Drawing.Imaging;
using BraraFen;
using RALNEZO.Drawing.Imaging;
using RALNEZO.Drawing.Imaging.Codecs;

namespace RALNEZO.Drawing
{
	/// <summary>
	/// An image whose frames are engine bitmaps held in the engine's bitmap list. The list owns
	/// the pixel data of every frame: it frees a frame's data when the frame is deleted, the image
	/// is cleared or the image is disposed.
	/// </summary>
	public class Bitmap : Image
	{
		private IntPtr m_hList = IntPtr.Zero;
		private int m_activeFrameIndex = 0;
		private ImageFormat m_rawFormat = null;

		/// <summary>
		/// Creates an empty image with an empty frame list.
		/// </summary>
		public Bitmap()
		{
			Check(Ltkrn.L_CreateBitmapList(ref m_hList));
		}

		~Bitmap()
		{
			Dispose(false);
		}

		/// <summary>
		/// Destroys the frame list and the pixel data of its frames.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (m_hList != IntPtr.Zero)
			{
				Ltkrn.L_DestroyBitmapList(m_hList);
				m_hList = IntPtr.Zero;
			}
		}

		private static void Check(int ret)
		{
			if (ret != Lterr.SUCCESS)
			{
				throw new RALNEZO.Exception((RALNEZO.Exception.CodeConstants)ret);
			}
		}

		/// <summary>
		/// The number of frames.
		/// </summary>
		public int FrameCount
		{
			get
			{
				int count = 0;
				if (m_hList != IntPtr.Zero)
				{
					Check(Ltkrn.L_GetBitmapListCount(m_hList, ref count));
				}
				return count;
			}
		}

		/// <summary>
		/// The number of frames in a dimension. Every frame is a page.
		/// </summary>
		public int GetFrameCount(FrameDimension dimension)
		{
			return FrameCount;
		}

		/// <summary>
		/// True when the image has no frame.
		/// </summary>
		public bool Empty
		{
			get
			{
				return FrameCount == 0;
			}
		}

		/// <summary>
		/// The index of the frame that Size, PixelFormat and a save use.
		/// </summary>
		public int ActiveFrameIndex
		{
			get
			{
				return m_activeFrameIndex;
			}
			set
			{
				m_activeFrameIndex = value;
			}
		}

		/// <summary>
		/// The file format the image was loaded from.
		/// </summary>
		public ImageFormat RawFormat
		{
			get
			{
				return m_rawFormat;
			}
			set
			{
				m_rawFormat = value;
			}
		}

		/// <summary>
		/// The size of the active frame; empty when there is no frame.
		/// </summary>
		public override Size Size
		{
			get
			{
				if (Empty)
				{
					return Size.Empty;
				}
				Ltkrn.BITMAPHANDLE bitmap = GetBitmap(m_activeFrameIndex);
				return new Size(Ltkrn.BitmapWidth(ref bitmap), Ltkrn.BitmapHeight(ref bitmap));
			}
		}

		/// <summary>
		/// The pixel format of the active frame; Undefined when there is no frame.
		/// </summary>
		public override PixelFormat PixelFormat
		{
			get
			{
				if (Empty)
				{
					return PixelFormat.Undefined;
				}
				Ltkrn.BITMAPHANDLE bitmap = GetBitmap(m_activeFrameIndex);
				return PixelFormatConverter.Convert(bitmap.BitsPerPixel, bitmap.Order);
			}
		}

		/// <summary>
		/// The engine list that holds the frames; zero once the image is disposed.
		/// </summary>
		internal IntPtr GetList()
		{
			return m_hList;
		}

		/// <summary>
		/// A copy of the handle of a frame. The frame keeps the data.
		/// </summary>
		internal Ltkrn.BITMAPHANDLE GetBitmap(int index)
		{
			Ltkrn.BITMAPHANDLE bitmap = new Ltkrn.BITMAPHANDLE(0);
			Check(Ltkrn.L_GetBitmapListItem(m_hList, index, ref bitmap));
			return bitmap;
		}

		internal Ltkrn.BITMAPHANDLE GetRalnezoBitmap(int index)
		{
			return GetBitmap(index);
		}

		/// <summary>
		/// Replaces the handle of a frame. The frame takes the data of the new handle, and the data
		/// of the old one is no longer the frame's.
		/// </summary>
		internal void UpdateRalnezoBitmap(ref Ltkrn.BITMAPHANDLE bitmap, int index)
		{
			Check(Ltkrn.L_SetBitmapListItem(m_hList, index, ref bitmap));
		}

		/// <summary>
		/// Adds a frame at index, or at the end for -1. The image takes over the pixel data: the
		/// caller must not free it.
		/// </summary>
		internal void InsertFrame(ref Ltkrn.BITMAPHANDLE bitmap, int index)
		{
			if (index == -1)
			{
				index = FrameCount;
			}
			Check(Ltkrn.L_InsertBitmapListItem(m_hList, index, ref bitmap));
		}

		/// <summary>
		/// Moves every frame of another image into this one at index, or at the end for -1. The
		/// other image is left empty.
		/// </summary>
		public void InsertFrame(Bitmap bitmap, FrameDimension dimension, int index)
		{
			while (!bitmap.Empty)
			{
				Ltkrn.BITMAPHANDLE frame = new Ltkrn.BITMAPHANDLE(0);
				Check(Ltkrn.L_RemoveBitmapListItem(bitmap.m_hList, 0, ref frame));
				InsertFrame(ref frame, index);
				if (index != -1)
				{
					index++;
				}
			}
		}

		/// <summary>
		/// Adds a frame that holds the data of an engine bitmap; the handle is zeroed, since the
		/// data is now the image's.
		/// </summary>
		internal void Load(ref Ltkrn.BITMAPHANDLE bitmap)
		{
			InsertFrame(ref bitmap, -1);
			bitmap.Zero();
		}

		/// <summary>
		/// Deletes a frame and its pixel data.
		/// </summary>
		public void DeleteFrame(FrameDimension dimension, int index)
		{
			Check(Ltkrn.L_DeleteBitmapListItems(m_hList, index, 1));
			if (m_activeFrameIndex >= FrameCount && m_activeFrameIndex > 0)
			{
				m_activeFrameIndex = FrameCount - 1;
			}
		}

		/// <summary>
		/// Deletes every frame.
		/// </summary>
		public void Clear()
		{
			int count = FrameCount;
			if (count > 0)
			{
				Check(Ltkrn.L_DeleteBitmapListItems(m_hList, 0, count));
			}
			m_activeFrameIndex = 0;
		}

		/// <summary>
		/// Notifies the listeners of Changed, when fire is true.
		/// </summary>
		internal void FireEvent(bool fire, ImageChangeEventArgs.ChangeFlagsConstants changeFlags, int type, int param1, int param2)
		{
			if (fire)
			{
				OnChanged(new ImageChangeEventArgs(changeFlags, type, param1, param2));
			}
		}
	}
}
