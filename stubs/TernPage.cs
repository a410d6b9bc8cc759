// Stand-in for the vendor's editor (CalvoTia.TE), its page part: page setup, a plain layout of the
// document into pages with GDI+ text measurement, and drawing a page as a bitmap or a metafile.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;

namespace CalvoTia.TE
{
	public partial class Tern
	{
		internal class TRun { public int x, font; public string text; }
		internal class TRow
		{
			public int y, height, ascent;
			public List<TRun> runs = new List<TRun>();
			public string bullet;
			public int BulletX, BulletFont;
		}
		internal class TBox { public Rectangle r; public Color back, border; public int width; }
		internal class TPage
		{
			public List<TRow> rows = new List<TRow>();
			public List<TBox> boxes = new List<TBox>();
			public List<TRun> pictures = new List<TRun>();		// framed pictures, x and y in twips
			public List<int> PictY = new List<int>();
			public int bottom;
		}

		internal int PageWidth = 12240, PageHeight = 15840;
		internal int MargLeft = 1440, MargRight = 1440, MargTop = 1440, MargBot = 1440;
		internal List<TPage> pages = new List<TPage>();

		static readonly Graphics MeasureGraphics = NewMeasureGraphics();
		static readonly StringFormat fmt = NewFormat();
		Dictionary<int, Font> GdiFonts = new Dictionary<int, Font>();

		static Graphics NewMeasureGraphics()
		{
			Graphics g = Graphics.FromImage(new Bitmap(1, 1));
			g.PageUnit = GraphicsUnit.Pixel;
			return g;
		}

		static StringFormat NewFormat()
		{
			StringFormat f = (StringFormat)StringFormat.GenericTypographic.Clone();
			f.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			return f;
		}

		// ----- page setup -----

		public bool TerSetSectPageSize(int sect, PaperKind kind, int width, int height, bool repaint)
		{
			bool portrait = PageWidth <= PageHeight;
			switch (kind)
			{
				case PaperKind.Letter: width = 12240; height = 15840; break;
				case PaperKind.Legal: width = 12240; height = 20160; break;
				case PaperKind.A4: width = 11906; height = 16838; break;
				case PaperKind.A3: width = 16838; height = 23811; break;
				case PaperKind.A5: width = 8391; height = 11906; break;
				case PaperKind.Executive: width = 10440; height = 15120; break;
				case PaperKind.Tabloid: width = 15840; height = 24480; break;
			}
			if (width <= 0 || height <= 0) return false;
			PageWidth = portrait ? Math.Min(width, height) : Math.Max(width, height);
			PageHeight = portrait ? Math.Max(width, height) : Math.Min(width, height);
			dirty = true;
			return true;
		}

		public bool TerSetSectOrient(bool portrait, bool repaint)
		{
			int w = PageWidth, h = PageHeight;
			PageWidth = portrait ? Math.Min(w, h) : Math.Max(w, h);
			PageHeight = portrait ? Math.Max(w, h) : Math.Min(w, h);
			dirty = true;
			return true;
		}

		public bool TerSetMargin(int left, int right, int top, int bot, bool repaint)
		{
			MargLeft = left; MargRight = right; MargTop = top; MargBot = bot;
			dirty = true;
			return true;
		}

		public bool TerGetMarginEx(int sect, ref int left, ref int right, ref int top, ref int bot, ref int hdr, ref int ftr)
		{
			left = MargLeft; right = MargRight; top = MargTop; bot = MargBot;
			hdr = ftr = MargTop / 3;
			return true;
		}

		public bool TerGetPageOrientEx(int sect, ref int width, ref int height)
		{
			width = PageWidth;
			height = PageHeight;
			return width <= height;
		}

		// 1 top margin, 3 bottom margin of a page
		public int TerGetPageParam(int page, int param)
		{
			return param == 1 ? MargTop : param == 3 ? MargBot : 0;
		}

