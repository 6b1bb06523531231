using System;
using BraraFen;

namespace RALNEZO.Drawing.Imaging.Codecs
{
	/// <summary>
	/// Specifies the type of tag to which a setting refers.
	/// </summary>
	[Serializable()]
	public partial class Tag : IDisposable, ICloneable, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Specifies the Tag element type.
		/// </summary>
		public enum DataTypeConstants
		{
			/// <summary>
			/// The tag type is not specified.
			/// </summary>
			None = 0,
			/// <summary>
			/// Corresponds to TIFF_TYPE_BYTE.
			/// </summary>
			Byte = 1,
			/// <summary>
			/// Corresponds to TIFF_TYPE_ASCII.
			/// </summary>
			Ascii = 2,
			/// <summary>
			/// Corresponds to TIFF_TYPE_SHORT.
			/// </summary>
			UShort = 3,
			/// <summary>
			/// Corresponds to TIFF_TYPE_LONG.
			/// </summary>
			UInt = 4,
			/// <summary>
			/// Corresponds to TIFF_TYPE_RATIONAL.
			/// </summary>
			URational = 5,
			/// <summary>
			/// Corresponds to TIFF_TYPE_SBYTE.
			/// </summary>
			SByte = 6,
			/// <summary>
			/// Corresponds to TIFF_TYPE_UNDEFINED.
			/// </summary>
			Undefined = 7,
			/// <summary>
			/// Corresponds to TIFF_TYPE_SSHORT.
			/// </summary>
			Short = 8,
			/// <summary>
			/// Corresponds to TIFF_TYPE_SLONG.
			/// </summary>
			Int = 9,
			/// <summary>
			/// Corresponds to TIFF_TYPE_SRATIONAL.
			/// </summary>
			Rational = 10,
			/// <summary>
			/// Corresponds to TIFF_TYPE_FLOAT.
			/// </summary>
			Float = 11,
			/// <summary>
			/// Corresponds to TIFF_TYPE_DOUBLE.
			/// </summary>
			Double = 12,
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		public Tag()
		{
		}

		/// <summary>
		/// Releases all resources held by the specified Codecs.Tag object.
		/// </summary>
		~Tag()
		{
			// The finalizer and Dispose share Free, so the native buffer is released exactly once
			// whichever runs first.
			Free();
		}

		/// <summary>
		/// Releases all resources held by the specified Codecs.Tag object.
		/// </summary>
		public void Dispose()
		{
			Free();
			// Free has already released the buffer, so the finalizer has nothing left to do.
			GC.SuppressFinalize(this);
		}

		private unsafe void Free()
		{
			// Free is a no-op when no buffer is held, which makes repeated Dispose or Clear calls
			// harmless.
			if (m_data.ToPointer() != null)
			{
				Win32.Free(m_data.ToInt32());
				// Resetting the pointer and size keeps a later Free from releasing the same block
				// twice.
				m_data = IntPtr.Zero;
				m_dataSize = 0;
			}
			// Keeps the object reachable until the native call returns, so the finalizer cannot
			// free the buffer mid-call.
			GC.KeepAlive(this);
		}

