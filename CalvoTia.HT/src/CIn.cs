/*
 * Loads HTML, or RTF converted to HTML, into the editor held in tern, and turns the parser's
 * callbacks into editor text, paragraph ids, fonts and pictures appended at the end of the
 * document. HtsOpenFile and HtsReadFromTer are the entry points, and HtsNewFile is called first to
 * offer a save and clear the window. While parsing, ImportHtmlData is called with an action code:
 * 1 before any content, then 4, 5 or 6 for each text run, picture or field, then 2 to finish. Text
 * and picture handlers build paragraph ids from the open groups' margins through GetFinalIndent
 * and append with TerAppendTextEx2. The break helpers edit the last character of the editor's last
 * line, and they pass state to later text through html.LastBreakDeleted, html.LastPfmt and
 * html.LineBreak.
 */
using System;
using System.Windows.Forms;
using CalvoTia.TE;
using static CalvoTia.TE.tc;
using static CalvoTia.HT.hc;
using System.IO;
using System.Drawing;

namespace CalvoTia.HT
{
	/// <summary>
	/// Import half of the HTML engine: reads files or strings into the editor and receives parser
	/// callbacks for each group.
	/// </summary>
	internal class CIn : COp
	{

		/// <summary>
		/// Slot count for AttrString and AttrValue; both arrays are allocated at this size when the
		/// object is built.
		/// </summary>
		internal const int MaxArgStrings = 30;

		internal string AttrArgs = "";
		/// <summary>
		/// AttrString and AttrValue have the same length, so indexes 0 to MaxArgStrings-1 are valid
		/// in both.
		/// </summary>
		internal string[] AttrString = new string[MaxArgStrings];
		internal string[] AttrValue = new string[MaxArgStrings];
		internal char AttrAssignChar = ' ';
		internal char AttrDelim = ' ';
		internal int AttrCount = 0;



		internal CIn(Htn Htn)
			: base(Htn)
		{
		}

		/// <summary>
		/// Case-insensitive, culture-aware comparison through String.Compare with ignoreCase true;
		/// used to match attribute values such as "MIDDLE" or "left".
		/// </summary>
		internal bool OurCmp(string x, string y)
		{
			return String.Compare(x, y, true) == 0;
		}

		/// <summary>
		/// Reads HTML from a file (FromFile true) or from the data string into the editor and
		/// returns HtsRead's result. For the read, the link style and color are taken from the
		/// editor's current character style; the caller's values are put back afterwards.
		/// </summary>
		public bool HtsReadFromTer(bool FromFile, string InFile, string data, string key)
		{
			bool IsRich;
			StrTerField f = new StrTerField();
			int LinkStyle = 0;
			Color LinkColor = Color.Blue;

			// A null or empty key leaves the current license setting untouched.
			if (key != null && key.Length > 0)
				Htn.HtsSetLicenseKey(key);

			IsRich = false;
			if (IsRich)
			{
				HtsInit(false, null, null, null, 0);
				e.HtsSetFlags(true, 16);
				e.InRtfToHtml = true;
			}
			else
			{
				// Saved here and restored after HtsRead, so the editing style's link settings
				// apply only while this read runs.
				LinkStyle = e.LinkStyle;
				LinkColor = e.LinkColor;

				tern.GetTerFields(ref f);		// get editing character style
				e.LinkStyle = f.LinkStyle;
				// Bit 128 is cleared from the style copied from the editor before it is used for
				// the read.
				ResetUintFlag(ref e.LinkStyle, 128);
				e.LinkColor = f.LinkColor;
			}

			// The first argument chooses the source: 0 reads InFile from disk, 1 parses the data
			// string.
			bool Read = HtsRead(FromFile ? 0 : 1, InFile, data, null);		// read HTML file-- also does *rtf to html

			if (IsRich)
			{
				TernClosing();
			}
			else
			{
				// Restored whether or not the read succeeded.
				e.LinkColor = LinkColor;
				e.LinkStyle = LinkStyle;
			}
			// A successful load leaves the document marked unmodified; after a failed read the
			// modify flag is not touched.
			if (Read) tern.TerSetModify(false);

			return Read;
		}

		/// <summary>
		/// Clears the editor for a new document. Returns false only when the user cancels or a
		/// requested save fails, and otherwise returns HtsClearWindow's result.
		/// </summary>
		public bool HtsNewFile()
		{
			StrTerField f = new StrTerField();

			// In view mode there is nothing to save, so no prompt is shown.
			if (!e.HtsInViewMode())
			{
				tern.GetTerFields(ref f);
				if (f.modified)
				{
					string s;
					// Yes saves under the current FileName, No discards the changes, Cancel stops
					// the operation.
					DialogResult DialogRes = ShowMessage("File Modified. Do You Wish to Save the Modifications?", "", MessageBoxButtons.YesNoCancel);
					if (DialogRes == DialogResult.Cancel)
						return false;
					else if (DialogRes == DialogResult.Yes)
					{
						// A failed save stops the operation, so unsaved changes are never cleared.
						if (!e.HtsSave(0, e.FileName, out s))
							return false;
					}
				}
			}

			// Cleared before HtsClearWindow, so a later save has no old file name to write to.
			e.FileName = "";

			return e.HtsClearWindow();
		}

		// opens an HTML file
		public bool HtsOpenFile()
		{
			string InFile = "";

			int FileType = 0;
			// GetFileName returns the chosen filter's index: 0 means cancelled, 1 is the HTML
			// filter and 2 is the RTF filter, which selects the RTF branch below.
			if ((FileType = GetFileName(true, ref InFile, "htm", "HTML Format(*.HTM)|*.HTM|Rich Text Format(*.RTF)|*.RTF|")) == 0)
				return false;

			// Names longer than 256 characters go to PrintError with code 6 instead of being
			// opened.
			if (InFile.Length > 256)
				return PrintError("File name too int!", 6);

			// Has to run before FileName is replaced, because HtsNewFile may save under the old
			// name and then blanks it.
			if (!HtsNewFile())
				return false;		// closes current window first 

			e.FileName = InFile;
			// RTF is first loaded into the editor and then converted to HTML by HtsRtfToHtmlEx; if
			// the load fails, false is returned without converting.
			if (FileType == 2)
			{  // RTF
				e.IsHtmlFile = false;

				bool Read = tern.ReadTerFile(InFile);

				if (Read)
					return Read = e.HtsRtfToHtmlEx(InFile, 1);		// 1 = html
				else
					return Read;
			}

			// Any other choice is read as HTML from disk (mode 0), with no in-memory data.
			return HtsRead(0, InFile, "", null);
		}

