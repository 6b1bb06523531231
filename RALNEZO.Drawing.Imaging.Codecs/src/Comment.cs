namespace RALNEZO.Drawing.Imaging.Codecs
{
	using System;
	using System.Runtime.Serialization;
	using System.Text;

	/// <summary>
	/// Represents comment types
	/// </summary>
	[Serializable()]
		public class Comment : ICloneable, ISerializable
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the Comment class.
		/// </summary>
		public Comment()
		{}

		#endregion
		#region ICloneable Members

		/// <summary>
		/// Creates a new Comment instance that is a copy of the
		/// current instance.
		/// </summary>
		/// <returns>A new Comment instance</returns>
		public virtual object Clone() 
		{
			// Copies the type and data type directly rather than through the properties, so the
			// setters' side effects are skipped: DataType would otherwise clear the payload, and
			// Type would repeat the table lookup. The arrays are reference-copied, so the clone
			// and the original share the same array instances. Writing into an element of one is
			// visible through the other. Replacing a whole array through a setter affects only
			// that instance.
			Comment newComment = new Comment();
			newComment.m_dataType = m_dataType;
			newComment.m_type = m_type;
			newComment.m_byteArray = m_byteArray;
			newComment.m_string = m_string;
			newComment.m_shortArray = m_shortArray;
			newComment.m_intArray = m_intArray;
			return newComment;
		}

		#endregion

		/// <summary>
		/// Gets or sets the <see cref="DataType"/> of the comment
		/// </summary>
		public DataTypeConstants DataType
		{
			get
			{
				return m_dataType;
			}
			// Changing the data type always drops every payload field, even when the new value
			// equals the old one. Assign DataType or Type first, then the data.
			set
			{
				m_dataType = value;
				Clear();
			}
		}
		/// <summary>
		/// Clears the comment data
		/// </summary>
		public void Clear()
		{
			// Nulls every payload field regardless of DataType. The typed getters then return null
			// until a setter or Read fills the matching field.
			m_byteArray = null;
			m_string = null;
			m_shortArray = null;
			m_intArray = null;
		}

		#region Properties

		/// <summary>
		/// Gets or sets the comment <see cref="TypeConstants"/>
		/// </summary>
		public TypeConstants Type
		{
			get
			{
				return m_type;
			}
			// Only types present in the comment table are accepted. Any other value throws
			// IndexOutOfRangeException and leaves Type and DataType unchanged. On success,
			// DataType is taken from the table, which clears the stored payload.
			set
			{
				bool found;
				CommentDesc desc = GetCommentDesc(value, out found);
				if(found)
				{
					m_type = value;
					DataType = desc.DataType;
				}
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="string"/> data of the comment
		/// </summary>
		public string String 
		{
			// Returns null unless DataType is SZ, so a null result does not by itself mean the
			// string is empty or absent.
			get
			{
				if(m_dataType != DataTypeConstants.SZ)
					return null;
				return m_string; 
			} 
			// Allowed only while DataType is SZ. Otherwise it throws BAD_PARAMETER, and the other
			// payload fields stay untouched.
			set
			{
				if(m_dataType != DataTypeConstants.SZ)
					throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.L_ERROR_BAD_PARAMETER);	
				m_string = value; 
			}
		}

		/// <summary>
		/// Gets IntArray of comment data.
		/// </summary>
		public int[] IntArray
		{
			// Valid for both Rational and URational. The array stores numerator and denominator
			// pairs as consecutive ints.
			get
			{
				if(m_dataType != DataTypeConstants.Rational && m_dataType != DataTypeConstants.URational)
					return null;
				return m_intArray;
			}
			// Allowed only for the two fraction data types. The array length should be even,
			// because Read reconstructs fractions from 8-byte pairs.
			set
			{
				if(m_dataType != DataTypeConstants.Rational && m_dataType != DataTypeConstants.URational)
					throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.L_ERROR_BAD_PARAMETER);	
				m_intArray = value;
			}
		}

		/// <summary>
		/// Gets byte array of comment data.
		/// </summary>
		public byte[] ByteArray
		{
			// Returns null unless DataType is Byte. SZ comments also start as bytes in Read, but
			// only the decoded string is exposed for them.
			get
			{
				if(m_dataType != DataTypeConstants.Byte)
					return null;
				return m_byteArray;
			}
			set
			{
				if(m_dataType != DataTypeConstants.Byte)
					throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.L_ERROR_BAD_PARAMETER);	
				m_byteArray = value;
			}
		}

		/// <summary>
		/// Gets or sets the shot arrayof comment data.
		/// </summary>
		public short[] ShortArray
		{
			// Returns null unless DataType is Short.
			get
			{
				if(m_dataType != DataTypeConstants.Short)
					return null;
				return m_shortArray;
			}
			set
			{
				if(m_dataType != DataTypeConstants.Short)
					throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.L_ERROR_BAD_PARAMETER);	
				m_shortArray = value;
			}
		}

		#endregion
		#region Internal

		#region Methods

		/// <summary>
		/// Reads one comment either from a file (fromFile true) or from the codec's pending comment
		/// settings (fromFile false). The first call passes a null buffer and zero size to ask for
		/// the byte length. A second call then fills a buffer sized from that answer. The result is
		/// null when the entry is absent (length 0). A negative length is an error code and is
		/// thrown as-is.
		/// </summary>
		internal static Comment Read(string fileName, BraraFen.Ltfil.LOADFILEOPTION loadOptions, TypeConstants type, bool fromFile)
		{
			int comType = (int)type;
			int length = 0;

			if(fromFile)
				length = BraraFen.Ltfil.L_ReadFileComment(fileName, comType, IntPtr.Zero, 0, ref loadOptions);
			else
			{
				// Only the pending-settings path checks the upper bound, so All (65535) and any
				// value past Last are rejected here. The file path passes them on unchanged.
				if(comType > (int)TypeConstants.Last)
					throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.L_ERROR_BAD_PARAMETER);
				length = BraraFen.Ltfil.L_GetComment(comType, IntPtr.Zero, 0);
			}

			if(length == 0)
				return null;

			// Negative lengths are the native error codes, so the value casts directly to
			// CodeConstants.
			if(length < 0)
				throw new RALNEZO.Exception((RALNEZO.Exception.CodeConstants)length);

			int toReturn = (int)RALNEZO.Exception.CodeConstants.L_ERROR_NO_ERROR;

			Comment comment = new Comment();
			// Setting Type also sets DataType from the table, which clears all payload fields. The
			// payload must therefore be filled only after this point.
			comment.Type = type;

			bool found;
			CommentDesc desc = GetCommentDesc(type, out found);

			if(found)
				comment.DataType = desc.DataType;
			else
				comment.DataType = DataTypeConstants.Byte;
			
			switch(comment.DataType)
			{
				case DataTypeConstants.Short:
					// Shorts are 2 bytes each, so an odd byte count cannot be split and yields an
					// empty array instead of a read. For example, a length of 6 gives 3 shorts.
					if(length <= 0 || ((length % 2) != 0))
						comment.m_shortArray = new short[0];
					else
					{
						comment.m_shortArray = new short[length/2];
						if(fromFile)
						{
							toReturn = BraraFen.Ltfil.L_ReadFileComment(fileName, comType, comment.m_shortArray, length, ref loadOptions);
							// The native reader returns a non-negative count on success and a
							// negative code on failure. Any non-negative result is folded into
							// NO_ERROR, so only negative values reach the throw below.
							if(toReturn >= 0)
								toReturn = (int)RALNEZO.Exception.CodeConstants.L_ERROR_NO_ERROR;
						}
						else
						{
							toReturn = BraraFen.Ltfil.L_GetComment(comType, comment.m_shortArray, length);
							if(toReturn >= 0)
								toReturn = (int)RALNEZO.Exception.CodeConstants.L_ERROR_NO_ERROR;
						}
							
						if(toReturn != (int)RALNEZO.Exception.CodeConstants.L_ERROR_NO_ERROR)
							throw new RALNEZO.Exception((RALNEZO.Exception.CodeConstants)toReturn);
					}

					break;
				case DataTypeConstants.URational:
				case DataTypeConstants.Rational:
					// A fraction is a numerator and a denominator of 4 bytes each, so the byte
					// count must be a multiple of 8. The array holds ints, not pairs: for example,
					// 24 bytes gives 6 ints, which is 3 fractions. Even indexes are numerators and
					// odd indexes are denominators.
					if(length <= 0 || ((length % 8) != 0))
						comment.m_intArray = new int[0];
					else
					{
						comment.m_intArray = new int[length/4];
						if(fromFile)
						{
							toReturn = BraraFen.Ltfil.L_ReadFileComment(fileName, comType, comment.m_intArray, length, ref loadOptions);
							if(toReturn >= 0)
								toReturn = (int)RALNEZO.Exception.CodeConstants.L_ERROR_NO_ERROR;
						}
						else
						{
							toReturn = BraraFen.Ltfil.L_GetComment(comType, comment.m_intArray, length);
							if(toReturn >= 0)
								toReturn = (int)RALNEZO.Exception.CodeConstants.L_ERROR_NO_ERROR;
						}
							
						if(toReturn != (int)RALNEZO.Exception.CodeConstants.L_ERROR_NO_ERROR)
							throw new RALNEZO.Exception((RALNEZO.Exception.CodeConstants)toReturn);
					}

					break;
				// Covers Byte and SZ. Both are read as raw bytes first, and SZ is then converted
				// to a string.
				default:
					if(length <= 0)
					{
						if(comment.DataType == DataTypeConstants.Byte)
							comment.m_byteArray = new byte[0];
						else
							comment.m_string = "";
					}
					else
					{
						// The buffer is exactly the size reported by the probe call, so the second
						// call cannot write past it.
						comment.m_byteArray = new byte[length];

						if(fromFile)
						{
							toReturn = BraraFen.Ltfil.L_ReadFileComment(fileName, comType, comment.m_byteArray, length, ref loadOptions);
							if(toReturn >= 0)
								toReturn = (int)RALNEZO.Exception.CodeConstants.L_ERROR_NO_ERROR;
						}
						else
						{
							toReturn = BraraFen.Ltfil.L_GetComment(comType, comment.m_byteArray, length);
							if(toReturn >= 0)
								toReturn = (int)RALNEZO.Exception.CodeConstants.L_ERROR_NO_ERROR;
						}
							
						if(toReturn != (int)RALNEZO.Exception.CodeConstants.L_ERROR_NO_ERROR)
							throw new RALNEZO.Exception((RALNEZO.Exception.CodeConstants)toReturn);

						// SZ data arrives with its terminating zero and possibly zero padding.
						// Every trailing zero byte is trimmed before decoding, so "AB\0\0" becomes
						// "AB". An all-zero buffer yields an empty string. Zero bytes in the
						// middle are kept.
						if(comment.DataType != DataTypeConstants.Byte)
						{
							// Decoding uses ASCII, so bytes above 127 do not come through as their
							// original values.
							ASCIIEncoding encoding = (ASCIIEncoding)Encoding.ASCII;
							int l = comment.m_byteArray.Length;
							while(l > 0)
							{
								if(comment.m_byteArray[l-1] != 0)
									break;
								l--;
							}
							char[] result = encoding.GetChars(comment.m_byteArray, 0, l);
							comment.m_string = new String(result);
						}
					}
					break;
			}
			
			return comment;
		}

		/// <summary>
		/// Hands one comment to the codec's pending settings for saving. A null comment clears that
		/// type by sending a null buffer with zero size. Otherwise the comment's Type must equal
		/// type and its DataType must match the table. Anything else throws BAD_PARAMETER before
		/// any native call is made.
		/// </summary>
		internal static void Set(TypeConstants type, Comment comment)
		{
			// A comment built for one type cannot be stored under another, even if both share a
			// data type.
			if(comment != null && comment.Type != type)
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.L_ERROR_BAD_PARAMETER);

			int comType = (int)type;
			if(comType > (int)TypeConstants.Last)
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.L_ERROR_BAD_PARAMETER);

			int toReturn = (int)RALNEZO.Exception.CodeConstants.L_ERROR_NO_ERROR;
			
			if(comment == null)
			{
				toReturn = BraraFen.Ltfil.L_SetComment(comType, IntPtr.Zero, 0);
				if(toReturn >= 0)
					toReturn = (int)RALNEZO.Exception.CodeConstants.L_ERROR_NO_ERROR;

				if(toReturn != (int)RALNEZO.Exception.CodeConstants.L_ERROR_NO_ERROR)
					throw new RALNEZO.Exception((RALNEZO.Exception.CodeConstants)toReturn);
			}
			else
			{
				bool found;
				CommentDesc desc = GetCommentDesc(type, out found);

				DataTypeConstants dataType;
				// Types not in the table fall back to Byte, matching the fallback in Read, so both
				// directions agree on the layout.
				if(found)
					dataType = desc.DataType;
				else
					dataType = DataTypeConstants.Byte;
				
				if(comment.DataType != dataType)
					throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.L_ERROR_BAD_PARAMETER);

				switch(dataType)
				{
					case DataTypeConstants.URational:
					case DataTypeConstants.Rational:
						// The size is in bytes, with 4 per int, so 3 fractions (6 ints) are sent
						// as 24 bytes. Read only accepts this data back when the size is a
						// multiple of 8, so the int array should hold whole numerator and
						// denominator pairs.
						toReturn = BraraFen.Ltfil.L_SetComment(comType, comment.m_intArray, comment.m_intArray.Length*4);
						if(toReturn >= 0)
							toReturn = (int)RALNEZO.Exception.CodeConstants.L_ERROR_NO_ERROR;
						break;

					case DataTypeConstants.Byte:
						toReturn = BraraFen.Ltfil.L_SetComment(comType, comment.m_byteArray, comment.m_byteArray.Length);
						if(toReturn >= 0)
							toReturn = (int)RALNEZO.Exception.CodeConstants.L_ERROR_NO_ERROR;
						break;

					case DataTypeConstants.Short:
						// The size is in bytes, with 2 per short.
						toReturn = BraraFen.Ltfil.L_SetComment(comType, comment.m_shortArray, comment.m_shortArray.Length*2);
						if(toReturn >= 0)
							toReturn = (int)RALNEZO.Exception.CodeConstants.L_ERROR_NO_ERROR;
						break;

					// The string is encoded as ASCII and one zero byte is appended as the
					// terminator. For example, "abc" is sent as 4 bytes. Read strips that
					// terminator again, so a string round-trips without growing. Characters
					// outside ASCII are replaced during encoding.
					case DataTypeConstants.SZ:
						ASCIIEncoding encoding = (ASCIIEncoding)Encoding.ASCII;
						byte []text = encoding.GetBytes(comment.m_string);
						// The new array starts zeroed, so its last byte is already the terminator
						// after the copy.
						byte []data = new byte[text.Length + 1];
						Array.Copy(text, data, text.Length);
						toReturn = BraraFen.Ltfil.L_SetComment(comType, data, data.Length);
						if(toReturn >= 0)
							toReturn = (int)RALNEZO.Exception.CodeConstants.L_ERROR_NO_ERROR;
						break;

				}
				
				if(toReturn != (int)RALNEZO.Exception.CodeConstants.L_ERROR_NO_ERROR)
					throw new RALNEZO.Exception((RALNEZO.Exception.CodeConstants)toReturn);
			}
		}
		#endregion

		#endregion
		#region ISerializable Members

		/// <summary>
		/// Writes nothing into the serialization info, so no field of the comment is carried
		/// through ISerializable.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{}
		#endregion

		#region Fields

		/// <summary>
		/// IPTC separator
		/// </summary>
		public const int IptcSeparator = 1;

		/// <summary>
		/// At most one of these payload fields is meaningful at a time, namely the one selected by
		/// m_dataType. Clear resets all four.
		/// </summary>
		private string m_string = null;
		private int[] m_intArray = null;
		private short[] m_shortArray = null; 
		private byte[] m_byteArray = null; 
		/// <summary>
		/// The default pair is Misc with Byte. The table lists Misc as SZ, so a new Comment's data
		/// type differs from what Type = Misc would set.
		/// </summary>
		private TypeConstants m_type = TypeConstants.Misc;
		private DataTypeConstants m_dataType = DataTypeConstants.Byte;

		#endregion

		#region Public definitions

		/// <summary>
		/// Data type constants
		/// </summary>
		public enum DataTypeConstants
		{
			/// <summary>
			/// Null terminted ASCII characters
			/// </summary>
			SZ,
			/// <summary>
			/// A couple of unsigned longs
			/// </summary>
			URational,
			/// <summary>
			/// A couple of signed longs
			/// </summary>
			Rational,
			/// <summary>
			/// A number of unsigned actually char
			/// </summary>
			Byte,
			/// <summary>
			/// A number of signed short
			/// </summary>
			Short,
		}
		/// <summary>
		/// Comment type constants
		/// </summary>
		public enum TypeConstants
		{
			/// <summary>
			/// First comment type constant
			/// </summary>
			First = 0,
			/// <summary>
			/// Person who created the image, stored as ASCII bytes
			/// </summary>
			SzArtist = 0,
			/// <summary>
			/// Copyright holder, stored as ASCII bytes
			/// </summary>
			SzCopyright = 1,
			/// <summary>
			/// Date and time of image creation, stored as ASCII bytes
			/// </summary>
			SzDateTime = 2,
			/// <summary>
			/// Image description, stored as ASCII bytes
			/// </summary>
			SzDesc = 3,
			/// <summary>
			/// Computer/operating system of the host computer, stored as ASCII bytes
			/// </summary>
			SzHostComp = 4,
			/// <summary>
			/// Scanner/digitizer manufacturer, stored as ASCII bytes
			/// </summary>
			SzMake = 5,
			/// <summary>
			/// Scanner/digitizer model name or number, stored as ASCII bytes
			/// </summary>
			SzModel = 6,
			/// <summary>
			/// Name of the document that image was scanned from, stored as ASCII bytes
			/// </summary>
			SzNameOfDoc = 7,
			/// <summary>
			/// Name of the page of the document that the image was scanned from, stored as ASCII bytes
			/// </summary>
			SzNameOfPage = 8,
			/// <summary>
			/// Names and version number of the software package(s) used to create the image, stored as ASCII bytes
			/// </summary>
			SzSoftware = 9,
			/// <summary>
			/// Patient Name, stored as ASCII bytes
			/// </summary>
			SzPatientName = 10,
			/// <summary>
			/// Patient Id, stored as ASCII bytes
			/// </summary>
			SzPatientId = 11,
			/// <summary>
			/// Patient Date Of Birth, stored as ASCII bytes
			/// </summary>
			SzPatientBirthDate = 12,
			/// <summary>
			/// Patient Sex, stored as ASCII bytes
			/// </summary>
			SzPatientSex = 13,
			/// <summary>
			/// Study Instance ID, stored as ASCII bytes
			/// </summary>
			SzStudyInstance = 14,
			/// <summary>
			/// Study Date, stored as ASCII bytes
			/// </summary>
			SzStudyDate = 15,
			/// <summary>
			/// Study Time, stored as ASCII bytes
			/// </summary>
			SzStudyTime = 16,
			/// <summary>
			/// Study Referring Physician, stored as ASCII bytes
			/// </summary>
			SzStudyReferringPhysician = 17,
			/// <summary>
			/// Series Modality, stored as ASCII bytes
			/// </summary>
			SzSeriesModality = 18,
			/// <summary>
			/// Series ID, stored as ASCII bytes
			/// </summary>
			SzSeriesId = 19,
			/// <summary>
			/// Series Number, stored as ASCII bytes
			/// </summary>
			SzSeriesNumber = 20,
			/// <summary>
			/// Version Id as stored in EXIF41, stored as Byte bytes
			/// </summary>
			ExifVersion = 21,
			/// <summary>
			/// Date and time of original image, stored as ASCII bytes
			/// </summary>
			SzDateTimeOriginal = 22,
			/// <summary>
			/// Date and time of digital data generation, stored as ASCII bytes
			/// </summary>
			SzDateTimeDigitized = 23,
			/// <summary>
			/// Shutter speed, stored as fraction
			/// </summary>
			ShutterSpeedValue = 24,
			/// <summary>
			/// Lens aperture in APEX value, stored as fraction APEX
			/// </summary>
			Aperture = 25,
			/// <summary>
			/// Value of brightness, stored as fraction, APEX
			/// </summary>
			Brightness = 26,
			/// <summary>
			/// Exposure Bias, stored as fraction, APEX
			/// </summary>
			ExposureBias = 27,
			/// <summary>
			/// Smallest lens aperture ability, stored as fraction APEX
			/// </summary>
			MaxAperture = 28,
			/// <summary>
			/// Distance to subject in meters, stored as fraction
			/// </summary>
			SubjectDistance = 29,
			/// <summary>
			/// Metering mode, stored as Short
			/// </summary>
			MeteringMode = 30,
			/// <summary>
			/// Kind of light sources, stored as Short
			/// </summary>
			LightSource = 31,
			/// <summary>
			/// Existence of flashlight, stored as Short
			/// </summary>
			Flash = 32,
			/// <summary>
			/// Focal length of lens in millimeters, stored as fraction
			/// </summary>
			FocalLength = 33,
			/// <summary>
			/// Exposure time in seconds, stored as fraction
			/// </summary>
			ExposureTime = 34,
			/// <summary>
			/// F number, stored as fraction
			/// </summary>
			FNumber = 35,
			/// <summary>
			/// Maker dependent internal data, stored as Byte bytes
			/// </summary>
			MakerNote = 36,
			/// <summary>
			/// Unclassified user comments, stored as Byte bytes
			/// </summary>
			UserComment = 37,
			/// <summary>
			/// Supplemental data corresponding to tag 306, stored as ASCII bytes
			/// </summary>
			SzSubsecTime = 38,
			/// <summary>
			/// Supplemental data corresponding to tag 36867, stored as ASCII bytes
			/// </summary>
			SzSubsecTimeOriginal = 39,
			/// <summary>
			/// Supplemental data corresponding to tag 36868, stored as ASCII bytes
			/// </summary>
			SzSubsecTimeDigitized = 40,
			/// <summary>
			/// GPS tag version, stored as Byte bytes
			/// </summary>
			GpsVersionId = 41,
			/// <summary>
			/// North or south latitude, stored as ASCII bytes
			/// </summary>
			GpsLatitudeRef = 42,
			/// <summary>
			/// Latitude, stored as fraction
			/// </summary>
			GpsLatitude = 43,
			/// <summary>
			/// East or west longitude, stored as ASCII bytes
			/// </summary>
			GpsLongitudeRef = 44,
			/// <summary>
			/// Longitude, stored as fraction
			/// </summary>
			GpsLongitude = 45,
			/// <summary>
			/// Altitude reference, stored as Byte bytes
			/// </summary>
			GpsAltitudeRef = 46,
			/// <summary>
			/// Altitude, stored as fraction
			/// </summary>
			GpsAltitude = 47,
			/// <summary>
			/// Time as UTC, stored as fraction
			/// </summary>
			GpsTimeStamp = 48,
			/// <summary>
			/// Satellites used for measurement, stored as ASCII bytes
			/// </summary>
			GpsSatellites = 49,
			/// <summary>
			/// Receiver status, stored as ASCII bytes
			/// </summary>
			GpsStatus = 50,
			/// <summary>
			/// Measurement mode, stored as ASCII bytes
			/// </summary>
			GpsMeasureMode = 51,
			/// <summary>
			/// Measurement precision, stored as fraction
			/// </summary>
			GpsDop = 52,
			/// <summary>
			/// Speed unit, stored as ASCII bytes
			/// </summary>
			GpsSpeedRef = 53,
			/// <summary>
			/// Speed of GPS receiver, stored as fraction
			/// </summary>
			GpsSpeed = 54,
			/// <summary>
			/// Reference for direction of movement, stored as ASCII bytes
			/// </summary>
			GpsTrackRef = 55,
			/// <summary>
			/// Direction of movement, stored as fraction
			/// </summary>
			GpsTrack = 56,
			/// <summary>
			/// Reference for direction of image, stored as ASCII bytes
			/// </summary>
			GpsImgDirectionRef = 57,
			/// <summary>
			/// Direction of image, stored as fraction
			/// </summary>
			GpsImgDirection = 58,
			/// <summary>
			/// Geodetic survey data used, stored as ASCII bytes
			/// </summary>
			GpsMapDatum = 59,
			/// <summary>
			/// Reference for latitude of destination, stored as ASCII bytes
			/// </summary>
			GpsDestLatitudeRef = 60,
			/// <summary>
			/// Latitude of destination, stored as fraction
			/// </summary>
			GpsDestLatitude = 61,
			/// <summary>
			/// Reference for longitude of destination, stored as ASCII bytes
			/// </summary>
			GpsDestLongitudeRef = 62,
			/// <summary>
			/// Longitude of destination, stored as fraction
			/// </summary>
			GpsDestLongitude = 63,
			/// <summary>
			/// Reference for bearing of destination, stored as ASCII bytes
			/// </summary>
			GpsDestBearingRef = 64,
			/// <summary>
			/// Bearing of destination, stored as fraction
			/// </summary>
			GpsDestBearing = 65,
			/// <summary>
			/// Reference for distance to destination, stored as ASCII bytes
			/// </summary>
			GpsDestDistanceRef = 66,
			/// <summary>
			/// Distance to destination, stored as fraction
			/// </summary>
			GpsDestDistance = 67,
			/// <summary>
			/// Color space information, stored as Short
			/// </summary>
			ColorSpace = 150+9,
			/// <summary>
			/// Exposure program, stored as Short
			/// </summary>
			ExposureProgram = 150+10,
			/// <summary>
			/// Spectral sensitivity, stored as ASCII bytes
			/// </summary>
			SzSpectralSensitivity = 150+11,
			/// <summary>
			/// ISO speed ratings, stored as Short
			/// </summary>
			IsoSpeedRatings = 150+12,
			/// <summary>
			/// Optoelectoric conversion factor. stored as Byte
			/// </summary>
			OptoElectricCoefficient = 150+13,
			/// <summary>
			/// Related audio file, stored as ASCII bytes
			/// </summary>
			SzRelatedSoundFile = 150+14,
			/// <summary>
			/// Strobe energy, stored as fraction, 
			/// </summary>
			FlashEnergy = 150+15,
			/// <summary>
			/// Spatial frequency response, stored as Byte
			/// </summary>
			SpatialFrequencyResponse = 150+16,
			/// <summary>
			/// Focal plane X resolution, stored as fraction
			/// </summary>
			FocalPlaneXResolution = 150+17,
			/// <summary>
			/// Focal plane Y resolution, stored as fraction
			/// </summary>
			FocalPlaneYResolution = 150+18,
			/// <summary>
			/// Subject location, stored as Short
			/// </summary>
			SubjectLocation = 150+19,
			/// <summary>
			/// Exposture index, stored as Short
			/// </summary>
			ExposureIndex = 150+20,
			/// <summary>
			/// Sensing method, stored as Short
			/// </summary>
			SensingMethod = 150+21,
			/// <summary>
			/// File source, stored as Short
			/// </summary>
			FileSource = 150+22,
			/// <summary>
			/// Scene type, stored as Byte
			/// </summary>
			SceneType = 150+23,
			/// <summary>
			/// CFA pattern, stored as Byte
			/// </summary>
			CfaPattern = 150+24,
			/// <summary>
			/// title, stored as ASCII bytes
			/// </summary>
			SzTitle = 150+25,
			/// <summary>
			/// disclaimer, stored as ASCII bytes
			/// </summary>
			SzDisclaimer = 150+26,
			/// <summary>
			/// warning, stored as ASCII bytes
			/// </summary>
			SzWarning = 150+27,
			/// <summary>
			/// Any miscelaneous data.
			/// </summary>
			Misc = 150+28,
			/// <summary>
			/// JPEG 2000 binary comment, stored as Byte
			/// </summary>
			J2kBinary = 150+29,
			/// <summary>
			/// JPEG 2000 Latin comment, stored as Byte
			/// </summary>
			J2kLatin = 150+30,
			/// <summary>
			/// First IPTC tag. 
			/// </summary>
			IptcFirst = 150+31,
			/// <summary>
			/// A binary number identifying the version of interface used. Count =2
			/// </summary>
			IptcVersion = 150+31,
			/// <summary>
			/// Provides a numeric value for the Object Type Reference.
			/// </summary>
			IptcObjectTypeReference = 181+1,
			/// <summary>
			/// Provides a numeric value for the Object Attribute Reference.
			/// </summary>
			IptcObjectAttributeReference = 181+2,
			/// <summary>
			/// Used to provide an alphanumeric name for the object.
			/// </summary>
			IptcObjectName = 181+3,
			/// <summary>
			/// Use to inform subsequent users whether the provided object is controlled by the originating service.
			/// </summary>
			IptcEditStatus = 181+4,
			/// <summary>
			/// Indicates the editorial urgency of the content of the objectData.
			/// </summary>
			IptcEditorialUpdate = 181+5,
			/// <summary>
			/// Specifies the editorial urgency of the content of the object data.
			/// </summary>
			IptcUrgency = 181+6,
			/// <summary>
			/// Identifies one or more Subjects from the IPTC Subject-NewsCodes taxonomy to categorize the content.
			/// </summary>
			IptcSubjectReference = 181+7,
			/// <summary>
			/// Identifies the subject of the object data in the opinion of the provider with the ManagedCVEntry NAR0004 (http://cv.iptc.org/newscodes/category/)
			/// </summary>
			IptcCategory = 181+8,
			/// <summary>
			/// Identifies supplemental categories further refining the subject of the object data.
			/// </summary>
			IptcSupplementalCategory = 181+9,
			/// <summary>
			/// Identifies content that is expected to recur often and predictably.
			/// </summary>
			IptcFixtureIdentifier = 181+10,
			/// <summary>
			/// Used to indicate specific information retrieval words.
			/// </summary>
			IptcKeywords = 181+11,
			/// <summary>
			/// These two members have no documentation of their own. Both are listed in the table
			/// as SZ with variable count.
			/// </summary>
			IptcContentLocationCode = 181+12,
			IptcContentLocationName = 181+13,
			/// <summary>
			/// To indicate the date when the content should be made public.
			/// </summary>
			IptcReleaseDate = 181+14,
			/// <summary>
			/// To indicate the time when the content should be made public.
			/// </summary>
			IptcReleaseTime = 181+15,
			/// <summary>
			/// To indicate the date after which the content should no longer be used.
			/// </summary>
			IptcExpirationDate = 181+16,
			/// <summary>
			/// To indicate the time after which the content should no longer be used
			/// </summary>
			IptcExpirationTime = 181+17,
			/// <summary>
			/// Of either a constraint (e.g. embargoed until 00.01 BST August 2 2007) or a hold (Hold for Sunday publication).
			/// </summary>
			IptcSpecialInstructions = 181+18,
			/// <summary>
			/// Used to convey management advice
			/// </summary>
			IptcActionAdvised = 181+19,
			/// <summary>
			/// Identifies a Service Identifier of a prior envelope to which the current object refers.
			/// </summary>
			IptcReferenceService = 181+20,
			/// <summary>
			/// Identifies the date of a prior envelope to which the current object refers.
			/// </summary>
			IptcReferenceDate = 181+21,
			/// <summary>
			/// Identifies the Envelope Number of a prior envelope to which the current object refers.
			/// </summary>
			IptcReferenceNumber = 181+22,
			/// <summary>
			/// Identifies one or more creation dates to help in archiving process.
			/// </summary>
			IptcDateCreated = 181+23,
			/// <summary>
			/// Identifies one or more creation times to help in archiving process.
			/// </summary>
			IptcTimeCreated = 181+24,
			/// <summary>
			/// Identifies one or more dates to help in archiving process.
			/// </summary>
			IptcDigitalCreationData = 181+25,
			/// <summary>
			/// Identifies one or more digital creation dates to help in archiving process.
			/// </summary>
			IptcDigitalCreationTime = 181+26,
			/// <summary>
			/// Identifies the program used to originate the object data.
			/// </summary>
			IptcOriginatingProgram = 181+27,
			/// <summary>
			/// Identifies the version of the program used to originate the object data.
			/// </summary>
			IptcProgramVerion = 181+28,
			/// <summary>
			/// To describe the workflow status of an object
			/// </summary>
			IptcObjectCycle = 181+29,
			/// <summary>
			/// Used to identify name of the creator of the image.
			/// </summary>
			IptcByLine = 181+30,
			/// <summary>
			/// Used to identify title of the creator of the image.
			/// </summary>
			IptcByLineTitle = 181+31,
			/// <summary>
			/// Identifies the city the content is related to.
			/// </summary>
			IptcCity = 181+32,
			/// <summary>
			/// Identifies the sublocation the content is related to.
			/// </summary>
			IptcSubLocation = 181+33,
			/// <summary>
			/// Identifies the state or province the content is related to.
			/// </summary>
			IptcProvinceState = 181+34,
			/// <summary>
			/// Identifies the ISO 3166 Country Code (NAR0002) the content is related to. The code is extracted from ManagedCVEntry NAR0002
			/// </summary>
			IptcPrimaryLocationCode = 181+35,
			/// <summary>
			/// Identifies the Country/Primary Location Name the content is related to based on ISO 3166 Country Code (NAR0002).
			/// </summary>
			IptcPrimaryLocationName = 181+36,
			/// <summary>
			/// To identify original transmission reference. 
			/// </summary>
			IptcOriginalTransmissionReference = 181+37,
			/// <summary>
			/// A publishable short title summarising the content of an object.
			/// </summary>
			IptcHeadLine = 181+38,
			/// <summary>
			/// Identifies the provider of the objectData, not necessarily the owner/creator.
			/// </summary>
			IptcCredit = 181+39,
			/// <summary>
			/// Identifies the original owner of the intellectual content of the objectData.
			/// </summary>
			IptcSource = 181+40,
			/// <summary>
			/// Identifies the copyright as indicated by the owner of the intellectual content of the objectData.
			/// </summary>
			IptcCopyright = 181+41,
			/// <summary>
			/// Identifies the person or organisation which can provide further background information on the object data.
			/// </summary>
			IptcContact = 181+42,
			/// <summary>
			/// A textual description including captions of a subject for the content suitable for publication or broadcast with the objectData.
			/// </summary>
			IptcCcaption = 181+43,
			/// <summary>
			/// A textual description, including captions of the object data, as written by the originator of the objectData.
			/// </summary>
			IptcAuthor = 181+44,
			/// <summary>
			/// Language identifier.
			/// </summary>
			IptcLanguageIdentifier = 181+45,
			/// <summary>
			/// Last IPTC tag. 
			/// </summary>
			IptcLast = 181+45,
			/// <summary>
			/// SubjectArea.
			/// </summary>
			SubjectArea = 150+77,
			/// <summary>
			/// custom rendered
			/// </summary>
			CustomRendered = 150+78,
			/// <summary>
			/// exposure mode
			/// </summary>
			ExposureMode = 150+79,
			/// <summary>
			/// white balance
			/// </summary>
			WhiteBalance = 150+80,
			/// <summary>
			/// digital zoom ratio
			/// </summary>
			DigitalZoomRatio = 150+81,
			/// <summary>
			/// focal length in 35mm film
			/// </summary>
			FocalLengthIn35mmFilm= 150+82,
			/// <summary>
			/// scene capture type
			/// </summary>
			SceneCaptureType = 150+83,
			/// <summary>
			/// gain control
			/// </summary>
			GainControl = 150+84,
			/// <summary>
			/// contrast
			/// </summary>
			Contrast = 150+85,
			/// <summary>
			/// saturation
			/// </summary>
			Saturation = 150+86,
			/// <summary>
			/// sharpness
			/// </summary>
			Sharpness = 150+87,
			/// <summary>
			/// device setting description
			/// </summary>
			DeviceSettingDescription = 150+88,
			/// <summary>
			/// subject distance range
			/// </summary>
			SubjectDistanceRange = 150+89,
			/// <summary>
			/// unique image ID
			/// </summary>
			ImageUniqueId = 150+90,
			/// <summary>
			/// GPS processing method
			/// </summary>
			GpsProcessingMethod = 150+91,
			/// <summary>
			/// GPS area information
			/// </summary>
			GpsAreaInformation = 150+92,
			/// <summary>
			/// GPS date stamp
			/// </summary>
			GpsDateStamp = 150+93,
			/// <summary>
			/// GPS differential correction
			/// </summary>
			GpsDifferential = 150+94,
			/// <summary>
			/// Last comment type constant
			/// </summary>
			Last = 150+94,
			/// <summary>
			/// All commentaries.
			/// </summary>
			All = 65535
		};

		#endregion
		#region Definition of CommentDesc structure

		/// <summary>
		/// One row of the type table. Count is the number of values the type holds, with 0 for
		/// variable length, and is not consulted by the shown code.
		/// </summary>
		private struct CommentDesc
		{
			public DataTypeConstants DataType;
			public int Count;
			public TypeConstants Type;

			public CommentDesc(DataTypeConstants dataType, int count, TypeConstants type)
			{
				DataType = dataType;
				Count = count;
				Type = type;
			}
		}

		#endregion
		#region CommentDesc	initialization

		/// <summary>
		/// Linear search of m_commentDesc, where the first entry whose Type equals the request
		/// wins. When nothing matches, found is false and the result is an SZ descriptor with count
		/// 0 and type All. Callers must check found rather than trust the returned DataType.
		/// </summary>
		private static CommentDesc GetCommentDesc(TypeConstants type, out bool found)
		{
			found = false;
			for(int i = 0; i < m_commentDesc.Length; i ++)
				if(type == m_commentDesc[i].Type)
				{
					found = true;
					return m_commentDesc[i];
				}
			// The fallback uses All as its type, so the returned value never matches a real table
			// entry.
			return new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.All);
		}

		/// <summary>
		/// Table mapping each comment type to its data type and element count. Read, Set and the
		/// Type setter all take the data type from here, so a type missing from this table cannot
		/// be assigned through Type. Count is the number of values, with 0 meaning variable length.
		/// For URational and Rational, one value is a pair of ints, so GpsLatitude with count 3
		/// spans 6 ints (24 bytes). The first entry uses First, which shares the value 0 with
		/// SzArtist, so it also serves SzArtist. The J2kLatin entry is followed by IptcFirst, which
		/// equals IptcVersion (181), so IptcVersion resolves to Byte with count 2.
		/// </summary>
		private static CommentDesc[] m_commentDesc = 
			{
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.First),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzCopyright),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzDateTime),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzDesc),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzHostComp),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzMake),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzModel),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzNameOfDoc),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzNameOfPage),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzSoftware),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzPatientName),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzPatientId),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzPatientBirthDate),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzPatientSex),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzStudyInstance),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzStudyDate),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzStudyTime),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzStudyReferringPhysician),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzSeriesModality),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzSeriesId),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzSeriesNumber),
				new CommentDesc(DataTypeConstants.Byte, 4, TypeConstants.ExifVersion),
				new CommentDesc(DataTypeConstants.SZ, 20, TypeConstants.SzDateTimeOriginal),
				new CommentDesc(DataTypeConstants.SZ, 20, TypeConstants.SzDateTimeDigitized),
				new CommentDesc(DataTypeConstants.Rational, 1, TypeConstants.ShutterSpeedValue),
				new CommentDesc(DataTypeConstants.URational, 1, TypeConstants.Aperture),
				new CommentDesc(DataTypeConstants.Rational, 1, TypeConstants.Brightness),
				new CommentDesc(DataTypeConstants.Rational, 1, TypeConstants.ExposureBias),
				new CommentDesc(DataTypeConstants.URational, 1, TypeConstants.MaxAperture),
				new CommentDesc(DataTypeConstants.URational, 1, TypeConstants.SubjectDistance),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.MeteringMode),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.LightSource),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.Flash),
				new CommentDesc(DataTypeConstants.URational, 1, TypeConstants.FocalLength),
				new CommentDesc(DataTypeConstants.URational, 1, TypeConstants.ExposureTime),
				new CommentDesc(DataTypeConstants.URational, 1, TypeConstants.FNumber),
				new CommentDesc(DataTypeConstants.Byte, 0, TypeConstants.MakerNote),
				new CommentDesc(DataTypeConstants.Byte, 0, TypeConstants.UserComment),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzSubsecTime),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzSubsecTimeOriginal),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzSubsecTimeDigitized),
				new CommentDesc(DataTypeConstants.Byte, 4, TypeConstants.GpsVersionId),
				new CommentDesc(DataTypeConstants.SZ, 2, TypeConstants.GpsLatitudeRef),
				new CommentDesc(DataTypeConstants.URational, 3, TypeConstants.GpsLatitude),
				new CommentDesc(DataTypeConstants.SZ, 2, TypeConstants.GpsLongitudeRef),
				new CommentDesc(DataTypeConstants.URational, 3, TypeConstants.GpsLongitude),
				new CommentDesc(DataTypeConstants.Byte, 1, TypeConstants.GpsAltitudeRef),
				new CommentDesc(DataTypeConstants.URational, 1, TypeConstants.GpsAltitude),
				new CommentDesc(DataTypeConstants.URational, 3, TypeConstants.GpsTimeStamp),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.GpsSatellites),
				new CommentDesc(DataTypeConstants.SZ, 2, TypeConstants.GpsStatus),
				new CommentDesc(DataTypeConstants.SZ, 2, TypeConstants.GpsMeasureMode),
				new CommentDesc(DataTypeConstants.URational, 1, TypeConstants.GpsDop),
				new CommentDesc(DataTypeConstants.SZ, 2, TypeConstants.GpsSpeedRef),
				new CommentDesc(DataTypeConstants.URational, 1, TypeConstants.GpsSpeed),
				new CommentDesc(DataTypeConstants.SZ, 2, TypeConstants.GpsTrackRef),
				new CommentDesc(DataTypeConstants.URational, 1, TypeConstants.GpsTrack),
				new CommentDesc(DataTypeConstants.SZ, 2, TypeConstants.GpsImgDirectionRef),
				new CommentDesc(DataTypeConstants.URational, 1, TypeConstants.GpsImgDirection),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.GpsMapDatum),
				new CommentDesc(DataTypeConstants.SZ, 2, TypeConstants.GpsDestLatitudeRef),
				new CommentDesc(DataTypeConstants.URational, 3, TypeConstants.GpsDestLatitude),
				new CommentDesc(DataTypeConstants.SZ, 2, TypeConstants.GpsDestLongitudeRef),
				new CommentDesc(DataTypeConstants.URational, 3, TypeConstants.GpsDestLongitude),
				new CommentDesc(DataTypeConstants.SZ, 2, TypeConstants.GpsDestBearingRef),
				new CommentDesc(DataTypeConstants.URational, 1, TypeConstants.GpsDestBearing),
				new CommentDesc(DataTypeConstants.SZ, 2, TypeConstants.GpsDestDistanceRef),
				new CommentDesc(DataTypeConstants.URational, 1, TypeConstants.GpsDestDistance),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.ColorSpace),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.ExposureProgram),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzSpectralSensitivity),
				new CommentDesc(DataTypeConstants.Short, 0, TypeConstants.IsoSpeedRatings),
				new CommentDesc(DataTypeConstants.Byte, 0, TypeConstants.OptoElectricCoefficient),
				new CommentDesc(DataTypeConstants.SZ, 1, TypeConstants.SzRelatedSoundFile),
				new CommentDesc(DataTypeConstants.URational, 1, TypeConstants.FlashEnergy),
				new CommentDesc(DataTypeConstants.Byte, 0, TypeConstants.SpatialFrequencyResponse),
				new CommentDesc(DataTypeConstants.URational, 1, TypeConstants.FocalPlaneXResolution),
				new CommentDesc(DataTypeConstants.URational, 1, TypeConstants.FocalPlaneYResolution),
				new CommentDesc(DataTypeConstants.Short, 2, TypeConstants.SubjectLocation),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.ExposureIndex),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.SensingMethod),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.FileSource),
				new CommentDesc(DataTypeConstants.Byte, 1, TypeConstants.SceneType),
				new CommentDesc(DataTypeConstants.Byte, 0, TypeConstants.CfaPattern),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzTitle),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzDisclaimer),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.SzWarning),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.Misc),
				new CommentDesc(DataTypeConstants.Byte, 0, TypeConstants.J2kBinary),
				new CommentDesc(DataTypeConstants.Byte, 0, TypeConstants.J2kLatin),
				new CommentDesc(DataTypeConstants.Byte, 2, TypeConstants.IptcFirst),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcObjectTypeReference),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcObjectAttributeReference),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcObjectName),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcEditStatus),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcEditorialUpdate),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcUrgency),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcSubjectReference),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcCategory),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcSupplementalCategory),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcFixtureIdentifier),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcKeywords),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcContentLocationCode),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcContentLocationName),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcReleaseDate),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcReleaseTime),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcExpirationDate),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcExpirationTime),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcSpecialInstructions),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcActionAdvised),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcReferenceService),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcReferenceDate),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcReferenceNumber),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcDateCreated),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcTimeCreated),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcDigitalCreationData),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcDigitalCreationTime),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcOriginatingProgram),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcProgramVerion),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcObjectCycle),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcByLine),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcByLineTitle),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcCity),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcSubLocation),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcProvinceState),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcPrimaryLocationCode),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcPrimaryLocationName),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcOriginalTransmissionReference),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcHeadLine),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcCredit),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcSource),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcCopyright),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcContact),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcCcaption),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcAuthor),
				new CommentDesc(DataTypeConstants.SZ, 0, TypeConstants.IptcLanguageIdentifier),
				new CommentDesc(DataTypeConstants.Short, 0, TypeConstants.SubjectArea),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.CustomRendered),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.ExposureMode),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.WhiteBalance),
				new CommentDesc(DataTypeConstants.Rational, 1, TypeConstants.DigitalZoomRatio),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.FocalLengthIn35mmFilm),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.SceneCaptureType),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.GainControl),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.Contrast),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.Saturation),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.Sharpness),
				new CommentDesc(DataTypeConstants.Byte, 0, TypeConstants.DeviceSettingDescription),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.SubjectDistanceRange),
				new CommentDesc(DataTypeConstants.SZ, 33, TypeConstants.ImageUniqueId),
				new CommentDesc(DataTypeConstants.Byte, 0, TypeConstants.GpsProcessingMethod),
				new CommentDesc(DataTypeConstants.Byte, 0, TypeConstants.GpsAreaInformation),
				new CommentDesc(DataTypeConstants.SZ, 11, TypeConstants.GpsDateStamp),
				new CommentDesc(DataTypeConstants.Short, 1, TypeConstants.GpsDifferential)
			};
		#endregion
	}
}
