using System;

namespace RALNEZO.Drawing.Imaging.Codecs
{
	/// <summary>
	/// Extensions that are passed in by the file loads.
	/// </summary>
	public class Extensions : IDisposable
	{
		private IntPtr	m_list = IntPtr.Zero;

		/// <summary>
		/// Takes ownership of a non-null native list. Dispose or the finalizer frees it, and only
		/// once, because Free zeroes the handle.
		/// </summary>
		private Extensions(IntPtr list)
		{
			m_list = list;

		/** 
		 * error checking is done in ReadExtensions, no need to check for failures here.
		 * we call L_FreeExtensions in the destructor
		 *
		 */
		}

		/// <summary>
		/// Returns null when the file has no extensions, so callers must test the result for null.
		/// A negative native code is thrown as an exception.
		/// </summary>
		internal static Extensions ReadExtensions(string fileName, ref Wrapper.Ltfil.LOADFILEOPTION loadFileOption)
		{
			IntPtr list = IntPtr.Zero;

			int	ret = Wrapper.Ltfil.L_ReadFileExtensions(fileName, ref list, ref loadFileOption);

			if (ret < 0)
			{
				throw new Exception((Exception.CodeConstants)ret);
			}

			if (list == IntPtr.Zero)
			{
				return null;
			}
			else
			{
				return new Extensions(list);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		public virtual void Dispose()
		{
			Free();

			// The list is already freed, so the finalizer does not need to run.
			GC.SuppressFinalize(this);
		}

		~Extensions()
		{
			Free();
		}

		private void Free()
		{
			if (m_list != IntPtr.Zero)
			{
				Wrapper.Ltfil.L_FreeExtensions(m_list);

				// Zeroing the handle makes any later Free do nothing, such as a repeated Dispose
				// or Dispose followed by the finalizer.
				m_list = IntPtr.Zero;
			}

			// Keeps this object reachable until the native free returns.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Is a validity stamp present?
		/// </summary>
		public bool StampPresent
		{
			get
			{
				unsafe
				{
					// Reads the native struct straight through the handle. The KeepAlive below
					// stops the finalizer from freeing the list while it is being read.
					Wrapper.Ltfil.EXTENSIONLIST *pExtensions = (Wrapper.Ltfil.EXTENSIONLIST *)m_list.ToPointer();
	    
					// Stamp and audio are separate bits of uFlags, so both can be set at once.
					bool result = ((pExtensions->uFlags & Wrapper.Ltfil.EXTENSION_STAMP) == Wrapper.Ltfil.EXTENSION_STAMP  ? true : false);
				
					GC.KeepAlive(this);
				
					return result;
				}
			}
		}

		/// <summary>
		/// Is audio present?
		/// </summary>
		public bool AudioPresent
		{
			get
			{
				unsafe
				{
					Wrapper.Ltfil.EXTENSIONLIST *pExtensions = (Wrapper.Ltfil.EXTENSIONLIST *)m_list.ToPointer();
			    
					bool result = ((pExtensions->uFlags & Wrapper.Ltfil.EXTENSION_AUDIO) == Wrapper.Ltfil.EXTENSION_AUDIO  ? true : false);
				
					GC.KeepAlive(this);
				
					return result;
				}
			}
		}

		/// <summary>
		/// How many audio files are in the list?
		/// </summary>
		public int Count
		{
			get
			{
				unsafe
				{
					Wrapper.Ltfil.EXTENSIONLIST *pExtensions = (Wrapper.Ltfil.EXTENSIONLIST *)m_list.ToPointer();
			    
					int result = pExtensions->uCount;
				
					GC.KeepAlive(this);
				
					return result;
				}
			}
		}

		/// <summary>
		/// Loads a validity stamp, stores the stamp in the image passed in.
		/// </summary>
		/// <param name="image">The image to store the validity stamp.</param>
		public void LoadStamp(Drawing.Image image)
		{
			if (image == null)
			{
				throw new Exception((Exception.CodeConstants)Wrapper.Lterr.ERROR_INV_PARAMETER);
			}

			Wrapper.Ltkrn.BITMAPHANDLE temp = new Wrapper.Ltkrn.BITMAPHANDLE(0);

			int ret = Wrapper.Ltfil.L_LoadExtensionStamp(m_list, ref temp);

			if (ret != Wrapper.Lterr.SUCCESS )
			{
				throw new Exception((Exception.CodeConstants)ret);
			}

			Drawing.Bitmap bitmap = (Drawing.Bitmap)image;

			// The target image is cleared before the stamp bitmap is loaded into it.
			bitmap.Clear();
			bitmap.Load(ref temp) ;

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Get a block of audio data from the specified index.
		/// </summary>
		/// <param name="index">The audio data desired.</param>
		/// <returns>An array of bytes of audio data stored in its original format.</returns>
		public byte[] GetAudio(int index)
		{
			byte[] returnVal = null;

			IntPtr audioData = IntPtr.Zero;
			int sizeOfAudioData = 0;

			// If L_GetExtensionAudio returns L_ERROR_NO_AUDIO then no audio is present
			int ret = Wrapper.Ltfil.L_GetExtensionAudio(m_list, index, ref audioData, ref sizeOfAudioData);

			switch (ret)
			{
				// A file without audio is not an error here. The method returns null instead of
				// throwing.
				case Wrapper.Ltfil.L_ERROR_NO_AUDIO:
				break;

				case Wrapper.Lterr.SUCCESS:
					// Copies the native buffer into managed memory. A size of zero gives an empty
					// array, not null.
					returnVal = new byte[sizeOfAudioData];

					Wrapper.Win32.CopyMemory(returnVal, audioData, sizeOfAudioData);
				break;

				default:
					throw new Exception((Exception.CodeConstants)ret);
			}

			GC.KeepAlive(this);

			return returnVal;
		}
	}
}