		/// <summary>
		/// Parser callback dispatcher. Action 1 prepares the editor, 2 finishes once all content is
		/// in, 4, 5 and 6 append a text run, a picture or a field and return that handler's result.
		/// Any other code, 3 included, does nothing and returns true.
		/// </summary>
		internal bool ImportHtmlData(int action, ClsHtmlGroup CurGroup, ClsHtmlGroup NextGroup, string data)
		{
			ClsHtml html;
			StrTerField f = new StrTerField();

			switch (action)
			{

				case 1:		// init

					// applies to a complete document
					html = CurGroup.html;

					// Flag 256 of the Flags8 set stays on for the import, per the note, so
					// TerGetFormat is not called.
					tern.TerSetFlags8(true, 256);       // we don't want calls to TerGetFormat

					tern.GetTerFields(ref f);
					// If the document is one line holding one character, that line is emptied
					// before imported text arrives.
					if (f.TotalLines == 1 && f.LineLen == 1)
					{
						tern.TerSetLine(0, "", null);
					}

					// Color tracking starts fresh; body handling may set BkColorSet, TextColorSet
					// and NewWinBkColor, and action 2 applies them.
					e.NewWinBkColor = e.TextDefBkColor;
					e.BkColorSet = false;
					e.TextColorSet = false;

					// Switched on here and off again at the end of action 2, so between init and
					// pre-exec the editor is in the insert-text-only mode the note describes.
					tern.TerSetFlags3(true, 65536);		// just TerInsertText in import

					// Only the top-level instance changes the cursor; action 2 puts the arrow back
					// under the same check.
					if (e == e.TopHtn)
						tern.Cursor = Cursors.WaitCursor;
					break;

				case 2:		// pre-exec
					// Clears the target before finishing; the remaining steps act on the content
					// appended so far.
					html = CurGroup.html;
					e.HtsSetTarget("");

					// Table layout is adjusted only when the parser saw a table.
					if (html.TableFound)
						tern.TerAdjustHtmlTable();

					e.IsHtmlFile = true;
					tern.TerRepaginate(false);

					// A non-empty destination name moves the view to that named position after
					// repagination.
					if (True(html.dest) && html.dest.Length > 0)
						e.HtsPositionName(html.dest);
					tern.TerSetModify(false);	// 8/15/06
					// The default text color is the one set during import, or black if none was
					// set, and it is stored back in CurTextColor.
					Color dc = e.TextColorSet ? e.CurTextColor : Color.Black;
					tern.TerSetDefTextColor(dc, false);		// 5/20/16
					e.CurTextColor = dc;

					// 5/20/16 Allow body to set background color at end.
					if (e.BkColorSet || e.NewWinBkColor != e.CurWinBkColor)
					{
						// The page color is only repainted when the body set a color or the
						// imported color differs from the current one.
						e.CurWinBkColor = e.NewWinBkColor;
						tern.TerSetPageBkColor(e.CurWinBkColor);
					}

					tern.TerRepaint(true);	// If user moves mouse during loading, then it is better to select at EOF

					// Frames are laid out only when frames were found and the editor has a window;
					// the frameset document then becomes read-only.
					if (e.frame.TotalFrames > 0 && tern.UseWindow)
					{
						CalcFrameSizes(e.frame);
						CreateFrames(e.frame);
						tern.TerSetReadOnly(true);
					}

					if (e == e.TopHtn)
						tern.Cursor = Cursors.Arrow;

					// Flag 32768 is set only when bit 128 of HtsFlags is clear.
					if (!True(e.HtsFlags & 128))
						tern.TerSetFlags(true, 32768);
					tern.TerSetFlags3(false, 65536);
					break;

				case 4:		// text line
					return ImportHtmlTextLine(CurGroup, data);


				case 5:		// picture
					return ImportHtmlPict(CurGroup);


				case 6:		// field
					return ImportHtmlField(CurGroup, true, false);

				default:
					break;
			}
			return true;
		}