		private DataTypeConstants m_dataType = DataTypeConstants.None;
		/// <summary>
		/// Type of data in this tag
		/// </summary>
		public DataTypeConstants DataType
		{
			get
			{
				GC.KeepAlive(this);
				return m_dataType;
			}
			set
			{
				m_dataType = value;
				// Changing the type discards every typed array and the native buffer, so values of
				// the old type never survive under the new one.
				Clear();
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Clears the data part of this tag
		/// </summary>
		public void Clear()
		{
			// All typed fields are dropped together; at most one of them matches the current
			// DataType.
			m_byteArray = null;
			m_string = null;
			m_shortArray = null;
			m_intArray = null;
			m_floatArray = null;
			m_doubleArray = null;

			Free();
		}

		private byte[] m_byteArray = null;
		/// <summary>
		/// If DataType is Byte, SByte, or Undefined, this will contain the data
		/// </summary>
		public byte[] ByteArray
		{
			get
			{
				byte[] retVal = null;
				// Byte, SByte and Undefined all share one byte array; any other type reads back
				// null, not an exception.
				if ((m_dataType == DataTypeConstants.Byte) ||
					(m_dataType == DataTypeConstants.SByte) ||
					(m_dataType == DataTypeConstants.Undefined))
				{
					retVal = m_byteArray;
				}
				GC.KeepAlive(this);
				return retVal;
			}
			set
			{
				// Setting an array that does not match DataType throws, so DataType must be set
				// first.
				if ((m_dataType == DataTypeConstants.Byte) ||
					(m_dataType == DataTypeConstants.SByte) ||
					(m_dataType == DataTypeConstants.Undefined))
				{
					m_byteArray = value;
				}
				else
				{
					throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.TAG_WRONG_FORMAT);
				}
				GC.KeepAlive(this);
			}
		}

		private string m_string = null;
		/// <summary>
		/// If DataType is Ascii, this will contain the string
		/// </summary>
		public string String
		{
			get
			{
				string retVal = null;
				if (m_dataType == DataTypeConstants.Ascii)
				{
					retVal = m_string;
				}
				GC.KeepAlive(this);
				return retVal;
			}
			set
			{
				if (m_dataType == DataTypeConstants.Ascii)
				{
					m_string = value;
				}
				else
				{
					throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.TAG_WRONG_FORMAT);
				}
				GC.KeepAlive(this);
			}
		}

		private short[] m_shortArray = null;
		/// <summary>
		/// If DataType is UShort or Short, this will contain the data
		/// </summary>
		public short[] ShortArray
		{
			get
			{
				short[] retVal = null;
				// UShort and Short share one signed short array; unsigned values above 32767
				// appear negative.
				if ((m_dataType == DataTypeConstants.Short) ||
					(m_dataType == DataTypeConstants.UShort))
				{
					retVal = m_shortArray;
				}
				GC.KeepAlive(this);
				return retVal;
			}
			set
			{
				if ((m_dataType == DataTypeConstants.Short) ||
					(m_dataType == DataTypeConstants.UShort))
				{
					m_shortArray = value;
				}
				else
				{
					throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.TAG_WRONG_FORMAT);
				}
				GC.KeepAlive(this);
			}
		}

