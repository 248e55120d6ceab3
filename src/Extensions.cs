/*
 * Provides string and exception helpers for text exchanged with an APL host. Two index-aligned
 * character tables swap characters in either direction. ConvertAPLChars expands upper-case
 * placeholder tokens into APL glyphs, then maps glyphs to characters of a single-byte code page.
 * Smaller helpers cut captions at a parenthesis, strip names down to allowed characters and
 * flatten exception chains. Every code-page lookup uses one encoding, chosen once by the static
 * initializer. That initializer also registers the code pages provider, so later calls can get
 * legacy encodings by number or by name.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace WELROFEN.RibbonDXNet {
  [ComVisible(false)]
	public static class Extensions {
		/// <summary>
		/// Chosen once per process and shared by every byte lookup in ConvertAPLChars.
		/// </summary>
		static readonly Encoding ansiEncoding = GetAnsiEncoding();

		/// <summary>
		/// Declared so that ansiEncoding, and the code pages provider it registers, are ready
		/// before any member runs, RemoveDiacritics included.
		/// </summary>
		static Extensions() {
		}
		
		/// <summary>
		/// ConvertAPLChars decodes one byte at a time, so the default code page from GetEncoding(0)
		/// is used only if it is single-byte. Otherwise 1252 is used. If registering or looking up
		/// throws, ISO-8859-1 is returned.
		/// </summary>
		static Encoding GetAnsiEncoding() {
			try {
				Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
				var encoding = Encoding.GetEncoding(0);
				return encoding != null && encoding.IsSingleByte ? encoding : Encoding.GetEncoding(1252);
			} catch(Exception) {
				return Encoding.GetEncoding("ISO-8859-1");
			}
		}

		/// <summary>
		/// For each index, every occurrence of the first table's character becomes the second
		/// table's character at that index. Each Replace pass runs over the whole current string,
		/// so a character written by an earlier pass can be changed again by a later one. The
		/// string is returned unchanged unless calledFromAPL is true.
		/// </summary>
		public static string AV2ANSI(this string aplString, bool calledFromAPL) {
			if(calledFromAPL) {
				string from = "\x0010\x0012\x0014\x0015€\x0081‚ƒ„…†‡ˆ‰Š‹ŒŽ\x0090“”–™š\x00A0¡¢£¤¥ª¬ÀÁÂÃŽÅÆ€È\x0090ÊËÌÍÎÏ¥ÒÓÔÕ™ÙÚÛšÝßä";
				string to = "åìùòÇüéâäà¬çêëèïîÄÉôöûÖÜáíóúñÑõýÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝÿã";
				for(int i = 0; i < from.Length; i++)
					aplString = aplString.Replace(from[i], to[i]);
			}
			return aplString;
		}

		public static string ANSI2AV(this string aplString, bool calledFromAPL) {
			if(calledFromAPL) {
				string from = "\x0010\x0012\x0014\x0015€\x0081‚ƒ„…†‡ˆ‰Š‹ŒŽ\x0090“”–™š\x00A0¡¢£¤¥ª¬ÀÁÂÃŽÅÆ€È\x0090ÊËÌÍÎÏ¥ÒÓÔÕ™ÙÚÛšÝßä";
				string to = "åìùòÇüéâäà¬çêëèïîÄÉôöûÖÜáíóúñÑõýÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝÿã";
				// This runs the mapping in reverse, second-table characters back to first-table
				// ones, with the loop bounded by the second table's length. The passes run in
				// sequence here too, so a character listed in both tables can be rewritten more
				// than once.
				for(int i = 0; i < to.Length; i++)
					aplString = aplString.Replace(to[i], from[i]);
			}
			return aplString;
		}

    public static string ConvertAPLChars(this string str) {
      // Upper-case placeholder tokens become their APL glyphs first, one pass per token in the
      // listed order, each pass working on the previous result. A token that holds another comes
      // before it, and APLENCLOSE is the enclose glyph.
      string retVal = str;
      string pattern = "";

      pattern = "APLGRAVE";
      retVal = retVal.Replace(pattern, "`");

      pattern = "APLUPBARUP";
      retVal = retVal.Replace(pattern, "⍠");

      pattern = "APLUP";
      retVal = retVal.Replace(pattern, "⍐");

      pattern = "APLDOWN";
      retVal = retVal.Replace(pattern, "⍗");

      pattern = "APLLEFT";
      retVal = retVal.Replace(pattern, "←");

      pattern = "APLRIGHT";
      retVal = retVal.Replace(pattern, "→");

      pattern = "APLSHOE";
      retVal = retVal.Replace(pattern, "⍞");

      pattern = "APLATOP";
      retVal = retVal.Replace(pattern, "⍤");

      pattern = "APLDERIV";
      retVal = retVal.Replace(pattern, "⍒");

      pattern = "APLMONOCOLON";
      retVal = retVal.Replace(pattern, "⍊");

      pattern = "APLENCLOSE";
      retVal = retVal.Replace(pattern, "⊂");

      pattern = "APLENCLOSE";
      retVal = retVal.Replace(pattern, "⍓");

      pattern = "APLEPSILONUNDER";
      retVal = retVal.Replace(pattern, "⍷");

      // After token expansion, each character is checked against the switch. A listed glyph
      // becomes the character the shared encoding decodes from the given byte, and any other
      // character is copied unchanged.
      str = retVal;
      var encoding = ansiEncoding;
      var list = new List<char>();
      char chr;
      for(int i = 0; i < str.Length; i++) {
        chr = str[i];
        var c = (int)chr;
        switch(c) {
          // A single-byte encoding decodes one byte into a one-character string, which
          // Convert.ToChar needs. A string of any other length would throw.
          case (int)'¯': chr = Convert.ToChar(encoding.GetString(new byte[] { 253 })); break; //Bar
          case (int)'≤': chr = Convert.ToChar(encoding.GetString(new byte[] { 243 })); break; //Less / Equal
          case (int)'≥': chr = Convert.ToChar(encoding.GetString(new byte[] { 242 })); break; //Greater / Equal
          case (int)'≠': chr = Convert.ToChar(encoding.GetString(new byte[] { 134 })); break; //Not / Equal
          case (int)'∨': chr = Convert.ToChar(encoding.GetString(new byte[] { 250 })); break; //Or
          case (int)'^': chr = Convert.ToChar(encoding.GetString(new byte[] { 94 })); break; //And
          case (int)'×': chr = Convert.ToChar(encoding.GetString(new byte[] { 146 })); break; //Times
          case (int)'÷': chr = Convert.ToChar(encoding.GetString(new byte[] { 246 })); break; //Divide
          case (int)'⍪': chr = Convert.ToChar(encoding.GetString(new byte[] { 158 })); break; //Comma Bar
          case (int)'≡': chr = Convert.ToChar(encoding.GetString(new byte[] { 240 })); break; //Identical
          case (int)'⍫': chr = Convert.ToChar(encoding.GetString(new byte[] { 19 })); break; //Del Tilde
          case (int)'⍒': chr = Convert.ToChar(encoding.GetString(new byte[] { 31 })); break; //Grade Down
          case (int)'⍋': chr = Convert.ToChar(encoding.GetString(new byte[] { 30 })); break; //Grade Up
          case (int)'⌽': chr = Convert.ToChar(encoding.GetString(new byte[] { 232 })); break; //Rotate
          case (int)'⍉': chr = Convert.ToChar(encoding.GetString(new byte[] { 237 })); break; //Transpose
          case (int)'⊖': chr = Convert.ToChar(encoding.GetString(new byte[] { 233 })); break; //Rotate Back
          case (int)'⍟': chr = Convert.ToChar(encoding.GetString(new byte[] { 15 })); break; //Circle Star
          case (int)'⍱': chr = Convert.ToChar(encoding.GetString(new byte[] { 229 })); break; //Not Or
          case (int)'⍲': chr = Convert.ToChar(encoding.GetString(new byte[] { 234 })); break; //Not And
          case (int)'⌹': chr = Convert.ToChar(encoding.GetString(new byte[] { 152 })); break; //Quad / Divide
          case (int)'⋄': chr = Convert.ToChar(encoding.GetString(new byte[] { 4 })); break; //Statement Separator
          case (int)'⍵': chr = Convert.ToChar(encoding.GetString(new byte[] { 23 })); break; //Omega
          case (int)'∊': chr = Convert.ToChar(encoding.GetString(new byte[] { 238 })); break; //Epsilon
          case (int)'⍴': chr = Convert.ToChar(encoding.GetString(new byte[] { 251 })); break; //Rho
          case (int)'~': chr = Convert.ToChar(encoding.GetString(new byte[] { 126 })); break; //Not
          case (int)'↑': chr = Convert.ToChar(encoding.GetString(new byte[] { 24 })); break; //Take
          case (int)'↓': chr = Convert.ToChar(encoding.GetString(new byte[] { 25 })); break; //Drop
          case (int)'⍳': chr = Convert.ToChar(encoding.GetString(new byte[] { 226 })); break; //Index
          case (int)'○': chr = Convert.ToChar(encoding.GetString(new byte[] { 249 })); break; //Circle
          case (int)'←': chr = Convert.ToChar(encoding.GetString(new byte[] { 6 })); break; //Left Arrow
          case (int)'→': chr = Convert.ToChar(encoding.GetString(new byte[] { 26 })); break; //Right Arrow
          case (int)'≢': chr = Convert.ToChar(encoding.GetString(new byte[] { 127 })); break; //Not Identical
          case (int)'€': chr = Convert.ToChar(encoding.GetString(new byte[] { 2 })); break; //Euro
          case (int)'⍷': chr = Convert.ToChar(encoding.GetString(new byte[] { 3 })); break; //Epsilon Underbar
          case (int)'⍨': chr = Convert.ToChar(encoding.GetString(new byte[] { 159 })); break; //Tilde Diaeresis
          case (int)'ò': chr = Convert.ToChar(encoding.GetString(new byte[] { 21 })); break; //O Grave
          case (int)'⍞': chr = Convert.ToChar(encoding.GetString(new byte[] { 151 })); break; //Quote Quad
          case (int)'⍬': chr = Convert.ToChar(encoding.GetString(new byte[] { 22 })); break; //Zilde
          case (int)'⍺': chr = Convert.ToChar(encoding.GetString(new byte[] { 224 })); break; //Alpha
          case (int)'⌈': chr = Convert.ToChar(encoding.GetString(new byte[] { 141 })); break; //Ceiling
          case (int)'⌊': chr = Convert.ToChar(encoding.GetString(new byte[] { 143 })); break; //Floor
          case (int)'∇': chr = Convert.ToChar(encoding.GetString(new byte[] { 236 })); break; //Nabla
          case (int)'∆': chr = Convert.ToChar(encoding.GetString(new byte[] { 145 })); break; //Delta
          case (int)'∘': chr = Convert.ToChar(encoding.GetString(new byte[] { 248 })); break; //Ring Operator
          case (int)'⎕': chr = Convert.ToChar(encoding.GetString(new byte[] { 149 })); break; //Quad
          case (int)'⍎': chr = Convert.ToChar(encoding.GetString(new byte[] { 245 })); break; //Execute
          case (int)'⍕': chr = Convert.ToChar(encoding.GetString(new byte[] { 244 })); break; //Format
          case (int)'⊢': chr = Convert.ToChar(encoding.GetString(new byte[] { 29 })); break; //Right Tack
          case (int)'⍙': chr = Convert.ToChar(encoding.GetString(new byte[] { 241 })); break; //Delta Underbar
          case (int)'⌷': chr = Convert.ToChar(encoding.GetString(new byte[] { 169 })); break; //Squish Quad
          case (int)'⊣': chr = Convert.ToChar(encoding.GetString(new byte[] { 28 })); break; //Left Tack
          case (int)'⊂': chr = Convert.ToChar(encoding.GetString(new byte[] { 11 })); break; //Subset
          case (int)'⊃': chr = Convert.ToChar(encoding.GetString(new byte[] { 14 })); break; //Superset
          case (int)'∩': chr = Convert.ToChar(encoding.GetString(new byte[] { 239 })); break; //Intersection
          case (int)'∪': chr = Convert.ToChar(encoding.GetString(new byte[] { 252 })); break; //Union
          case (int)'⊥': chr = Convert.ToChar(encoding.GetString(new byte[] { 230 })); break; //Up Tack
          case (int)'⊤': chr = Convert.ToChar(encoding.GetString(new byte[] { 231 })); break; //Down Tack
          case (int)'∣': chr = Convert.ToChar(encoding.GetString(new byte[] { 254 })); break; //Divides
          case (int)'⍝': chr = Convert.ToChar(encoding.GetString(new byte[] { 166 })); break; //Comment
          case (int)'⍀': chr = Convert.ToChar(encoding.GetString(new byte[] { 167 })); break; //Backslash Bar
          case (int)'⌿': chr = Convert.ToChar(encoding.GetString(new byte[] { 235 })); break; //Slash Bar
        }
        list.Add(chr);
      }
      // Line feeds are removed after mapping, and carriage returns are kept.
      return new string(list.ToArray()).Replace("\n", "");
    }

    /// <summary>
    /// Gives the outer message, then each inner exception's message on its own line, innermost
    /// last. Only the outer exception's stack trace follows.
    /// </summary>
    public static string MessageEx(this Exception ex) {
			var msg = ex.Message;
			var exInner = ex.InnerException;
			while(exInner != null) {
				msg += "\n" + exInner.Message;
				exInner = exInner.InnerException;
			}

			msg += "\n\nStack Trace:\n" + ex.StackTrace;
			return msg;
		}

		public static string NormalizeCaption(this string name) {
			// Everything from the last '(' onward is cut and the rest trimmed, so "Save (Ctrl+S)"
			// becomes "Save". A string with no '(' is returned untrimmed.
			if(name.Contains("("))
				name = name.Substring(0, name.LastIndexOf("(")).Trim();
			return name;
		}

		public static string NormalizeName(this string name) {
			//Strip illegal characters for property names
			Regex r = new Regex("[^a-zA-Z0-9åìùòÇüéâäà¬çêëèïîÄÉôöûÖÜáíóúñÑõýÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝÿã ]");
			// Every character other than ASCII letters, digits, spaces and the listed accented
			// letters is deleted, so "File-Open!" becomes "FileOpen". Inner spaces stay.
			name = r.Replace(name, "");
			if(name.Contains("("))
				name = name.Substring(0, name.LastIndexOf("(")).Trim();
			return name;
		}

		/// <summary>
		/// ISO-8859-8 is only available once the code pages provider is registered, which
		/// GetAnsiEncoding does before any member runs. The result holds whatever that encoder
		/// substitutes for characters it lacks, read back as UTF-8. ASCII text round-trips unchanged.
		/// </summary>
		public static string RemoveDiacritics(this string accentedStr) {
			byte[] tempBytes;
			// A null string throws here.
			tempBytes = Encoding.GetEncoding("ISO-8859-8").GetBytes(accentedStr);
			return Encoding.UTF8.GetString(tempBytes);
		}

	}
}