		/// <summary>
		/// Appends one text run. The font id is built in layers: RetrieveFont2, then field, flow
		/// and language overrides, with OverrideFontId replacing them all. A paragraph id is made
		/// only when some paragraph property is set. Table caption text is queued instead of
		/// appended.
		/// </summary>
		internal bool ImportHtmlTextLine(ClsHtmlGroup group, string text)
		{
			int font, save, pfmt;
			int FirstIndent = 0;
			int side = 0;
			int id = 0;
			int charset;
			ClsHtml html = group.html;
			bool NoEditUpdt = tern.TerGetReadOnly();
			ClsHtmlTable ptab = GetTablePtr(html);
			float Fpt;

			// A lone space in an ordered list set in Symbol or Wingdings is dropped.
			if (text.Length == 1 && text[0] == ' ' && group.ListType == OL)
			{
				if (strcmpi(group.FontFace, "Symbol") == 0 || strcmpi(group.FontFace, "wingdings") == 0)
					return true;
			}

			Fpt = group.PointSize;

			// if font size isn't specified for a character or span, make it same size as row height, (which
			// should be equal to the larges font in the row. Would make wingdings character the same size as text.
			if (html.InTable && ptab.RowHeight > 0 && ptab.RowHeight < 180 && text.Length == 1 && text[0] == '\u0013')
			{
				if (Fpt == 0)
					Fpt = MulDiv(ptab.RowHeight, 1, 20);
				else if (Fpt > ptab.RowHeight / 20)
					Fpt = ptab.RowHeight / 20;
			}

			// Determine Charactor Set
			charset = SetTextCharSet(html, text);

			font = group.font;		// font table is group's font table
			// Writes HIDDEN into group.style itself, so later runs in the same group are hidden
			// too.
			if (group.HiddenTblRow)		// hide text which is in a row with an attribute of display:none
				group.style |= HIDDEN;

			// Turns the group's font-table entry and attributes into an editor font id; every
			// override below starts from this id.
			save = RetrieveFont2(font, group.style, group.TextColor, group.TextBkColor,
				group.InAnchor, group.FontSize, Fpt, group.FontFace, charset,
				group.expand, group.NoBold);		// convert to editor's font table & override

			// Inside a field control, the field's character style replaces the matching style.
			if (html.FieldId > 0)		// we've been inside a field control ie input text
									// replace matching character styte with field character style
				save = tern.TerGetFieldFont(save, html.FieldId, html.FieldCode);

			// apply any overides like *superscript, subscript
			if (group.CharFlow != 0)
				save = tern.TerGetFlowFont(save, group.CharFlow);

			// set language override
			if (group.lang > 0)
				save = tern.TerGetLangFont(save, group.lang);

			// set override from previous character styles combined
			if (group.OverrideFontId > 0)
				save = group.OverrideFontId;

			// A run counts either as anchor text or as paragraph text, never both.
			if (group.InAnchor)
				html.AnchorTextFound = true;

			if (!group.InAnchor)
				html.ParaTextFound = true;

			// found text in thos group
			html.group[group.ListGroupIndex].ListTextWritten = true;

			// List paragraphs get a bullet id. Level 1 uses 1, level 2 uses 9675 and deeper levels
			// use 3; HtsFlags bit 2048 forces 1. Only an ordered list with a bullet other than 1
			// passes its value as the last argument, otherwise -1. Example: OL at level 2 passes
			// 9675, UL at level 2 passes -1.
			if (group.ListId != 0 && True(group.AuxFlags & LIST_PARA))
			{
				bool wl = (group.ListType == OL);      // 2 is OL
																							 // control numbering by inserting blank line
				int bullet = (group.ListLevel == 1) ? 1 : group.ListLevel == 2 ? 9675 : 3;     // 9675 circle hollow, default is 3 heart
				if (True(e.HtsFlags & 2048))
					bullet = 1;

				// ListLevel is 1-based, so it is lowered by one for the editor.
				id = tern.TerCreateListBulletId2(group.ListOrId, group.ListLevel - 1,
					(wl && bullet != 1) ? bullet : -1);				// last is restart number
			}

			int Indent;
			int level = html.GroupLevel;
			int CompRightIndent;

			// Left indent of all open groups up to the current level, with the first-line and
			// right indents as out values.
			Indent = GetFinalIndent(html, level, out FirstIndent, out CompRightIndent);

			// PRE text in a table loses 520 of indent, and the result is clamped at 0 just below.
			if (group.font == PRE_FONT && html.InTable)
				Indent -= 520;		// hard code, removes indentation for <pre>
			if (Indent < 0) Indent = 0;

			pfmt = group.ParaFlags;
			// InitAlign applies only when the group's format has none of bits 2051; bits 3075 are
			// cleared before InitAlign is ORed in.
			if (e.InitAlign != 0 && False(pfmt & 2051))
			{
				ResetUintFlag(ref pfmt, 3075);
				pfmt |= e.InitAlign;
			}

			// After DelLastBreak removed a break, the text carries on in the paragraph format
			// saved then instead of making a new one.
			if (html.LastBreakDeleted)
				side = html.LastPfmt;		// TerGetFormat will swap but LastPfmt was already swapped
			else if (True(group.SpaceBefore) || True(group.SpaceAfter)
				|| True(group.SpaceBetween) || True(FirstIndent) || True(Indent) || True(CompRightIndent)
				|| True(group.shading) || True(pfmt) || html.InTable || True(group.ParaFlags1)
				|| True(group.AuxFlags) || (id > 0) || True(group.ParaAux1Id)
				|| True(group.ListId) || group.ParaWidth > 0 || group.ParaHeight > 0
				|| group.ParaFlow != 0 || group.ParaBkColor != CLR_WHITE
				|| group.ParaBorderColor != CLR_BLACK
				|| group.InlinePadLeft != 0 || group.InlinePadRight != 0
				|| group.InlinePadTop != 0 || group.InlinePadBot != 0
				|| group.ParaBorderWidth != 0
				|| group.DivId != 0)
			{

				// The aux id goes to the editor once and is cleared, so the next run in this group
				// doesn't reuse it.
				if (True(group.ParaAux1Id))
					tern.TerSetNextParaAux1Id(group.ParaAux1Id);
				group.ParaAux1Id = 0;

				// Each TerSetParaId call below returns a new id, so side is reassigned every time;
				// border space and width are always applied, even when zero.
				side = tern.TerCreateParaIdEx(-1, true, Indent, CompRightIndent, FirstIndent,
					0, 0, group.AuxFlags, group.shading,
					group.ParaFlags1, group.SpaceBefore, group.SpaceAfter, group.SpaceBetween,
					pfmt, id, group.ParaBkColor);

				if (group.ParaWidth > 0 || group.ParaHeight > 0)
					side = tern.TerSetParaIdWidthHeight(side, group.ParaWidth, group.ParaHeight);

				if (group.ParaFlow != 0)
					side = tern.TerSetParaIdTextFlow(side, group.ParaFlow);

				if (group.ParaBorderColor != CLR_BLACK)
					side = tern.TerSetParaIdBorderColor(side, group.ParaBorderColor, group.ParaBorderSpace);
				side = tern.TerSetParaIdBorderSpace(side, group.InlinePadLeft, group.InlinePadRight,
					group.InlinePadTop, group.InlinePadBot);
				side = tern.TerSetParaIdBorderWidth(side, group.ParaBorderWidth);

				if (group.DivId != 0)
					side = tern.TerSetParaIdDiv(side, group.DivId, group.DivBox);
			}

			// Caption text is queued as a node in the table's pCapFirst..pCapLast list, with its
			// font and paragraph ids, and is not appended yet.
			if (html.InTable && ptab.SaveCaption)
			{
				ClsCaption Cap = new ClsCaption();
				Cap.pText = text;
				Cap.FontId = save;
				Cap.ParaId = side;
				Cap.pNext = null;		// 7/31/12
				if (True(ptab.pCapFirst))
				{
					ptab.pCapLast.pNext = Cap;
					ptab.pCapLast = Cap;
				}
				else
					ptab.pCapFirst = ptab.pCapLast = Cap;
				return true;
			}

			// look for a field, not a function parameter yet
			// if it is one, put data directly in cell
			int CellId = 0;
			// The table level is capped at 48 before indexing html.table.
			int level2 = html.TableLevel;
			if (level2 >= 49) level2 = 48;		// array out of bounds fix

			// With html.flags bit 2 set inside a table, the parent level's cell is used; a
			// negative level leaves CellId 0.
			if (True(html.flags & 2) && html.InTable)
				level2--;
			if (level2 >= 0)
				CellId = html.table[level2].CellId;

			// Appends with the layered font id, paragraph id (0 when none was made), cell and
			// text-frame placement.
			tern.TerAppendTextEx2(text, save, side, CellId, group.ParaFID, group.InsertBefCell,
				group.InsertBefFrame, false);		// for text in cells of frames

			// Remembered so that leaving a table inside a text frame knows which frame the last
			// text used.
			html.LastFID = group.ParaFID;			// for exiting table in text frame
			return true;
		}

