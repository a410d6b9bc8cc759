/*
 * Plain data holders for splitting a rendered web page into sections, bands and printed pages.
 * Sequential-layout structures overlay the fixed parts of several EMF drawing records that follow
 * each record's type and size. Two COM interfaces let an HTML element or a view object draw into a
 * device context. The classes hold only fields, which other code fills and reads.
 */
using System;
using System.Runtime.InteropServices;

namespace CalvoTia.HI
{
	// a section of the page: the part between two page breaks of the web page
	internal class ClsSect
	{
		internal int y, pages, bands, height;
	}

	// a band: the strip of the web page rendered at one time
	internal class ClsBand
	{
		internal int y, height, BotStripHeight, page, band;
		internal bool IsLastSectBand;
		/// <summary>
		/// One entry per metafile record of the band; stored as short, so each top must fit between
		/// -32768 and 32767.
		/// </summary>
		internal short[] pBandRecY;		// top of each metafile record
	}

	internal class ClsPage
	{
		internal int y, bands, FirstBand, sect;
		internal bool BitmapMethod;
	}

	// EMF record data after the record's type and size
	[StructLayout(LayoutKind.Sequential)]
	internal struct StrExtTextOut
	{
		/// <summary>
		/// Sequential layout keeps the fields in declaration order, so the structure can be read
		/// straight over the record bytes; every record structure here starts with the four bounds
		/// values.
		/// </summary>
		internal int BoundsLeft, BoundsTop, BoundsRight, BoundsBottom;
		internal uint iGraphicsMode;
		internal float exScale, eyScale;
		internal int RefPointX, RefPointY;
		internal uint nChars, offString, options;
		internal int RectLeft, RectTop, RectRight, RectBottom;
		internal uint offDx;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct StrPolygon16
	{
		internal int BoundsLeft, BoundsTop, BoundsRight, BoundsBottom;
		internal int count;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct StrBitBlt
	{
		internal int BoundsLeft, BoundsTop, BoundsRight, BoundsBottom;
		internal int xDest, yDest, cxDest, cyDest;
		internal int dwRop;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct StrStretchBlt
	{
		internal int BoundsLeft, BoundsTop, BoundsRight, BoundsBottom;
		internal int xDest, yDest, cxDest, cyDest;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct StrAlphaBlend
	{
		internal int BoundsLeft, BoundsTop, BoundsRight, BoundsBottom;
		internal int xDest, yDest, cxDest, cyDest;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct StrStretchDIBits
	{
		internal int BoundsLeft, BoundsTop, BoundsRight, BoundsBottom;
		internal int xDest, yDest, xSrc, ySrc, cxSrc, cySrc;
		internal uint offBmiSrc, cbBmiSrc, offBitsSrc, cbBitsSrc, iUsageSrc, dwRop;
		internal int cxDest, cyDest;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct StrMaskBlt
	{
		internal int BoundsLeft, BoundsTop, BoundsRight, BoundsBottom;
		internal int xDest, yDest, cxDest, cyDest;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct RECT
	{
		internal int left, top, right, bottom;
	}

	[ComImport, Guid("3050F669-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IHTMLElementRender
	{
		/// <summary>
		/// PreserveSig returns the HRESULT as the int result instead of throwing it as an
		/// exception, so callers must check it themselves.
		/// </summary>
		[PreserveSig]
		int DrawToDC(IntPtr hdc);
	}

	[ComImport, Guid("0000010D-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IViewObject
	{
		[PreserveSig]
		int Draw(uint dwDrawAspect, int lindex, IntPtr pvAspect, IntPtr ptd, IntPtr hdcTargetDev, IntPtr hdcDraw,
			ref RECT lprcBounds, ref RECT lprcWBounds, IntPtr pfnContinue, int dwContinue);
	}
}
