using System;

namespace RALNEZO.Drawing.Imaging.Codecs
{
	/// <summary>
	/// Event data raised for each JPEG marker met during a file transform; the handler chooses what
	/// happens next through Action.
	/// </summary>
	public class TransformMarkerEventArgs
	{
		/// <summary>
		/// Specify the action to take after receiving a TransformMarker event.
		/// </summary>
		/// <seealso cref="Action"/>
		public enum ActionConstants
		{
			/// <summary>
			/// If ActionConstants.Default is specified, LEADTOOLS default action will occur.
			/// </summary>
			Default = 0,
			/// <summary>
			/// If ActionConstants.Ignore is specified, LEADTOOLS will ignore the marker and continue transforming the file.
			/// </summary>
			Ignore = 1,
			/// <summary>
			/// If ActionConstants.Abort is specified, LEADTOOLS stop the file transform.
			/// </summary>
			Abort = 2,
		}

		private int m_marker = 0;
		private byte[] m_data = null;
		/// <summary>
		/// Flip is only the initial value; the internal constructor overwrites it with the
		/// transform in progress.
		/// </summary>
		private Codecs.TransformFileConstants m_transform = Codecs.TransformFileConstants.Flip;
		/// <summary>
		/// Starts at Default, so a handler that leaves Action alone gets the default handling.
		/// </summary>
		private TransformMarkerEventArgs.ActionConstants m_action = TransformMarkerEventArgs.ActionConstants.Default;

		/// <summary>
		/// Class constructor. This is the main constructor.
		/// </summary>
		public TransformMarkerEventArgs()
		{
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		internal TransformMarkerEventArgs(int marker, byte[] data, int transform)
		{
			m_marker = marker;
			m_data = data;
			// The raw int is cast without range checking, so values outside TransformFileConstants
			// pass through unchanged.
			m_transform = (Codecs.TransformFileConstants)transform;
		}

		/// <summary>
		/// Specifies the JPEG marker.
		/// </summary>
		public int Marker
		{
			get
			{
				return m_marker;
			}
		}

		/// <summary>
		/// Contains data associated with the JPEG marker.
		/// </summary>
		public byte[] Data
		{
			get
			{
				// Returns the array itself, not a copy, so handler changes to it are visible to
				// the caller.
				return m_data;
			}
		}

		public Codecs.TransformFileConstants Transform
		{
			get
			{
				return m_transform;
			}
		}

		/// <summary>
		/// Action specifies what to do when a JPEG marker is found during transform.
		/// </summary>
		public TransformMarkerEventArgs.ActionConstants Action
		{
			get
			{
				return m_action;
			}
			set
			{
				m_action = value;
			}
		}
	}
}