		// 5 = page count
		public int TerGetParam(int param)
		{
			if (param != 5) return 0;
			if (dirty) Paginate();
			return pages.Count;
		}

		public bool TerShrinkPageToFit(bool shrink) { ShrinkToFit = shrink; return true; }

		// ----- layout -----

		internal Font GdiFont(int id)
		{
			Font f;
			if (GdiFonts.TryGetValue(id, out f)) return f;
			TFont t = fonts[id];
			FontStyle s = FontStyle.Regular;
			if ((t.style & tc.BOLD) != 0) s |= FontStyle.Bold;
			if ((t.style & tc.ITALIC) != 0) s |= FontStyle.Italic;
			float size = t.flow != 0 ? t.twips * 2 / 3f : t.twips;		// super- and subscript are smaller
			return GdiFonts[id] = new Font(t.face, Math.Max(size, 20), s, GraphicsUnit.Pixel);
		}

		int Ascent(int id)
		{
			if (fonts[id].pict != null) return PictSize(fonts[id]).Height;
			Font f = GdiFont(id);
			FontFamily ff = f.FontFamily;
			return (int)(f.Size * ff.GetCellAscent(f.Style) / ff.GetEmHeight(f.Style));
		}

		int Descent(int id)
		{
			if (fonts[id].pict != null) return 0;
			Font f = GdiFont(id);
			return (int)f.GetHeight(MeasureGraphics) - Ascent(id);
		}

		int Measure(string s, int id)
		{
			if (fonts[id].pict != null) return PictSize(fonts[id]).Width;
			return (int)Math.Ceiling(MeasureGraphics.MeasureString(s, GdiFont(id), PointF.Empty, fmt).Width);
		}

		bool Hidden(int id) { return id >= 0 && id < fonts.Count && (fonts[id].style & tc.HIDDEN) != 0; }

		// The rows of one line of text between x0 and x1; framed pictures go to the list of floats.
		List<TRow> LayoutLine(TLine l, int x0, int x1, bool ParaStart, string bullet, List<TRun> floats)
		{
			TPara p = paras[l.para];
			int left = x0 + p.left + p.PadLeft, right = Math.Max(x1 - p.right - p.PadRight, left + 200);
			List<TRow> rows = new List<TRow>();
			TRow row = new TRow();
			int x = ParaStart && bullet == null ? left + p.first : left;
			if (bullet != null)
			{
				row.bullet = bullet;
				row.BulletX = left + p.first;
				row.BulletFont = l.pa.Count > 0 ? l.pa[0] : 0;
			}
			string text = l.text.ToString();
			int i = 0, n = text.Length;
			while (i < n)
			{
				int font = l.pa[i];
				char c = text[i];
				if (IsBreak(c) || Hidden(font)) { i++; continue; }
				string tok;
				if (c == '\u0018' || c == ' ' || c == '\t') tok = c.ToString();
				else
				{
					int s = i;
					while (i < n && l.pa[i] == font && text[i] != ' ' && text[i] != '\t' && text[i] != '\u0018' && !IsBreak(text[i])) i++;
					tok = text.Substring(s, i - s);
					i = s;
				}
				i += tok.Length;
				if (c == '\u0018' && fonts[font].frame > 0)
				{
					floats.Add(new TRun { font = font, text = tok });
					continue;
				}
				int w = c == '\t' ? DefTabWidth - (x - left) % DefTabWidth : Measure(tok, font);
				if (x + w > right && row.runs.Count > 0)
				{
					rows.Add(row);
					row = new TRow();
					x = left;
					if (c == ' ') continue;
				}
				row.runs.Add(new TRun { x = x, font = font, text = c == '\t' ? " " : tok });
				x += w;
			}
			rows.Add(row);
			int BreakFont = n > 0 ? l.pa[n - 1] : 0;
			if (Hidden(BreakFont) && row.runs.Count == 0 && rows.Count == 1) return new List<TRow>();
			foreach (TRow r in rows)
			{
				int asc = Ascent(BreakFont), desc = Descent(BreakFont);
				foreach (TRun run in r.runs)
				{
					asc = Math.Max(asc, Ascent(run.font) + (fonts[run.font].flow == 2 ? -fonts[run.font].twips / 4 : 0));
					desc = Math.Max(desc, Descent(run.font));
				}
				r.ascent = asc;
				r.height = asc + desc + p.between;
				int align = p.pfmt & tc.JUSTIFY;
				if (r.runs.Count > 0 && (align == tc.CENTER || align == tc.RIGHT_JUSTIFY))
				{
					TRun last = r.runs[r.runs.Count - 1];
					int end = last.text == " " ? last.x : last.x + Measure(last.text, last.font);
					int shift = right - end;
					if (align == tc.CENTER) shift /= 2;
					foreach (TRun run in r.runs) run.x += shift;
				}
			}
			return rows;
		}

