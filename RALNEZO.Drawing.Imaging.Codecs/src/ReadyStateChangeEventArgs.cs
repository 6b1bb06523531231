using System;
using System.Runtime.Serialization;

namespace RALNEZO.Drawing.Imaging.Codecs
{
	/// <summary>
	/// Provides data for a ready state change.
	/// </summary>
	[Serializable()]
	public class ReadyStateChangeEventArgs : ISerializable
	{
		/// <summary>
		/// Creates a new instance of the ReadyStateChangeEventArgs class.
		/// </summary>
		public ReadyStateChangeEventArgs()
		{
		}

		internal ReadyStateChangeEventArgs(ReadyState state)
		{
			m_state = state;
		}

		/// <summary>
		/// The public constructor leaves the state at Ready. Only the internal constructor sets
		/// another state, and State has no setter.
		/// </summary>
		ReadyState m_state = ReadyState.Ready;

		/// <summary>
		///  Contains the state to which the codec dynamically rendering control has
		///  changed.
		/// </summary>
		public ReadyState State
		{
			get{return m_state;}
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{

		}
	}
}
