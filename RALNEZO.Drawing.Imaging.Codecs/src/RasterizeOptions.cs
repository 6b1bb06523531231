using System;
using System.Runtime.Serialization;

using BraraFen;

namespace RALNEZO.Drawing.Imaging.Codecs
{
	/// <summary>
	/// Used to tell the toolkit how to rasterize CGM, AutoCAD DWG/DXF and HPGL images.
	/// </summary>
	[Serializable()]
	public class RasterizeOptions : ISerializable
	{
		/// <summary>
		/// Creates a new instance with the current viewport and view mode.
		/// </summary>
		public RasterizeOptions()
		{
			// Seeds the options from the viewport and view mode currently held by the native
			// layer, so an untouched instance writes the same values back in Set.
			Wrapper.Ltfil.L_2DGetViewport(ref m_viewportWidth, ref m_viewportHeight);

			m_viewMode = Wrapper.Ltfil.L_2DGetViewMode();
		}

		/// <summary>
		/// Field initializers run before the constructor body, so these zeros are replaced by the
		/// native values.
		/// </summary>
		int m_viewportWidth = 0;
		int m_viewportHeight = 0;
		int m_viewMode = 0;

		/// <summary>
		/// This views the image with a specific size. 
		/// </summary>
		public System.Drawing.Size ViewportSize
		{
			get
			{
				return new System.Drawing.Size(this.m_viewportWidth, this.m_viewportHeight);
			}
			set
			{
				this.m_viewportWidth = value.Width;
				this.m_viewportHeight = value.Height;
			}
		}

		/// <summary>
		///  This determines how the toolkit views an image, by width, height or the best view.
		///  Takes one of ViewModeConstants.
		/// </summary>
		public ViewModeConstants ViewMode
		{
			get
			{
				return (ViewModeConstants)m_viewMode;
			}
			set
			{
				// Plain cast. A value outside ViewModeConstants is stored unchanged.
				this.m_viewMode = (int)value;
			}
		}

		/// <summary>
		/// ViewModeConstants
		/// </summary>
		public enum ViewModeConstants
		{
			/// <summary>
			/// This will determine the most appropriate view mode for the image and view it accordingly.
			/// </summary>
			Best = 0,

			/// <summary>
			/// Use the width and height to determine the best image size.
			/// </summary>
			WidthHeight = 1,

			/// <summary>
			/// Use only the width for the image size.
			/// </summary>
			Width = 2,

			/// <summary>
			/// Use only the height for the image size.
			/// </summary>
			Height = 3,
		}

		internal void Set()
		{
			// The viewport is written before the view mode, and both come from this instance.
			Wrapper.Ltfil.L_2DSetViewport(this.m_viewportWidth, this.m_viewportHeight);
			Wrapper.Ltfil.L_2DSetViewMode(this.m_viewMode);
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{

		}
	}
}