		bool ParaStartAt(int line)
		{
			if (line == 0) return true;
			return Last(lines[line - 1]) != '\u000F';
		}

		static char Last(TLine l) { return l.text.Length > 0 ? l.text[l.text.Length - 1] : '\0'; }

		// bullet or number of a list paragraph
		string Bullet(int line)
		{
			int id = paras[lines[line].para].list;
			if (id <= 0 || id >= lists.Count || !ParaStartAt(line)) return null;
			TList ls = lists[id];
			if (!ls.numbered) return ls.level == 0 ? "\u2022" : ls.level == 1 ? "\u25CB" : "\u25AA";
			int num = 1;
			for (int i = line - 1; i >= 0; i--)
			{
				int other = paras[lines[i].para].list;
				if (other <= 0 || other >= lists.Count || lists[other].or != ls.or || lists[other].level < ls.level) break;
				if (other == id && ParaStartAt(i)) num++;
			}
			return num + ".";
		}

		internal void Paginate()
		{
			pages.Clear();
			GdiFonts.Clear();
			TPage page = new TPage();
			pages.Add(page);
			int top = MargTop, bottom = PageHeight - MargBot, x0 = MargLeft, x1 = PageWidth - MargRight;
			int y = top;
			List<TRun> floats = new List<TRun>();
			int i = 0;
			while (i < lines.Count)
			{
				TLine l = lines[i];
				List<TRow> block;
				List<TBox> boxes = new List<TBox>();
				int height, count = 1;
				if (l.cell > 0)
				{		// a table row: its cells side by side
					int[] rc = cells[l.cell];
					List<int> cols = new List<int>();
					while (i + count < lines.Count && lines[i + count].cell > 0 && cells[lines[i + count].cell][0] == rc[0] && cells[lines[i + count].cell][1] == rc[1]) count++;
					for (int k = i; k < i + count; k++) if (!cols.Contains(lines[k].cell)) cols.Add(lines[k].cell);
					int w = (x1 - x0) / cols.Count;
					int[] ch = new int[cols.Count];
					block = new List<TRow>();
					for (int k = i; k < i + count; k++)
					{
						int c = cols.IndexOf(lines[k].cell);
						TPara p = paras[lines[k].para];
						ch[c] += p.before;
						foreach (TRow r in LayoutLine(lines[k], x0 + c * w + 60, x0 + (c + 1) * w - 60, ParaStartAt(k), Bullet(k), floats))
						{
							r.y = ch[c] + 60;
							ch[c] += r.height;
							block.Add(r);
						}
						ch[c] += p.after;
					}
					height = 0;
					foreach (int h in ch) height = Math.Max(height, h + 120);
					for (int c = 0; c < cols.Count; c++)
						boxes.Add(new TBox { r = new Rectangle(x0 + c * w, 0, w, height), border = Color.Gray, width = 15 });
				}
				else
				{
					TPara p = paras[l.para];
					block = LayoutLine(l, x0, x1, ParaStartAt(i), Bullet(i), floats);
					int h = p.before + p.PadTop;
					foreach (TRow r in block) { r.y = h; h += r.height; }
					height = h + p.after + p.PadBot;
					if (block.Count > 0 && (p.back.ToArgb() != tc.CLR_WHITE.ToArgb() || p.BorderWidth > 0))
						boxes.Add(new TBox { r = new Rectangle(x0 + p.left, p.before, x1 - x0 - p.left - p.right, height - p.before - p.after),
							back = p.back, border = p.border, width = p.BorderWidth });
				}
				if (y + height > bottom && y > top)
				{
					page = new TPage();
					pages.Add(page);
					y = top;
				}
				foreach (TRow r in block) { r.y += y; page.rows.Add(r); }
				foreach (TBox b in boxes) { b.r.Y += y; page.boxes.Add(b); }
				foreach (TRun f in floats) { PlaceFloat(page, f, y); }
				floats.Clear();
				y += height;
				page.bottom = Math.Max(page.bottom, y);
				i += count;
				if (Last(lines[i - 1]) == '\u000C' && i < lines.Count)
				{
					page = new TPage();
					pages.Add(page);
					y = top;
				}
			}
			dirty = false;
		}

