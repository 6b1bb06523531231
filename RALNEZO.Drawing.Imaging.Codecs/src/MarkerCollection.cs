using System;

namespace RALNEZO.Drawing.Imaging.Codecs
{
	/// <summary>
	/// A collection of markers.
	/// </summary>
	public partial class MarkerCollection : IDisposable
	{
		private IntPtr _hMarkers = IntPtr.Zero;

		/// <summary>
		/// Creates an empty MarkerCollection.
		/// </summary>
		public MarkerCollection() 
		{
			Create();
		}		

		/// <summary>
		/// Creates the native marker list that this collection owns.
		/// </summary>
		private void Create()
		{
			int markers = 0;

			int ret = Wrapper.Ltfil.L_CreateMarkers(ref markers);

			if (ret != Wrapper.Lterr.SUCCESS)
			{
				throw new Exception((Exception.CodeConstants)ret);
			}

			_hMarkers = new IntPtr(markers);
		}

		/// <summary>
		/// Internal constructor.
		/// </summary>
		/// <param name="markers">The native marker list handle.</param>
		internal MarkerCollection(IntPtr markers)
		{
			// Takes ownership of the native handle. It is freed when this collection is disposed
			// or finalized.
			_hMarkers = markers;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);

			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~MarkerCollection()
		{
			Dispose(false);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True when called from Dispose.</param>
		protected virtual void Dispose(bool disposing)
		{
			FreeMarkers();
		}

		/// <summary>
		/// Frees the markers collection.
		/// </summary>
		private void FreeMarkers()
		{
			if (_hMarkers != IntPtr.Zero)
			{
				int ret = Wrapper.Ltfil.L_FreeMarkers(_hMarkers);
				
				// The handle is zeroed before the return code is checked. A failed free is never
				// retried, and a later Dispose does nothing.
				_hMarkers = IntPtr.Zero;

				if (ret != Wrapper.Lterr.SUCCESS)
				{
					throw new Exception((Exception.CodeConstants)ret);
				}
			}
		}

		/// <summary>
		/// Deletes count occurrences of the specified marker from a list of markers.
		/// </summary>
		/// <param name="id">The Marker.Id of the markers to delete.</param>
		/// <param name="count">The number of occurrences of the marker to delete.</param>
		public void Delete(int id, int count)	
		{
			int ret = Wrapper.Ltfil.L_DeleteMarker(_hMarkers, id, count);
				
			if (ret != Wrapper.Lterr.SUCCESS)
			{
				throw new Exception((Exception.CodeConstants)ret);
			}
		}

		/// <summary>
		/// Inserts the specified marker.
		/// </summary>
		/// <param name="index">The index to insert the marker.</param>
		/// <param name="marker">The marker to insert.</param>
		public void Insert(int index, Marker marker)
		{
			byte[] data;
			int count;

			if (marker.Data != null)
			{
				// A one-byte placeholder stands in for empty or null data, so the native call
				// never gets a zero-length array. count still gives the real length, 0.
				data = (marker.Data.Length > 0) ? marker.Data : new byte[1];
				count = marker.Data.Length;
			}
			else
			{
				data = new byte[1];
				count = 0;
			}

			int ret = Wrapper.Ltfil.L_InsertMarker(_hMarkers, index, marker.Id, count, data);

			if (ret != Wrapper.Lterr.SUCCESS)
			{
				throw new Exception((Exception.CodeConstants)ret);
			}
		}

		/// <summary>
		/// Gets the count of markers in a file
		/// </summary>
		/// <returns>The marker count.</returns>
		public int MarkerCount
		{
			get
			{
				int count = 0;	
				
				// A collection with no native handle reports zero markers without calling the
				// native layer.
				if (_hMarkers != IntPtr.Zero)
				{
					int ret = Wrapper.Ltfil.L_GetMarkerCount(_hMarkers, ref count);
					
					if (ret != Wrapper.Lterr.SUCCESS)
					{
						throw new Exception((Exception.CodeConstants)ret);
					}
				}
			
				return count;
			}
		}
		
		/// <summary>
		/// Gets the marker at the specified index.
		/// </summary>
		/// <param name="index">The index</param>
		/// <returns>The marker at the index</returns>
		public Marker GetMarker(int index)
		{
			int id = 0;
			int count = 0;

			// The first call passes no buffer and only asks for the id and the data length. The
			// second call fills a buffer of exactly that length.
			int ret = Wrapper.Ltfil.L_GetMarker(_hMarkers, index, ref id, ref count, IntPtr.Zero);
			
			if (ret != Wrapper.Lterr.SUCCESS)
			{
				throw new Exception((Exception.CodeConstants)ret);
			}

			byte[] data = new byte[count];

			// A marker with no data skips the second call and gets an empty array, never null.
			if (count > 0)
			{
				ret = Wrapper.Ltfil.L_GetMarker(_hMarkers, index, ref id, ref count, data);

				if (ret != Wrapper.Lterr.SUCCESS)
				{
					throw new Exception((Exception.CodeConstants)ret);
				}
			}

			Marker marker = new Marker();

			marker.Id = id;
			marker.Data = data;

			return marker;
		}

		/// <summary>
		/// Internal markers member.
		/// </summary>
		internal IntPtr MarkersInternal 
		{
			get
			{
				// Returns the live handle without giving up ownership. After disposal it is
				// IntPtr.Zero.
				return _hMarkers;
			}
		}
	}
}
