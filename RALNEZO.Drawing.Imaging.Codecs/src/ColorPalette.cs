using System;
using System.Drawing;

namespace RALNEZO.Drawing.Imaging
{
	/// <summary>
	/// The colors of a palette image.
	/// </summary>
	public class ColorPalette : IDisposable
	{
		private Color[] m_entries;

		/// <summary>
		/// Creates a palette that holds the given colors.
		/// </summary>
		public ColorPalette(Color[] entries)
		{
			m_entries = entries;
		}

		/// <summary>
		/// The colors of the palette. A disposed palette has none.
		/// </summary>
		public Color[] Entries
		{
			get
			{
				return m_entries;
			}
		}

		/// <summary>
		/// Releases the colors. The palette must not be used afterwards.
		/// </summary>
		public void Dispose()
		{
			m_entries = new Color[0];
		}
	}
}