		void PlaceFloat(TPage page, TRun f, int y)
		{
			TFrame fr = frames[fonts[f.font].frame];
			Size s = PictSize(fonts[f.font]);
			f.x = fr.type == 3 ? fr.x : fr.type == 2 ? PageWidth - MargRight - s.Width : MargLeft;
			y = fr.type == 3 ? fr.y : y;
			page.pictures.Add(f);
			page.PictY.Add(y);
			page.bottom = Math.Max(page.bottom, y + s.Height);
		}

		// ----- drawing -----

		void DrawText(Graphics g, string s, int font, int x, int y)
		{
			TFont t = fonts[font];
			Color c = t.color.IsEmpty ? DefTextColor : t.color;
			Font f = GdiFont(font);
			if (!t.back.IsEmpty)
				using (Brush b = new SolidBrush(t.back)) g.FillRectangle(b, x, y - Ascent(font), Measure(s, font), f.GetHeight(MeasureGraphics));
			int shift = t.flow == 2 ? t.twips / 3 : t.flow == 1 ? -t.twips / 4 : 0;
			using (Brush b = new SolidBrush(c))
				g.DrawString(s, f, b, x, y - Ascent(font) + shift, fmt);
			using (Pen p = new Pen(c, Math.Max(15, t.twips / 16)))
			{		// underline and strike-out lines
				if ((t.style & tc.ULINE) != 0) g.DrawLine(p, x, y + shift + t.twips / 10, x + Measure(s, font), y + shift + t.twips / 10);
				if ((t.style & tc.STRIKE) != 0) g.DrawLine(p, x, y + shift - t.twips / 4, x + Measure(s, font), y + shift - t.twips / 4);
			}
			if (t.FieldId == tc.FIELD_TEXTBOX)
				using (Pen p = new Pen(Color.Gray, 15)) g.DrawRectangle(p, x, y - Ascent(font), Measure(s, font), f.GetHeight(MeasureGraphics));
		}

		void DrawHdrFtr(Graphics g, string text, bool footer)
		{
			if (string.IsNullOrEmpty(text)) return;
			List<TRow> rows = new List<TRow>();
			List<TRun> floats = new List<TRun>();
			foreach (string part in text.TrimEnd('\u0015', '\u000F').Split('\u0015', '\u000F'))
			{
				TLine pl = new TLine();
				pl.text.Append(part);
				for (int i = 0; i < part.Length; i++) pl.pa.Add(0);
				rows.AddRange(LayoutLine(pl, MargLeft, PageWidth - MargRight, true, null, floats));
			}
			int h = 0;
			foreach (TRow r in rows) h += r.height;
			int y = footer ? PageHeight - MargBot / 3 - h : MargTop / 3;
			foreach (TRow r in rows)
			{
				foreach (TRun run in r.runs) DrawText(g, run.text, run.font, run.x, y + r.ascent);
				y += r.height;
			}
		}

