/*
 * A uGUI Text subclass that shows Hebrew text by reordering the string just before glyph
 * generation; the stored text keeps its typed order. The static bool helpers all apply one test:
 * whether any char lies in 1424–1535, the Unicode Hebrew block U+0590–U+05FF. IsRtl is the helper
 * the class calls itself. Setting text also switches left/right alignment by that test.
 * OnPopulateMesh runs ToRtl on Hebrew strings, then builds the mesh from the generator's vertices
 * four at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.UI
{
	public class GGText_Rtl : Text
	{
	    /// <summary>
	    /// Scratch buffer for one glyph quad, refilled by OnPopulateMesh and handed to
	    /// AddUIVertexQuad at every fourth vertex.
	    /// </summary>
	    private readonly UIVertex[] m_TempVerts = new UIVertex[4];

		private enum CharKind
		{
			Special = 0,
			Hebrew = 1,
			Other = 2
		}

		public static bool ContainsHebrew(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}

		public static bool HasHebrewChar(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}

		public static bool AnyHebrewChar(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}

		public static bool ContainsRtlChar(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}

		public static bool HasRtlCharacter(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}

		/// <summary>
		/// Builds the result from right to left by prepending. Each Hebrew char or space goes to
		/// the front, runs of other letters and digits keep their reading order, and punctuation
		/// waits for the next Hebrew char or the end. Example, with Hebrew letters A and B: "AB 12"
		/// becomes " BA" after the third char, and the run "12" is put in front at the end, giving
		/// "12 BA".
		/// </summary>
		public static string ToRtl(string input)
		{
            if (!IsRtl(input))
                return input;

			string text = string.Empty;
			string otherCharacters = string.Empty;
			string numberAndLetters = string.Empty;
			// Set whenever a punctuation mark arrives, to whether the letter/digit run then ended
			// in a digit.
			bool markAfterDigit = false;
			foreach (char c in input)
			{
				CharKind charKind = CharKind.Other;
				// Spaces count as Hebrew, so they are reversed along with the Hebrew words around
				// them.
				if ((c >= 1424 && c <= 1535) || c == ' ')
				{
					charKind = CharKind.Hebrew;
				}
				else
				{
					if (!char.IsLetterOrDigit(c))
					{
						charKind = CharKind.Special;
						otherCharacters += c.ToString();
						markAfterDigit = Regex.IsMatch(numberAndLetters, "[0-9]$");
					}
					else
					{
						numberAndLetters += c.ToString();
					}
				}
				// Special chars only wait in otherCharacters; Other chars fall through to the
				// number rule after the switch.
				switch (charKind)
				{
				case CharKind.Special:
					continue;
				case CharKind.Hebrew:
					if (!string.IsNullOrEmpty(numberAndLetters))
					{
						text = numberAndLetters + text;
						numberAndLetters = string.Empty;
					}
					if (!string.IsNullOrEmpty(otherCharacters))
					{
						text = new string(otherCharacters.Reverse().ToArray()) + text;
						otherCharacters = string.Empty;
					}
					text = c + text;
					continue;
				default:
					continue;
				case CharKind.Other:
					break;
				}
				// A single '.' or ',' after a digit, or any single punctuation mark between two
				// digits, is moved into the number run so values such as "3.5" or "12:30" stay
				// together; a mark before the number, as in "$100", stays out. The insert goes
				// before the last digit, because the current digit is already appended.
				if ((Regex.IsMatch(numberAndLetters, "[0-9]$") && (otherCharacters == "." || otherCharacters == ","))
					|| (markAfterDigit && Regex.IsMatch(numberAndLetters, "[0-9][0-9]$") && otherCharacters.Length == 1))
				{
					if (!string.IsNullOrEmpty(numberAndLetters))
					{
						numberAndLetters = numberAndLetters.Insert(numberAndLetters.Length - 1, otherCharacters);
						otherCharacters = string.Empty;
					}
				}
			}
			// Runs still pending at the end go to the front in the same order. With Hebrew letters
			// A and B, "AB." ends as ".BA", placing the final mark at the left end.
			if (!string.IsNullOrEmpty(numberAndLetters))
			{
				text = numberAndLetters + text;
			}
			if (!string.IsNullOrEmpty(otherCharacters))
			{
				text = new string(otherCharacters.Reverse().ToArray()) + text;
			}
			return text;
		}

		public static bool CheckRtlText(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}

		/// <summary>
		/// Empty input gives false; null input makes Select throw ArgumentNullException.
		/// </summary>
		public static bool IsRtl(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}

		public static bool TextHasRtl(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}

		/// <summary>
		/// The getter returns the typed text. The setter stores it, then picks left or right
		/// alignment from IsRtl while keeping the vertical part of the anchor.
		/// </summary>
		public override string text
		{
			get
			{
				return m_Text;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					// Clearing text that is already empty returns here, before the alignment step.
					if (string.IsNullOrEmpty(m_Text))
						return;
					m_Text = "";
					SetVerticesDirty();
				}
				else if (m_Text != value)
				{
					m_Text = value;
					SetVerticesDirty();
					SetLayoutDirty();
				}
				// Centred anchors stay as they are. Example: UpperLeft with Hebrew text becomes
				// UpperRight. The default branch turns any other anchor into LowerRight or
				// LowerLeft the same way.
				switch (alignment)
				{
				case TextAnchor.UpperCenter:
				case TextAnchor.MiddleCenter:
				case TextAnchor.LowerCenter:
					return;
				case TextAnchor.UpperLeft:
				case TextAnchor.UpperRight:
					alignment = IsRtl(text) ? TextAnchor.UpperRight : TextAnchor.UpperLeft;
					return;
				case TextAnchor.MiddleLeft:
				case TextAnchor.MiddleRight:
					alignment = IsRtl(text) ? TextAnchor.MiddleRight : TextAnchor.MiddleLeft;
					return;
				default:
					alignment = IsRtl(text) ? TextAnchor.LowerRight : TextAnchor.LowerLeft;
					return;
				}
			}
		}

		public static bool IsRtlString(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}

		public static bool StringHasRtl(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}

		public static bool ContainsRtlLetters(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}

		public static bool HasRtlLetters(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}

		public static bool IsAnyRtl(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}

		public static bool RtlPresent(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}

		public static bool ContainsHebrewLetter(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}

		public static bool HasHebrewLetters(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}

		public static bool AnyRtlCharacter(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}

		public static bool RtlCharPresent(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}

	    /// <summary>
	    /// Only the rendered glyph order changes here; text and the alignment chosen in the setter
	    /// are not touched.
	    /// </summary>
	    protected override void OnPopulateMesh(VertexHelper toFill)
	    {
			if (base.font == null)
			{
				return;
			}
		    // Raised just for the generation below and lowered at the end. The null-font return
		    // comes before it, so that path never leaves it set.
		    m_DisableFontTextureRebuiltCallback = true;
		    Vector2 size = base.rectTransform.rect.size;
		    TextGenerationSettings generationSettings = this.GetGenerationSettings(size);
		    String displayText = this.text;
		    if (IsRtl(this.text))
		    {
                displayText = ToRtl(displayText);
            }


		    this.cachedTextGenerator.PopulateWithErrors(displayText, generationSettings, this.gameObject);
		    IList<UIVertex> verts = this.cachedTextGenerator.verts;
		    // The generator works in pixels, and this factor brings vertices back to local units;
		    // with pixelsPerUnit 2, every position is halved.
		    float unitsPerPixel = 1 / this.pixelsPerUnit;
		    int count = verts.Count;
		    if (count <= 0)
		    {
		        toFill.Clear();
		    }
		    else
		    {
		        // The snap offset is measured once, on the first vertex, and added to every
		        // vertex, so glyphs keep their relative spacing.
		        Vector2 tempVertsLR = new Vector2(verts[0].position.x, verts[0].position.y)*unitsPerPixel;
		        tempVertsLR = PixelAdjustPoint(tempVertsLR) - tempVertsLR;
		        toFill.Clear();
		        if (tempVertsLR != Vector2.zero)
		        {
		            for (int index = 0; index < count; ++index)
		            {
		                // Generator vertices come in fours, one quad per glyph: index & 3 picks
		                // the slot, and the quad is emitted when slot 3 fills.
		                int tempVertsIndex = (index & 3);
		                m_TempVerts[tempVertsIndex] = verts[index];
		                m_TempVerts[tempVertsIndex].position *= unitsPerPixel;
		                m_TempVerts[tempVertsIndex].position.x += tempVertsLR.x;
		                m_TempVerts[tempVertsIndex].position.y += tempVertsLR.y;
		                if (tempVertsIndex == 3)
		                    toFill.AddUIVertexQuad(m_TempVerts);
		            }
		        }
		        else
		        {
		            for (int index = 0; index < count; ++index)
		            {
		                int tempVertsIndex = (index & 3);
		                m_TempVerts[tempVertsIndex] = verts[index];
		                m_TempVerts[tempVertsIndex].position *= unitsPerPixel;
		                if (tempVertsIndex == 3)
		                    toFill.AddUIVertexQuad(m_TempVerts);
		            }
		        }
		    }
		    m_DisableFontTextureRebuiltCallback = false;
		}

		public static bool ScanForRtl(string input)
		{
			return input.Select(c => c >= 1424 && c <= 1535).Any(x => x);
		}
	}
}