		/// <summary>
		/// Walks groups from html.group[CurGroup].StartGroup to CurGroup, skipping closed ones.
		/// Margin plus padding on each side is summed into the returned left indent and
		/// RightIndent; with ParaFlow 2 the sides are swapped. Example: div margin 720, li first
		/// indent -360, p margin 200 gives left 920 and FirstIndent -560.
		/// </summary>
		internal int GetFinalIndent(ClsHtml html, int CurGroup, out int FirstIndent, out int RightIndent)
		{
			int i;
			int CompLeftIndent = 0;
			bool FirstFlag = false;
			int start = html.group[CurGroup].StartGroup;

			FirstIndent = 0;
			RightIndent = 0;
			// Upper bound is inclusive, so the current group's own margins count.
			for (i = start; i <= CurGroup; i++)
			{

				if (!html.group[i].EleIsOpen)
					continue;

				// 7/8/06  flow right means straightening out left and right desgination items.
				bool FlowRight = html.group[i].ParaFlow == 2;
				int MarginLeft = FlowRight ? html.group[i].MarginRight : html.group[i].MarginLeft;
				int PaddingLeft = FlowRight ? html.group[i].PaddingRight : html.group[i].PaddingLeft;
				int MarginRight = FlowRight ? html.group[i].MarginLeft : html.group[i].MarginRight;
				int PaddingRight = FlowRight ? html.group[i].PaddingLeft : html.group[i].PaddingRight;

				// 5/11/09, moved to be for all cases.
				CompLeftIndent += MarginLeft + PaddingLeft;		// first ind is diff from left ind

				RightIndent = RightIndent + (MarginRight + PaddingRight);

				// An "li" sets FirstIndent from itself. Open groups after it subtract their left
				// spacing, so the hanging indent stays relative to the growing left indent. Before
				// any li, each group overwrites it.
				if (strcmpi(html.group[i].ControlWord, "li") == 0)
				{	// reset indentation
					FirstIndent = html.group[i].FirstIndent;
					FirstFlag = true;
				}
				else if (FirstFlag)
					FirstIndent -= (MarginLeft + PaddingLeft);	// Hanging indent relative to Left Indent
				else
					FirstIndent = html.group[i].FirstIndent;

			}

			return CompLeftIndent;
		}


		/// <summary>
		/// Drops one trailing space from the editor's last line; does nothing if there are no lines
		/// or the last line is empty.
		/// </summary>
		internal bool DelLastSpace(ClsHtml html)
		{
			StrTerField f = new StrTerField();
			int LineNum, LineLen;
			string TextLine = null;
			int[] Pa = null;

			tern.GetTerFields(ref f);
			LineNum = f.TotalLines - 1;
			if (LineNum < 0) return true;

			tern.GetTerFieldsAlt(ref f, LineNum);
			LineLen = tern.TerGetLine(LineNum, ref TextLine, ref Pa);
			if (LineLen == 0) return true;

			// Only a single space is removed, and TerSetLine is passed null character attributes.
			if (TextLine[LineLen - 1] == ' ')
			{
				TextLine = TextLine.Substring(0, LineLen - 1);
				tern.TerSetLine(LineNum, TextLine, null);
			}

			return true;
		}



		/// <summary>
		/// Removes a trailing BreakChar from the last line and records LastBreakDeleted and
		/// LastPfmt, so ImportHtmlTextLine continues that paragraph.
		/// </summary>
		internal bool DelLastBreak(ClsHtml html, char BreakChar)
		{
			StrTerField f = new StrTerField();
			int LineNum, LineLen;
			string TextLine = null;
			int[] Pa = null;

			tern.GetTerFields(ref f);
			LineNum = f.TotalLines - 1;
			if (LineNum < 0) return true;

			tern.GetTerFieldsAlt(ref f, LineNum);
			if (BreakChar == '\u0015' && html.InTable)
			{		// don't want to cut off a cell cookie
				ClsHtmlTable ptab = GetTablePtr(html);			// get last row format
				if (f.ParaCellId != ptab.CellId)
					return true;
				if (f.ParaSpaceBetween < 0)
					return true;
			}

			LineLen = tern.TerGetLine(LineNum, ref TextLine, ref Pa);
			if (LineLen == 0) return true;

			if (TextLine[LineLen - 1] == BreakChar)
			{
				TextLine = TextLine.Substring(0, LineLen - 1);
				tern.TerSetLine(LineNum, TextLine, null);
				html.LastBreakDeleted = true;
				html.LastPfmt = f.pfmt;		// TerGetFormat has swapped
			}
			if (BreakChar == '\u000F')
				html.LineBreak = false;		// turn off flag as well

			return true;
		}


