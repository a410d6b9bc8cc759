/*
 * Holds the constants and state types used while reading HTML into the editor. ClsHtml keeps the
 * state of one read, including fixed arrays of ClsHtmlGroup and ClsHtmlTable entries that start as
 * nulls. ClsHtmlGroup.Child builds a nested element's entry from its parent's. The other classes
 * are plain records for captions, tags, form fields and frame sets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CalvoTia.TE;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace CalvoTia.HT
{
	internal static class hc
	{
		internal const int UL = 1, OL = 2;		// list types
		internal const int MAX_GROUPS = 200, MAX_TABLE_LEVELS = 50;
		internal const int FIELD_IMAGE = 8;		// InField type of <input type=image>
		internal const int PRE_FONT = 9;		// group font of <pre>
		/// <summary>
		/// 131072 and 262144 are single bits (1 &lt;&lt; 17 and 1 &lt;&lt; 18), so both can be set
		/// in StyPropUsed at once.
		/// </summary>
		internal const int STY_WIDTH = 131072, STY_HEIGHT = 262144;		// StyPropUsed bits
		internal const int LIST_PARA = 8192;		// AuxFlags of a list item
	}

	// state of one HTML read
	internal class ClsHtml
	{
		/// <summary>
		/// Both arrays have a fixed length, so an index at or past MAX_GROUPS or MAX_TABLE_LEVELS
		/// throws.
		/// </summary>
		internal ClsHtmlGroup[] group = new ClsHtmlGroup[hc.MAX_GROUPS];
		internal int GroupLevel;
		internal ClsHtmlTable[] table = new ClsHtmlTable[hc.MAX_TABLE_LEVELS];
		/// <summary>
		/// TableLevel starts at -1, before any table entry.
		/// </summary>
		internal int TableLevel = -1, TableCount, flags;
		internal bool TableFound, InTable;
		internal string dest = "";
		internal bool IsUTF8 = true, CharSetFound;
		internal int CurCharSet;
		internal int FieldId;
		internal string FieldCode = "";
		internal bool AnchorTextFound, ParaTextFound, LastBreakDeleted, LineBreak, ParaEnded;
		internal int LastFID, LastPfmt;
		internal string CtrlArgs = "";
		internal byte[] pBase64;
		internal int Base64Len;
		internal int CurField = -1;
		internal string OutBuf = "";
		internal int OutBufLen;
		internal char LastChar;		// last character sent to the editor
	}

	// one open HTML element and the properties its text takes
	internal class ClsHtmlGroup
	{
		internal ClsHtml html;
		internal string ControlWord = "";
		internal bool EleIsOpen = true;
		internal int StartGroup;
		/// <summary>
		/// FontSize starts at 3. The other character values start at 0, and the colours start as
		/// Color.Empty.
		/// </summary>
		internal int font, style, FontSize = 3, expand, CharFlow, lang, OverrideFontId;
		internal float PointSize;
		internal string FontFace;
		internal Color TextColor = Color.Empty, TextBkColor = Color.Empty;
		internal bool InAnchor, InLinkAnchor, NoBold, HiddenTblRow, InPre;
		internal int ListType, ListId, ListOrId, ListLevel, ListGroupIndex;
		internal bool ListTextWritten;
		internal int AuxFlags, ParaFlags, ParaFlags1, ParaAux1Id, shading;
		internal int SpaceBefore, SpaceAfter, SpaceBetween;
		internal int MarginLeft, MarginRight, PaddingLeft, PaddingRight, FirstIndent;
		internal int ParaWidth, ParaHeight, ParaFlow;
		internal Color ParaBkColor = tc.CLR_WHITE, ParaBorderColor = tc.CLR_BLACK;
		internal int InlinePadLeft, InlinePadRight, InlinePadTop, InlinePadBot;
		internal int ParaBorderWidth, ParaBorderSpace, DivId, DivBox;
		internal int ParaFID, InsertBefCell, InsertBefFrame;
		internal int StyPropUsed;
		internal ClsStyle sty = new ClsStyle();

		internal ClsHtmlGroup(ClsHtml html)
		{
			this.html = html;
		}

		// a child element: inherits the character and paragraph properties, not the margins
		internal ClsHtmlGroup Child(string word)
		{
			// MemberwiseClone copies every field, so reference fields such as html and sty would
			// be shared with the parent. That is why sty is replaced below: otherwise the child's
			// style sizes would change the parent's.
			ClsHtmlGroup g = (ClsHtmlGroup)MemberwiseClone();
			g.ControlWord = word;
			// EleIsOpen is set again because the parent's copy may already be false.
			g.EleIsOpen = true;
			g.MarginLeft = g.MarginRight = g.PaddingLeft = g.PaddingRight = 0;
			// Clearing StyPropUsed means bits such as STY_WIDTH that were set on the parent do not
			// count as set on the child.
			g.StyPropUsed = 0;
			g.sty = new ClsStyle();
			return g;
		}
	}

	internal class ClsStyle
	{
		internal int width, height;
	}

	internal class ClsHtmlTable
	{
		/// <summary>
		/// row and col start at -1, before the first row and cell of the table.
		/// </summary>
		internal int TableId, row = -1, col = -1, CellId, RowHeight;
		internal bool SaveCaption;
		/// <summary>
		/// Ends of a caption chain linked through ClsCaption.pNext.
		/// </summary>
		internal ClsCaption pCapFirst, pCapLast;
	}

	internal class ClsCaption
	{
		internal string pText;
		internal int FontId, ParaId;
		internal ClsCaption pNext;
	}

	internal class ClsTag
	{
		internal int type, id, int1, int2;
		internal string str;
	}

	internal class ClsField
	{
		internal int type;
		internal string name, value;
	}

	internal class ClsFrame
	{
		internal string src, name;
		internal Rectangle rect;
		internal Htn htn;
	}

	internal class ClsFrameSet
	{
		internal bool cols;
		internal string[] sizes = new string[0];
		internal List<ClsFrame> frames = new List<ClsFrame>();
		/// <summary>
		/// Reads the list's count, so it always matches the frames that have been added.
		/// </summary>
		internal int TotalFrames { get { return frames.Count; } }
	}
}