		private int[] m_intArray = null;
		/// <summary>
		/// If DataType is UInt, Int, Rational, or URational, this will contain the data
		/// </summary>
		public int[] IntArray
		{
			get
			{
				int[] retVal = null;
				// Rational and URational also use the int array, two ints per value (numerator
				// then denominator).
				if ((m_dataType == DataTypeConstants.Int) ||
					(m_dataType == DataTypeConstants.UInt) ||
					(m_dataType == DataTypeConstants.Rational) ||
					(m_dataType == DataTypeConstants.URational))
				{
					retVal = m_intArray;
				}
				GC.KeepAlive(this);
				return retVal;
			}
			set
			{
				if ((m_dataType == DataTypeConstants.Int) ||
					(m_dataType == DataTypeConstants.UInt) ||
					(m_dataType == DataTypeConstants.Rational) ||
					(m_dataType == DataTypeConstants.URational))
				{
					m_intArray = value;
				}
				else
				{
					throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.TAG_WRONG_FORMAT);
				}
				GC.KeepAlive(this);
			}
		}

		private float[] m_floatArray = null;
		/// <summary>
		/// If DataType is Float, this will contain the data
		/// </summary>
		public float[] FloatArray
		{
			get
			{
				float[] retVal = null;
				if (m_dataType == DataTypeConstants.Float)
				{
					retVal = m_floatArray;
				}
				GC.KeepAlive(this);
				return retVal;
			}
			set
			{
				if (m_dataType == DataTypeConstants.Float)
				{
					m_floatArray = value;
				}
				else
				{
					throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.TAG_WRONG_FORMAT);
				}
				GC.KeepAlive(this);
			}
		}

		private double[] m_doubleArray = null;
		/// <summary>
		/// If DataType is Double, this will contain the data
		/// </summary>
		public double[] DoubleArray
		{
			get
			{
				double[] retVal = null;
				if (m_dataType == DataTypeConstants.Double)
				{
					retVal = m_doubleArray;
				}
				GC.KeepAlive(this);
				return retVal;
			}
			set
			{
				if (m_dataType == DataTypeConstants.Double)
				{
					m_doubleArray = value;
				}
				else
				{
					throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.TAG_WRONG_FORMAT);
				}
				GC.KeepAlive(this);
			}
		}

		private int m_id = 0;
		/// <summary>
		/// ID of the tag
		/// </summary>
		public int Id
		{
			get
			{
				return m_id;
			}
			set
			{
				CheckValidID(value);
				m_id = value;
			}
		}

		internal static void CheckValidID(int id)
		{
			// Tag ids must fit in an unsigned 16-bit field and zero is rejected, so the valid
			// range is 1 to 65535.
			if (id <= 0 || id > ushort.MaxValue)
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.TAG_WRONG_FORMAT);
			}
		}

		#region RALNEZO internals

		IntPtr m_data = System.IntPtr.Zero;
		internal IntPtr Data
		{
			get
			{
				GC.KeepAlive(this);
				return m_data;
			}
		}

		int m_dataSize = 0;
		internal int DataSize
		{
			get
			{
				GC.KeepAlive(this);
				return m_dataSize;
			}
		}

		internal void GetData()
		{
			switch (m_dataType)
			{
				case DataTypeConstants.Byte:
				case DataTypeConstants.SByte:
				case DataTypeConstants.Undefined:
					// Copies the managed value into m_data, so the native buffer must already be
					// allocated large enough for the current type.
					Win32.CopyMemory(m_data, m_byteArray, m_byteArray.Length);
					break;
				case DataTypeConstants.Ascii:
					System.Text.ASCIIEncoding ae = (System.Text.ASCIIEncoding)System.Text.Encoding.ASCII;
					// Characters outside ASCII are encoded as '?' by Encoding.ASCII.
					byte[] data = ae.GetBytes(m_string);
					// An empty string copies nothing, so an empty buffer is left untouched.
					if (data.Length > 0)
						Win32.CopyMemory(m_data, data, data.Length);
					break;
				case DataTypeConstants.UShort:
				case DataTypeConstants.Short:
					Win32.CopyMemory(m_data, m_shortArray, m_shortArray.Length);
					break;
				case DataTypeConstants.UInt:
				case DataTypeConstants.URational:
				case DataTypeConstants.Int:
				case DataTypeConstants.Rational:
					Win32.CopyMemory(m_data, m_intArray, m_intArray.Length);
					break;
				case DataTypeConstants.Float:
					Win32.CopyMemory(m_data, m_floatArray, m_floatArray.Length);
					break;
				case DataTypeConstants.Double:
					Win32.CopyMemory(m_data, m_doubleArray, m_doubleArray.Length);
					break;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Rebuilds the managed array from the native buffer, sizing it from m_dataSize in bytes.
		/// </summary>
		private void SetData()
		{
			switch (m_dataType)
			{
				case DataTypeConstants.Byte:
				case DataTypeConstants.SByte:
				case DataTypeConstants.Undefined:
					// The new array replaces any earlier managed value of the same type.
					m_byteArray = new byte[m_dataSize];
					Win32.CopyMemory(m_byteArray, m_data, m_dataSize);
					break;
				case DataTypeConstants.Ascii:
					byte[] tmpBytes = new byte[m_dataSize];
					Win32.CopyMemory(tmpBytes, m_data, m_dataSize);
					System.Text.ASCIIEncoding ae = (System.Text.ASCIIEncoding)System.Text.Encoding.ASCII;
					char[] chars = ae.GetChars(tmpBytes);
					m_string = new string(chars);
					break;
				case DataTypeConstants.UShort:
				case DataTypeConstants.Short:
					// Element count is the byte size divided by element width; for example 10
					// bytes give 5 shorts, and an odd trailing byte is dropped.
					m_shortArray = new short[m_dataSize / 2];
					Win32.CopyMemory(m_shortArray, m_data, m_dataSize / 2);
					break;
				case DataTypeConstants.UInt:
				case DataTypeConstants.URational:
				case DataTypeConstants.Int:
				case DataTypeConstants.Rational:
					// Rationals are stored as int pairs, so 16 bytes give 4 ints, i.e. 2
					// rationals.
					m_intArray = new int[m_dataSize / 4];
					Win32.CopyMemory(m_intArray, m_data, m_dataSize / 4);
					break;
				case DataTypeConstants.Float:
					m_floatArray = new float[m_dataSize / 4];
					Win32.CopyMemory(m_floatArray, m_data, m_dataSize / 4);
					break;
				case DataTypeConstants.Double:
					m_doubleArray = new double[m_dataSize / 8];
					Win32.CopyMemory(m_doubleArray, m_data, m_dataSize / 8);
					break;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Creates a Tag with the same id, data type and data. The arrays are shared, as in
		/// Comment.Clone, but the native buffer is not: the clone has none until Allocate.
		/// </summary>
		public object Clone()
		{
			Tag newTag = new Tag();
			newTag.m_id = m_id;
			newTag.m_dataType = m_dataType;
			newTag.m_byteArray = m_byteArray;
			newTag.m_string = m_string;
			newTag.m_shortArray = m_shortArray;
			newTag.m_intArray = m_intArray;
			newTag.m_floatArray = m_floatArray;
			newTag.m_doubleArray = m_doubleArray;
			return newTag;
		}

		/// <summary>
		/// Allocates the native buffer with the size of the data of the current DataType, ready
		/// for GetData to fill.
		/// </summary>
		internal void Allocate()
		{
			Free();

			int size = 0;
			switch (m_dataType)
			{
				case DataTypeConstants.Byte:
				case DataTypeConstants.SByte:
				case DataTypeConstants.Undefined:
					size = m_byteArray.Length;
					break;
				case DataTypeConstants.Ascii:
					size = System.Text.Encoding.ASCII.GetByteCount(m_string);
					break;
				case DataTypeConstants.UShort:
				case DataTypeConstants.Short:
					size = m_shortArray.Length * 2;
					break;
				case DataTypeConstants.UInt:
				case DataTypeConstants.URational:
				case DataTypeConstants.Int:
				case DataTypeConstants.Rational:
					size = m_intArray.Length * 4;
					break;
				case DataTypeConstants.Float:
					size = m_floatArray.Length * 4;
					break;
				case DataTypeConstants.Double:
					size = m_doubleArray.Length * 8;
					break;
			}

			m_data = new IntPtr(Win32.Alloc(size));
			m_dataSize = size;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Copies size bytes of native data into this Tag, as the data of its DataType. The caller
		/// keeps its buffer.
		/// </summary>
		internal void SetData(IntPtr data, int size)
		{
			Free();
			m_data = new IntPtr(Win32.Alloc(size));
			m_dataSize = size;
			Win32.CopyMemory(m_data, data, size);
			SetData();
		}

		/// <summary>
		/// Counts values in TIFF units, so a rational counts once even though it fills two ints.
		/// </summary>
		internal int DataCount
		{
			get
			{
				int retVal = 0;
				switch (m_dataType)
				{
					case DataTypeConstants.Byte:
					case DataTypeConstants.SByte:
					case DataTypeConstants.Undefined:
						retVal = m_dataSize;
						break;
					case DataTypeConstants.Ascii:
						// For Ascii the count is the byte size, including any terminator held in
						// the buffer.
						retVal = m_dataSize;
						break;
					case DataTypeConstants.UShort:
					case DataTypeConstants.Short:
						retVal = m_dataSize / 2;
						break;
					case DataTypeConstants.UInt:
					case DataTypeConstants.Int:
						retVal = m_dataSize / 4;
						break;
					case DataTypeConstants.URational:
					case DataTypeConstants.Rational:
						// Each rational is 8 bytes, so 16 bytes count as 2 values, though SetData
						// makes 4 ints.
						retVal = m_dataSize / 8;
						break;
					case DataTypeConstants.Float:
						retVal = m_dataSize / 4;
						break;
					case DataTypeConstants.Double:
						retVal = m_dataSize / 8;
						break;
				}
				GC.KeepAlive(this);
				return retVal;
			}
		}


		#endregion

		#region ISerializable Members

		/// <summary>
		/// Implements the ISerializable interface and returns the data needed to serialize the image.
		/// </summary>
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Object data not used
		
		}
		#endregion
	}
}