		/// <summary>
		/// Like DelLastBreak, but swaps the trailing BreakChar for NewChar and keeps its font id.
		/// LastBreakDeleted is not set.
		/// </summary>
		internal bool ConvertLastBreak(ClsHtml html, char BreakChar, char NewChar)
		{
			StrTerField f = new StrTerField();
			int LineNum, LineLen;
			string TextLine = null;
			int[] Pa = null;

			tern.GetTerFields(ref f);
			LineNum = f.TotalLines - 1;
			if (LineNum < 0) return true;

			tern.GetTerFieldsAlt(ref f, LineNum);
			if (BreakChar == '\u0015' && html.InTable)
			{		// don't want to cut off a cell cookie
				ClsHtmlTable ptab = GetTablePtr(html);			// get last row format
				if (f.ParaCellId != ptab.CellId)
					return true;
				if (f.ParaSpaceBetween < 0)
					return true;
			}

			LineLen = tern.TerGetLine(LineNum, ref TextLine, ref Pa);
			if (LineLen == 0) return true;

			if (TextLine[LineLen - 1] == BreakChar)
			{
				// Font parameter 21 is tested against ITALIC; an italic break gives a non-italic
				// replacement, and the changed attribute array is written back with the line.
				int fpa = tern.TerGetFontParam(Pa[LineLen - 1], 21);
				char[] cc = TextLine.ToCharArray();
				cc[LineLen - 1] = NewChar;
				TextLine = new string(cc);

				// if old character was italic turn it off on replacement
				if (True(fpa & ITALIC))
					Pa[LineLen - 1] = tern.TerSetFontStyle(Pa[LineLen - 1], ITALIC, false);
				tern.TerSetLine(LineNum, TextLine, Pa);
				html.LastPfmt = f.pfmt;		// TerGetFormat has swapped
			}
			if (BreakChar == '\u000F')
				html.LineBreak = false;		// turn off flag as well

			return true;
		}



		/// <summary>
		/// Picks the charset for a text run. If a charset was declared and the input isn't UTF-8,
		/// it is returned directly. Otherwise the first wide character whose range maps to a
		/// charset other than CurCharSet decides, and the rest of the text is not examined.
		/// </summary>
		internal int SetTextCharSet(ClsHtml html, string text)
		{
			if (!html.IsUTF8 && html.CharSetFound)
				return html.CurCharSet;

			int len = text.Length;

			int i = 0;
			while (i < len)
			{		// until find a character above 7 bits
				// Example: in "é中", é (233) resets CurCharSet to 0, then 0x4E2D maps to GB2312,
				// which is returned without being stored.
				int dec = text[i];

				if (dec > 255)
				{	// we've got a wide character
					int CharSet = html.CurCharSet;

					bool NeedsChinese = dec >= 0x2E00 && dec <= 0x9FAF;   // CJK radicals, punct, Japn range & ideographs
					NeedsChinese = NeedsChinese || dec >= 0xF900 && dec < 0xFAFF;   // CJK compatibility ideographs
					NeedsChinese = NeedsChinese || dec >= 0xFE30 && dec < 0xFE4F;   // CJK compatibility forms
					NeedsChinese = NeedsChinese || dec >= 0xFF00 && dec < 0xFFEF;   // Full and half width forms
					NeedsChinese = NeedsChinese || dec >= 0x4E00 && dec <= 0xA7FF;   // Chinese characters

					// The CJK test runs first; the else-if chain below can override it, and the
					// first matching range in the chain wins.
					if (NeedsChinese)
						CharSet = GB2312_CHARSET;

					if (dec >= 0xAC00 && dec <= 0xD7AF)  //Hangul Syllables range
						CharSet = HANGUL_CHARSET;
					else if (dec >= 0x0600 && dec <= 0x06FF)		// Arabic unicode plane
						CharSet = ARABIC_CHARSET;
					else if (dec >= 0x0750 && dec <= 0x076D)		// Arabic supplement
						CharSet = ARABIC_CHARSET;
					else if (dec >= 0x0591 && dec <= 0x05C7)		// Hebrew points
						CharSet = HEBREW_CHARSET;
					else if (dec >= 0x05D0 && dec <= 0x05EA)		// Hebrew letters
						CharSet = HEBREW_CHARSET;
					else if (dec >= 0x05F0 && dec <= 0x05F4)		// Hebrew ligatures and punctuation
						CharSet = HEBREW_CHARSET;
					else if (IsThaiChar((char)dec))
						CharSet = THAI_CHARSET;	// we have to change because unicode does not inherit TH SARA AA characters. (like Arial)

					// A wide character whose charset equals the current one, or that matches no
					// range, doesn't stop the scan.
					if (CharSet != html.CurCharSet)
						return CharSet;
				}
				else if (dec > 127 && (html.IsUTF8 || !html.CharSetFound))
					html.CurCharSet = 0;
				// Plain ASCII text returns CurCharSet unchanged.
				i++;
			}
			return html.CurCharSet;
		}

		internal bool LineBreakToPara(ClsHtml html)
		{
			StrTerField f = new StrTerField();
			int LineNum, LineLen;
			string TextLine = null;
			int[] Pa = null;

			tern.GetTerFields(ref f);
			LineNum = f.TotalLines - 1;
			if (LineNum < 0) return true;

			tern.GetTerFieldsAlt(ref f, LineNum);
			LineLen = tern.TerGetLine(LineNum, ref TextLine, ref Pa);
			if (LineLen == 0) return true;

			if (TextLine[LineLen - 1] == '\u000F')
			{
				TextLine = TextLine.Substring(0, LineLen - 1) + '\u0015';
				tern.TerSetLine(LineNum, TextLine, null);
			}


			html.LineBreak = false;		// turn off flag as well

			return true;
		}

