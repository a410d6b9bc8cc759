using System;
using System.Drawing;
using System.Text;
using CalvoTia.TE;
using static CalvoTia.TE.tc;

namespace CalvoTia.HT
{
	// The HTML writer: the editor's paragraphs and character styles as HTML.
	internal partial class COp
	{
		internal string HtmlFromTer()
		{
			StringBuilder sb = new StringBuilder("<html>\r\n<head><meta charset=\"utf-8\"></head>\r\n<body>\r\n");
			StrTerField f = new StrTerField();
			tern.GetTerFields(ref f);
			bool InPara = false;
			for (int line = 0; line < f.TotalLines; line++)
			{
				string text = null;
				int[] pa = null;
				int len = tern.TerGetLine(line, ref text, ref pa);
				if (!InPara)
				{
					tern.GetTerFieldsAlt(ref f, line);
					int align = f.ParaFlags & JUSTIFY;
					sb.Append(align == CENTER ? "<p style=\"text-align:center\">" : align == RIGHT_JUSTIFY ? "<p style=\"text-align:right\">"
						: align == JUSTIFY ? "<p style=\"text-align:justify\">" : "<p>");
					InPara = true;
				}
				int font = -1;
				for (int i = 0; i < len; i++)
				{
					char c = text[i];
					if (c == '\u0015' || c == '\u000C')
					{
						if (font >= 0) sb.Append(CloseFont(font));
						font = -1;
						sb.Append(c == '\u000C' ? "</p>\r\n<p style=\"page-break-before:always\">" : "</p>\r\n");
						InPara = c == '\u000C';
						continue;
					}
					if (pa[i] != font && c != '\u000F')
					{
						if (font >= 0) sb.Append(CloseFont(font));
						font = pa[i];
						sb.Append(OpenFont(font));
					}
					if (c == '\u000F') sb.Append("<br>\r\n");
					else if (c == '\u0018') sb.Append(PictTag(pa[i]));
					else if (c == '&') sb.Append("&amp;");
					else if (c == '<') sb.Append("&lt;");
					else if (c == '>') sb.Append("&gt;");
					else if (c == '\u00A0') sb.Append("&nbsp;");
					else sb.Append(c);
				}
				if (font >= 0) sb.Append(CloseFont(font));
			}
			if (InPara) sb.Append("</p>\r\n");
			return sb.Append("</body>\r\n</html>\r\n").ToString();
		}

		string OpenFont(int id)
		{
			if (tern.TerIsPicture(id)) return "";
			int style = tern.TerGetFontParam(id, 21), color = tern.TerGetFontParam(id, 2);
			StringBuilder sb = new StringBuilder();
			if (tern.TerGetFontParam(id, 5) == FIELD_HLINK)
				sb.Append("<a href=\"").Append(Attr(tern.TerGetFontFieldCode(id))).Append("\">");
			sb.Append("<span style=\"font-family:").Append(tern.TerGetFontFace(id)).Append(";font-size:").Append(tern.TerGetFontParam(id, 1) / 20f).Append("pt");
			if (color != -1) sb.Append(";color:#").Append((color & 0xFFFFFF).ToString("x6"));
			if (True(style & HIDDEN)) sb.Append(";display:none");
			sb.Append("\">");
			if (True(style & BOLD)) sb.Append("<b>");
			if (True(style & ITALIC)) sb.Append("<i>");
			if (True(style & ULINE)) sb.Append("<u>");
			return sb.ToString();
		}

		string CloseFont(int id)
		{
			if (tern.TerIsPicture(id)) return "";
			int style = tern.TerGetFontParam(id, 21);
			return (True(style & ULINE) ? "</u>" : "") + (True(style & ITALIC) ? "</i>" : "") + (True(style & BOLD) ? "</b>" : "") + "</span>"
				+ (tern.TerGetFontParam(id, 5) == FIELD_HLINK ? "</a>" : "");
		}

		static string Attr(string s)
		{
			return s.Replace("&", "&amp;").Replace("\"", "&quot;");
		}

		string PictTag(int id)
		{
			string src = "", alt = "";
			tern.TerPictLinkName(id, true, ref src);
			tern.TerPictAltInfo(id, true, ref alt);
			return "<img src=\"" + Attr(src) + "\" alt=\"" + Attr(alt) + "\" width=\"" + TwipsToScrX(tern.TerGetFontParam(id, 3))
				+ "\" height=\"" + TwipsToScrY(tern.TerGetFontParam(id, 4)) + "\">";
		}
	}
}
