/*
 * Converts WinForms layout and text enums, and geometry structs, to and from short strings or int
 * arrays. Each type has one overload for each direction. Arrays put the vertical value before the
 * horizontal one: points and sizes are Y/height first, rectangles are top, left, height, width.
 * The reverse overloads read the same order back. Parsing trims and lower-cases the string first.
 * Text that matches no name falls back to the None, Normal or Left default. A null string throws.
 */
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WELROFEN.RibbonDXNet {
	class Converters {

		/// <summary>
		/// Letters are added in the fixed order b, l, r, t. Top|Left gives "lt", and None gives an
		/// empty string.
		/// </summary>
		public static string ConvertAnchorStyles(AnchorStyles anchor) {
			string v = "";
			if(anchor.HasFlag(AnchorStyles.Bottom))
				v += "b";
			if(anchor.HasFlag(AnchorStyles.Left))
				v += "l";
			if(anchor.HasFlag(AnchorStyles.Right))
				v += "r";
			if(anchor.HasFlag(AnchorStyles.Top))
				v += "t";
			return v;
		}
		
		public static AnchorStyles ConvertAnchorStyles(string anchor) {
			// Each of b, l, r and t found anywhere in the string adds its flag, and other
			// characters are ignored. " TL " becomes Top|Left, and an empty string becomes None.
			anchor = string.Concat(anchor.Trim().ToLower().OrderBy(c => c));
			AnchorStyles v = AnchorStyles.None;
			if(anchor.Contains('b'))
				v = v | AnchorStyles.Bottom;
			if(anchor.Contains('l'))
				v = v | AnchorStyles.Left;
			if(anchor.Contains('r'))
				v = v | AnchorStyles.Right;
			if(anchor.Contains('t'))
				v = v | AnchorStyles.Top;
			return v;
		}
		
		public static string ConvertBorderStyle(BorderStyle borderStyle) {
			string v = "None";
			if(borderStyle.HasFlag(BorderStyle.Fixed3D))
				v = "Fixed3D";
			if(borderStyle.HasFlag(BorderStyle.FixedSingle))
				v = "FixedSingle";
			return v;
		}
		
		public static BorderStyle ConvertBorderStyle(string borderStyle) {
			borderStyle = borderStyle.Trim().ToLower();
			BorderStyle v = BorderStyle.None;
			if(borderStyle == "fixed3d")
				v = BorderStyle.Fixed3D;
			if(borderStyle == "fixedsingle")
				v = BorderStyle.FixedSingle;
			return v;
		}

		public static string ConvertChar(char chr) {
			return chr.ToString();
		}

		public static char ConvertChar(string str) {
			// The two appended spaces let a one-character string reach Substring without throwing.
			// Only a leading backslash-u takes the escape path. An empty string still throws at
			// str[0].
			if("\\u" == (str + "  ").Substring(0, 2)) {
				Regex regex = new Regex(@"\\[uU]([0-9A-F]{4})", RegexOptions.IgnoreCase);
				return regex.Replace(str, match => ((char)int.Parse(match.Groups[1].Value, System.Globalization.NumberStyles.HexNumber)).ToString())[0];
			}
			else
				return str[0];
		}

		public static string ConvertCharacterCasing(CharacterCasing characterCasing) {
			string v = "None";
			if(characterCasing.HasFlag(CharacterCasing.Upper))
				v = "Upper";
			if(characterCasing.HasFlag(CharacterCasing.Lower))
				v = "Lower";
			return v;
		}

		public static CharacterCasing ConvertCharacterCasing(string characterCasing) {
			characterCasing = characterCasing.Trim().ToLower();
			CharacterCasing v = CharacterCasing.Normal;
			if(characterCasing == "upper")
				v = CharacterCasing.Upper;
			if(characterCasing == "lower")
				v = CharacterCasing.Lower;
			return v;
		}

		public static string ConvertHorizontalAlignment(HorizontalAlignment horizontalAlignment) {
			string v = "Left";
			if(horizontalAlignment.HasFlag(HorizontalAlignment.Right))
				v = "Right";
			if(horizontalAlignment.HasFlag(HorizontalAlignment.Center))
				v = "Center";
			return v;
		}

		public static HorizontalAlignment ConvertHorizontalAlignment(string horizontalAlignment) {
			horizontalAlignment = horizontalAlignment.Trim().ToLower();
			HorizontalAlignment v = HorizontalAlignment.Left;
			if(horizontalAlignment == "right")
				v = HorizontalAlignment.Right;
			if(horizontalAlignment == "center")
				v = HorizontalAlignment.Center;
			return v;
		}

		/// <summary>
		/// The order is left, top, right, bottom, the same order the Padding constructor in the
		/// reverse overload takes, so values round-trip. The reverse overload needs at least four
		/// elements.
		/// </summary>
		public static int[] ConvertPadding(Padding pad) {
			return new int[] { pad.Left, pad.Top, pad.Right, pad.Bottom };
		}
		public static Padding ConvertPadding(int[] pad) {
			return new Padding(pad[0], pad[1], pad[2], pad[3]);
		}

		public static int[] ConvertPoint(Point point) {
			// A point goes out as [Y, X]: (10, 20) becomes [20, 10]. The reverse overload reads
			// index 1 as X.
			return new int[] { point.Y, point.X };
		}
		public static Point ConvertPoint(int[] point) {
			return new Point(point[1], point[0]);
		}

		public static int[] ConvertRectangle(Rectangle rect) {
			// X=5, Y=7, W=100, H=40 gives [7, 5, 40, 100]. The reverse overload rebuilds it from
			// indexes 1, 0, 3 and 2.
			return new int[] { rect.Top, rect.Left, rect.Height, rect.Width };
		}
		public static Rectangle ConvertRectangle(int[] rect) {
			return new Rectangle(rect[1], rect[0], rect[3], rect[2]);
		}

		public static string ConvertScrollBars(ScrollBars scrollBars) {
			// The checks run from single values to the combined one, and the last match wins. Both
			// carries the Horizontal and Vertical bits, so it ends as "Both". Horizontal alone
			// fails the later checks.
			string v = "None";
			if(scrollBars.HasFlag(ScrollBars.Horizontal))
				v = "Horizontal";
			if(scrollBars.HasFlag(ScrollBars.Vertical))
				v = "Vertical";
			if(scrollBars.HasFlag(ScrollBars.Both))
				v = "Both";
			return v;
		}

		public static ScrollBars ConvertScrollBars(string scrollBars) {
			scrollBars = scrollBars.Trim().ToLower();
			// Only the three exact names set bits. The comparisons are exclusive, so the ORs never
			// combine two matches.
			ScrollBars v = ScrollBars.None;
			if(scrollBars == "horizontal")
				v = v | ScrollBars.Horizontal;
			if(scrollBars == "vertical")
				v = v | ScrollBars.Vertical;
			if(scrollBars == "both")
				v = v | ScrollBars.Both;
			return v;
		}

		public static int[] ConvertSize(Size size) {
			// A size goes out as [height, width], the same order ConvertRectangle uses for its
			// last two slots.
			return new int[] { size.Height, size.Width };
		}
		public static Size ConvertSize(int[] size) {
			return new Size(size[1], size[0]);
		}
	}
}