		/// <summary>
		/// Inserts a picture from the current tag's attributes. Size, alignment and float come from
		/// attributes, with the style attribute able to override them. The source is an inline
		/// base64 image or a resolved file name or URL. If no picture can be made,
		/// ImportHtmlPictAlt inserts the ALT text.
		/// </summary>
		internal bool ImportHtmlPict(ClsHtmlGroup group)
		{
			ClsHtml html;
			string FileName, AttrText, StyleText, s;
			int PictId = 0, id, side, color;
			int align = 0, FrameAlign = 0;
			int Tw = 0, Th = 0, Pw = 0, Ph = 0, p;
			int FrameId;
			bool IsMap;
			ClsHtmlTable ptab;
			bool PctX = false, FloatLeft = false;
			int MapId = 0;
			byte[] bits = null;
			int BitsLen = 0;
			int MaxWidth = -1;
			int MaxHeight = -1;
			float AspectRatio = 0;

			// Fixed to true, so the DbPrintf traces below run for every inline image.
			bool Diagnose = true;

			if (True(group.style & HIDDEN))
				return true;		// text was hidden, we should be too

			html = group.html;
			// Cleared here; a float-left frame sets it again below.
			html.ParaEnded = false;

			int CellId = 0;		// 9/11/08
			if (html.InTable)
				CellId = html.table[html.TableLevel].CellId;
			html.LineBreak = false;

			// process attributes
			// Use these attributes first if defined.
			if (ExtractHtmlAttrib(html.CtrlArgs, "hidden", out e.TempString))
				return true;

			// MIDDLE gives 1, BOTTOM 0 and TOP 2 for inline alignment; LEFT and RIGHT make a
			// floating frame (1 or 2), which is turned off inside a text frame.
			if (ExtractHtmlAttrib(html.CtrlArgs, "ALIGN", out AttrText))
			{
				if (OurCmp(AttrText, "MIDDLE")) align = 1;
				else if (OurCmp(AttrText, "BOTTOM")) align = 0;
				else if (OurCmp(AttrText, "TOP")) align = 2;
				else if (OurCmp(AttrText, "LEFT")) FrameAlign = 1;   // floating left
				else if (OurCmp(AttrText, "RIGHT")) FrameAlign = 2;  // floating right
				if (group.ParaFID > 0)		// if in textframe
					FrameAlign = 0;         // don't make into frame
			}

			// The WIDTH attribute takes priority over a width style property. Positive sizes are
			// converted to screen units; negative ones stay as they are and are treated as
			// percentages further down.
			if (ExtractHtmlAttrib(html.CtrlArgs, "WIDTH", out AttrText))
			{
				Tw = SizeToTwips(AttrText, true, true, ref PctX);		// pixel width, net of bkgd graphic if existing
				if (Tw > 0)
					Tw = TwipsToScrX(Tw);
			}
			else if (True(group.StyPropUsed & STY_WIDTH))
			{
				Tw = group.sty.width;
				if (Tw > 0)
					Tw = TwipsToScrX(Tw);
			}

			if (ExtractHtmlAttrib(html.CtrlArgs, "HEIGHT", out AttrText))
			{
				Th = SizeToTwips(AttrText, false, true, ref PctX);		// 6/10/14 height should not be allowed to get confused with fonts
				if (Th > 0)
					Th = TwipsToScrX(Th);
			}
			else if (True(group.StyPropUsed & STY_HEIGHT))
			{
				Th = group.sty.height;
				if (Th > 0)
					Th = TwipsToScrX(Th);
			}


			// Only the presence of ISMAP matters; its value is ignored.
			IsMap = ExtractHtmlAttrib(html.CtrlArgs, "ISMAP", out AttrText);

			if (ExtractHtmlAttrib(html.CtrlArgs, "usemap", out AttrText))
			{
				if (AttrText.Length > 0)
				{
					int ii = 0;
					// A leading '#' is dropped before the map name is looked up; the id is applied
					// only if positive.
					if (AttrText[ii] == '#')
						ii++;
					MapId = tern.TerImageMapNameToId(AttrText.Substring(ii));
				}
			}

			if (ExtractHtmlAttrib(html.CtrlArgs, "style", out StyleText))
			{

				// Style sizes override the attributes; "auto" and "initial" are ignored, and a
				// size that converts to 0 skips the picture.
				if (ExtractSpanStyleAttrib(StyleText, "width", out e.TempString))
				{
					if (strcmpi(e.TempString, "auto") != 0 && strcmpi(e.TempString, "initial") != 0)
					{
						int aw = SizeToTwips(e.TempString, true, true, ref PctX);
						if (aw == 0)
							return true;
						if (aw > 0)
							Tw = TwipsToScrX(aw);
					}
				}


				if (ExtractSpanStyleAttrib(StyleText, "height", out e.TempString))
				{
					if (strcmpi(e.TempString, "auto") != 0 && strcmpi(e.TempString, "initial") != 0)
					{
						int aw = SizeToTwips(e.TempString, false, true, ref PctX);
						if (aw == 0)
							return true;
						if (aw > 0)
							Th = TwipsToScrY(aw);
					}
				}

				// Maxima stay -1 unless a positive size is given; they are enforced after the
				// picture's size is final.
				if (ExtractSpanStyleAttrib(StyleText, "max-width", out e.TempString))
				{
					if (strcmpi(e.TempString, "auto") != 0)
					{
						int aw = SizeToTwips(e.TempString, true, true, ref PctX);
						if (aw > 0)
							MaxWidth = TwipsToScrX(aw);
					}
				}

				if (ExtractSpanStyleAttrib(StyleText, "max-height", out e.TempString))
				{
					if (strcmpi(e.TempString, "auto") != 0)
					{
						int aw = SizeToTwips(e.TempString, false, true, ref PctX);
						if (aw > 0)
							MaxHeight = TwipsToScrY(aw);
					}
				}


				if (ExtractSpanStyleAttrib(StyleText, "display", out e.TempString))
				{
					if (OurCmp(e.TempString, "none"))
						return true;
				}

				// Left/Right floating image
				if (ExtractSpanStyleAttrib(StyleText, "float", out e.TempString))
				{
					if (OurCmp(e.TempString, "left"))
						FloatLeft = true;

				}

				if (ExtractSpanStyleAttrib(StyleText, "vertical-align", out e.TempString))
				{
					if (OurCmp(e.TempString, "middle")) align = 1;
					else if (OurCmp(e.TempString, "top")) align = 2;
				}

			}


			// Try specified URL.
			if (ExtractHtmlAttrib(html.CtrlArgs, "SRC", out FileName))
			{
				FileName = FileName.Trim();
				// The base64 buffer is used only when SRC is a data:image URL. It is cleared right
				// after decoding, so it belongs to this one picture.
				if (FileName.StartsWith("data:image") && html.pBase64 != null)
				{	// inline image

					// data URL, an inline image, pull it out
					int nXlated;
					byte[] bXlated = XlateSpecChar(html, html.pBase64, html.Base64Len, out nXlated);
					bits = DecodeBase64(html, bXlated, nXlated, out BitsLen);

					if (Diagnose)
						DbPrintf("iht, data:imaeg, len: ", html.pBase64.Length, html.Base64Len, nXlated, "image len: ", bits == null ? 0 : bits.Length);

					// Reset
					html.pBase64 = null;
					html.Base64Len = 0;
				}

				if (bits == null)
				{
					bool isurl = true;

					if (FileName.IndexOf("#") >= 0)
						isurl = false;

					if (isurl && FileName.IndexOf("file:") == 0)
					{

						Uri myUri = new Uri(FileName);
						FileName = myUri.LocalPath;          // remove file:// syntax
					}

					if (FileName.Length > 8 && strcmpi(FileName.Substring(0, 8), "file:///") == 0)
						FileName = FileName.Substring(8);

					if (FileName.Length > 7 && strcmpi(FileName.Substring(0, 7), "file://") == 0)
						FileName = FileName.Substring(7);

					if (FileName.Length > 5 && strcmpi(FileName.Substring(0, 5), "file:") == 0)
						FileName = FileName.Substring(5);

					// 11/20/18: Strip out white space
					FileName = FileName.Trim();
					int slen = FileName.Length;

					// Strip url(  )
					if (FileName.StartsWith("url(") && FileName.EndsWith(")"))
						FileName = FileName.Substring(4, slen - 4 - 1);

					// Remove &amps
					FileName = FileName.Replace("&amp;", "&");

					// for relative imbedded URL's, only do relative links for a FileURL
					if (e.LinkBase.Length > 0
						&& (FileName.Length < 2 || FileName[1] != ':')
						&& !FileName.StartsWith("http:") && !FileName.StartsWith("https:") && !FileName.StartsWith("str:")
						&& !FileName.StartsWith("www."))
					{
						s = FileName;
						FileName = e.LinkBase;

						slen = FileName.Length;

						if (slen > 0
							 && FileName[slen - 1] != '/')
							FileName += '/';
						if (s.Length > 1 && s[0] == '/')   // eliminate leading slash if there is one
							FileName += s.Substring(1);
						else if (s.Length >= 2 && s[0] == '.' && s[1] == '/')
							FileName += s.Substring(2);
						else
							FileName += s;
					}

					// 10/12/13 Fix for image on server page, addresses start with "/"
					if (tern.InServer && e.ProjectDir != null && e.ProjectDir.Length > 0)
					{
						s = e.ProjectDir;
						if (s.EndsWith("/"))
							s = s.Substring(0, s.Length - 1);
						if (FileName.StartsWith("./"))
							FileName = s + FileName.Substring(1);  // strip off leading "."
						else if (FileName.StartsWith("/"))
							FileName = s + FileName;
					}

					slen = FileName.Length;

					// Strips any "./" left after the steps above.
					if (FileName.StartsWith("./"))
						FileName = FileName.Substring(2);               // strip off leading "./"
				}


				if (bits != null)
				{

					Image img = null;

					if (Diagnose)
						DbPrintf("ihp2");

					// Decoding errors are swallowed; a null image falls back to the ALT text.
					try
					{
						System.IO.MemoryStream ms = new System.IO.MemoryStream(bits);
						if (Diagnose)
							DbPrintf("ihp2a, ms:", ms, ms == null ? 0 : ms.Length);

						img = Image.FromStream(ms);
					}
					catch (System.Exception)
					{

					}
					if (Diagnose)
						DbPrintf("ihp3: image", img);

					if (img == null)
						return ImportHtmlPictAlt(html);

					// A picture id of 0 means the editor couldn't take the image.
					if ((PictId = tern.TerPictFromImage(img, align, true, null)) == 0)
						return ImportHtmlPictAlt(html);

					if (Diagnose)
						DbPrintf("ihp, tpfi pict: ", PictId);

				}
				else
				{
					if ((PictId = InsertHtmlPict(FileName, align)) == 0)
						return ImportHtmlPictAlt(html);

					// The file name is recorded as a link name only for bottom-aligned pictures.
					if (align == 0)
						tern.TerPictLinkName(PictId, false, ref FileName);
				}

				if (True(group.style & HIDDEN))
					tern.TerSetFontStyle(PictId, HIDDEN, true);		// 1/22/07 for table pix

				if (FloatLeft)
				{
					// A float-left picture becomes a frame and ends the paragraph; in a table,
					// frame parameter 12 gets bit 16777216 ORed in.
					FrameId = tern.TerSetPictFrame2(PictId, 1, 0, 0, false);
					html.ParaEnded = true;

					if (html.InTable)
					{
						int fi = tern.TerGetFrameParam(FrameId, 12);
						tern.TerSetFrameParam(FrameId, 12, fi | 16777216);
					}
				}


				// Adjusted sizes are stored only when SaveTag returns a valid index.
				if ((Tw != 0 || Th > 0) && (id = SaveTag(2, PictId, "")) >= 0)
				{
					e.TagTbl[id].int1 = Tw;		// save adjusted pixel sizes
					e.TagTbl[id].int2 = Th;
				}

				if (ExtractHtmlAttrib(html.CtrlArgs, "USEMAP", out s))
				{
					SaveTag(4, PictId, s);
				}

				// Picture flags start at 128; 16384 is added for link anchors and ISMAP images.
				side = 128;
				if (group.InLinkAnchor)
					side |= 16384;

				if (group.InAnchor)
					html.AnchorTextFound = true;

				color = 0;
				if (IsMap)   // this is a server image map
				{
					color = 1;
					side |= 16384;
				}

				// An input of type image encodes its field index in color as 2 + CurField; for
				// example field 3 gives 5, and a server map gives 1.
				if (html.CurField >= 0 && e.InField[html.CurField].type == FIELD_IMAGE)  // input type=image?
					color = 2 + html.CurField;

				tern.TerSetPictInfo(PictId, side, align, color);

				// Negative sizes are percentages: Tw -50 gives Pw 50 and Tw -1, so TerSetPictSize
				// leaves that dimension alone.
				if (Tw < 0)
				{		// if negative, use percentage of window
					Pw = -Tw;
					Tw = -1;
				}
				if (Th < 0)
				{
					Ph = -Th;
					Th = -1;
				}

				if (Tw > 0 || Th > 0)
					tern.TerSetPictSize(PictId, Tw, Th);

				// 3/12/07 Here's the deal. Height is set too high in relation to parent
				// table row. This seems to mess up scrolling. Best would be to match
				// pict size with text line height, but don't want to change TerSetStyle
				// behavior. Setting pict size here to match parent row is the next best thing.
				if (Ph > 0 && html.InTable)
				{
					ptab = GetTablePtr(html);		// internalized row list
					if (ptab.RowHeight > 0 && (p = tern.TerGetFontParam(PictId, 4)) > ptab.RowHeight)
					{
						Th = TwipsToScrX(ptab.RowHeight);		// cover sneaky tagged dwn graphic
						tern.TerSetPictSize(PictId, Tw, Th);
					}
				}

				if (Pw > 0 || Ph > 0)
					tern.TerSetPictPctSize(PictId, Pw, Ph, html.InTable, false);		// 6/29/08 skip screen to window conversion, for % due to %width of unset column.


				// Now constrain dimemsions within maximum width and height.
				if (MaxWidth > 0 || MaxHeight > 0)
				{
					// Get proportional image dimensions.
					Tw = tern.TerGetFontParam(PictId, 3);
					Th = tern.TerGetFontParam(PictId, 4);
					Tw = TwipsToScrX(Tw);
					Th = TwipsToScrY(Th);
					if (Tw > 0 && Th > 0)
					{
						AspectRatio = (float)Tw / Th;

						if (MaxWidth > 0)
						{
							if (Tw > MaxWidth)
							{
								Tw = MaxWidth;
								Th = (int)(Tw / AspectRatio);
							}
						}
						if (MaxHeight > 0)
						{
							if (Th > MaxHeight)
							{
								Th = MaxHeight;
								Tw = (int)(Th * AspectRatio);
							}
						}
						tern.TerSetPictSize(PictId, Tw, Th);
					}

				}

				// Frames for ALIGN LEFT/RIGHT are made after sizing, so the frame uses the final
				// size.
				if (FrameAlign != 0)
				{		// floating left or right
					FrameId = tern.TerSetPictFrame(PictId, FrameAlign, false);
					if (html.InTable)
					{
						int fi = tern.TerGetFrameParam(FrameId, 12);
						tern.TerSetFrameParam(FrameId, 12, fi | 16777216);
					}
				}

				if (MapId > 0)
					tern.TerSetPictMapId(PictId, MapId);		// 2/24/05 for server imagemaps

				if (html.FieldId > 0)		// character style conversion for lists
					tern.TerGetFieldFont(PictId, html.FieldId, html.FieldCode);		// determined by parameter for style type

				FileName = new string('\u0018', 1);
				tern.TerAppendTextEx2(FileName, PictId, -1, CellId, group.ParaFID, group.InsertBefCell, group.InsertBefFrame, false);
				html.ParaTextFound = true;		// 3/14/12 for no text within cell


				if (ExtractHtmlAttrib(html.CtrlArgs, "ALT", out FileName))		// assignt o buttons
					tern.TerPictAltInfo(PictId, false, ref FileName);

				// Signals that a picture was added.
				e.FirePictId(PictId);		// activates HtsExecDisplay

				return true;
			}

			// Without SRC, only the ALT text is inserted.
			return ImportHtmlPictAlt(html);
		}