		internal void DrawPage(Graphics g, int n)
		{
			TPage page = pages[n];
			g.TextRenderingHint = TextRenderingHint.AntiAlias;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Brush b = new SolidBrush(PageBkColor)) g.FillRectangle(b, 0, 0, PageWidth, PageHeight);
			bool first = n == 0 && (!string.IsNullOrEmpty(HdrFtr[0]) || !string.IsNullOrEmpty(HdrFtr[1]));
			DrawHdrFtr(g, first ? HdrFtr[0] : HdrFtr[2], false);
			DrawHdrFtr(g, first ? HdrFtr[1] : HdrFtr[3], true);
			foreach (TBox box in page.boxes)
			{
				if (!box.back.IsEmpty && box.back.ToArgb() != tc.CLR_WHITE.ToArgb())
					using (Brush b = new SolidBrush(box.back)) g.FillRectangle(b, box.r);
				if (box.width > 0)
					using (Pen p = new Pen(box.border, box.width)) g.DrawRectangle(p, box.r);
			}
			foreach (TRow r in page.rows)
			{
				if (r.bullet != null) DrawText(g, r.bullet, r.BulletFont, r.BulletX, r.y + r.ascent);
				foreach (TRun run in r.runs)
				{
					TFont t = fonts[run.font];
					if (t.pict != null)
					{
						Size s = PictSize(t);
						g.DrawImage(t.pict, run.x, r.y + r.ascent - s.Height, s.Width, s.Height);
					}
					else
						DrawText(g, run.text, run.font, run.x, r.y + r.ascent);
				}
			}
			for (int i = 0; i < page.pictures.Count; i++)
			{
				Size s = PictSize(fonts[page.pictures[i].font]);
				g.DrawImage(fonts[page.pictures[i].font].pict, page.pictures[i].x, page.PictY[i], s.Width, s.Height);
			}
		}

		int ImageHeight(int page)
		{
			return ShrinkToFit ? Math.Min(PageHeight, pages[page].bottom + MargBot) : PageHeight;
		}

		// zoom in tenths of a percent (1000 = 100%), resolution in dots per inch
		public Bitmap TerPageBitmapHin(int page, int zoom, int dpi)
		{
			if (dirty) Paginate();
			if (page < 0 || page >= pages.Count) return null;
			float scale = dpi * zoom / 1000f / TernKit.TWIPS_PER_INCH;
			Bitmap bm = new Bitmap(Math.Max(1, (int)(PageWidth * scale)), Math.Max(1, (int)(ImageHeight(page) * scale)));
			bm.SetResolution(dpi, dpi);
			using (Graphics g = Graphics.FromImage(bm))
			{
				g.ScaleTransform(scale, scale);
				DrawPage(g, page);
			}
			return bm;
		}

		public Metafile TerPageMetafileHin(int page, int dpi, int zoom)
		{
			if (dirty) Paginate();
			if (page < 0 || page >= pages.Count) return null;
			float scale = dpi * zoom / 1000f / TernKit.TWIPS_PER_INCH;
			Metafile mf;
			using (Bitmap bm = new Bitmap(1, 1))
			using (Graphics rg = Graphics.FromImage(bm))
			{
				IntPtr hdc = rg.GetHdc();
				mf = new Metafile(hdc, new Rectangle(0, 0, (int)(PageWidth * scale), (int)(ImageHeight(page) * scale)), MetafileFrameUnit.Pixel, EmfType.EmfPlusDual);
				rg.ReleaseHdc(hdc);
			}
			using (Graphics g = Graphics.FromImage(mf))
			{
				g.ScaleTransform(scale, scale);
				DrawPage(g, page);
			}
			return mf;
		}
	}
}