		// Inserts the alternate text of an image that could not be shown.
		private bool ImportHtmlPictAlt(ClsHtml html)
		{
			string FileName;
			bool utfconv;

			// look for alternate text
			if (ExtractHtmlAttrib(html.CtrlArgs, "ALT", out FileName))
			{
				utfconv = false;
				string utfout = "";
				string oldurl = "";
				string newurl = "";
				bool utfconvurl = false;

				// Pending buffered text goes out first, so the ALT text lands after it.
				SendHtmlText(html);		// have to send other text first

				if (html.IsUTF8)
					utfconv = ConvertUTF8(html, FileName, out utfout);		// alt attrib


				// Supply defaults.
				if (html.FieldId == 0 && ExtractHtmlAttrib(html.CtrlArgs, "SRC", out oldurl))
				{
					utfconvurl = false;
					html.FieldId = 20;
					if (html.IsUTF8)
						utfconvurl = ConvertUTF8(html, oldurl, out newurl);		// src attrib
					if (utfconvurl)
						html.FieldCode = newurl;
					else
						html.FieldCode = oldurl;
				}

				if (utfconv)
				{
					// The converted text is used only when UTF-8 conversion succeeded; otherwise
					// the raw attribute is appended.
					html.OutBuf += utfout;
					html.OutBufLen += utfout.Length;
				}
				else
				{
					html.OutBuf += FileName;
					html.OutBufLen += FileName.Length;
				}

				// Reset
				if (html.FieldId == 20)
				{
					SendHtmlText(html);
					html.FieldId = 0;
					html.FieldCode = "";
				}
			}


			return true;
		}



		//-------------------------------------------------------------------

		// Translates &#nn; and &#xnn; character references in a byte buffer.
		private byte[] XlateSpecChar(ClsHtml html, byte[] bytes, int len, out int OutLen)
		{
			int i, j;
			bool InSpec = false;
			byte[] outbytes = new byte[len];
			char[] buf = new char[10];			// character buffer
			int start = 0;

			i = j = 0;
			while (i < len)
			{
				char b = (char)bytes[i];

				if (InSpec)
				{		// inside &#nn; sequence found previously
					if (i - start > 8)
					{		// just in case, if no terminating ';' then bag it
						for (int n = start - 2; n <= i; n++)
						{
							outbytes[j++] = bytes[n];	// copy original chars, then continue
							InSpec = false;
						}
					}

					if (bytes[i] == ';')
					{	// we've got the end of input chars
						// count is the number of characters between "&#" and ";", all stored in
						// buf.
						int count = i - start;
						string ss = new string(buf, 0, count);

						// We've got either hex (x) or decimal (d) digits in string
						if (ss.Length > 0 && (ss[0] == 'x' || ss[0] == 'X'))
						{
							string sss = ss.Substring(1);
							b = (char)HexStrToDec(sss, sss.Length);
						}
						else
							b = (char)ToInt(ss);		// ToInt and just assume base 10

						outbytes[j++] = (byte)b;
						InSpec = false;
					}
					else
					{
						buf[i - start] = (char)bytes[i];
					}
				}
				else if (b == '&' && i + 1 < len && bytes[i + 1] == '#')
				{
					// Skips the '#', so start is the index of the first digit.
					InSpec = true;
					i++;
					start = i + 1;
				}
				else
				{
					outbytes[j++] = bytes[i];
				}
				i++;
			}

			OutLen = j;
			return outbytes;
		}
	}


}
