// Stand-in for EZ GUI's SpriteText (the text mesh, with this game's additions): keeps its text and style, and lays
// the text out in lines (wrapping at maxWidth) so boundary, DisplayString and the per-line sizes of a letter range are
// real numbers. A wide (CJK) letter is characterSize wide, any other half of that; [#rrggbb] colour tags take no room.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public class SpriteText : MonoBehaviour
{
	public enum Anchor_Pos { Upper_Left, Upper_Center, Upper_Right, Middle_Left, Middle_Center, Middle_Right, Lower_Center, Lower_Right, Out_Left_Middle, Out_Right_Middle }
	public enum Alignment_Type { Left, Center, Right }

	static readonly Regex colorTag = new Regex(@"\[#[0-9a-fA-F]{6,8}\]");

	public float characterSize = 1f;
	public float characterSpacing = 1f;
	public float lineSpacing = 1.1f;
	public float maxWidth;
	public float LineClosing;
	public bool multiline = true;
	public bool parseImageTags;
	public bool ignoreClipping;
	public Alignment_Type alignment = Alignment_Type.Left;
	public Color color = Color.white;
	public Color outlineColor = Color.clear;
	public int startLetter;
	public int suchLength;
	public Vector2 boundary;
	public List<float> SuchLettersSizeX = new List<float>();
	public List<Vector3> SuchStartPos = new List<Vector3>();

	Anchor_Pos anchor = Anchor_Pos.Upper_Left;
	string text = "";
	string displayString = "";
	bool hidden;
	internal float blockLeft, blockTop;

	void Awake()
	{
		if (GetComponent<MeshRenderer>() == null) gameObject.AddComponent<MeshRenderer>();
	}

	public void Start() { }

	public string Text
	{
		get { return text; }
		set { text = value ?? ""; Layout(); }
	}

	public string DisplayString { get { return displayString; } }
	public Anchor_Pos Anchor { get { return anchor; } set { anchor = value; Layout(); } }
	public float MaxWidth { get { return maxWidth; } set { maxWidth = value; Layout(); } }
	public Color Color { get { return color; } set { SetColor(value); } }

	public void SetColor(Color c) { color = c; }
	public void SetOutline(Color c) { outlineColor = c; }
	public void SetBlack() { SetOutline(Color.black); }
	public void SetLineSpacing(float spacing) { lineSpacing = spacing; Layout(); }

	public void Hide(bool tf)
	{
		hidden = tf;
		if (GetComponent<Renderer>() != null) GetComponent<Renderer>().enabled = !tf;
	}
	public bool IsHidden() { return hidden; }

	public void Delete() { Destroy(gameObject); }

	// The text as it reads on screen: tags out, wrapping ignored.
	internal string PlainText { get { return colorTag.Replace(text, ""); } }

	float LetterWidth(char c) { return characterSize * characterSpacing * (c >= 0x2E80 ? 1f : 0.5f); }
	float LineHeight { get { return characterSize * lineSpacing + LineClosing; } }

	void Layout()
	{
		// Break the text into lines of (start index in the plain text, letters).
		string plain = PlainText;
		List<string> lines = new List<string>();
		List<int> starts = new List<int>();
		StringBuilder line = new StringBuilder();
		float w = 0;
		int lineStart = 0;
		for (int i = 0; i < plain.Length; i++)
		{
			char c = plain[i];
			if (c == '\n' || (multiline && maxWidth > 0 && line.Length > 0 && w + LetterWidth(c) > maxWidth))
			{
				lines.Add(line.ToString()); starts.Add(lineStart);
				line.Clear(); w = 0; lineStart = c == '\n' ? i + 1 : i;
				if (c == '\n') continue;
			}
			line.Append(c); w += LetterWidth(c);
		}
		lines.Add(line.ToString()); starts.Add(lineStart);

		float width = 0;
		List<float> widths = new List<float>();
		foreach (string l in lines)
		{
			float lw = 0;
			foreach (char c in l) lw += LetterWidth(c);
			widths.Add(lw);
			if (lw > width) width = lw;
		}
		boundary = new Vector2(width, lines.Count * LineHeight);
		displayString = string.Join("\n", lines);

		// Upper-left corner of the text block relative to the object's origin.
		float left, top;
		switch (anchor)
		{
			case Anchor_Pos.Upper_Center: case Anchor_Pos.Middle_Center: case Anchor_Pos.Lower_Center: left = -width / 2; break;
			case Anchor_Pos.Upper_Right: case Anchor_Pos.Middle_Right: case Anchor_Pos.Lower_Right: case Anchor_Pos.Out_Left_Middle: left = -width; break;
			default: left = 0; break;
		}
		switch (anchor)
		{
			case Anchor_Pos.Upper_Left: case Anchor_Pos.Upper_Center: case Anchor_Pos.Upper_Right: top = 0; break;
			case Anchor_Pos.Lower_Center: case Anchor_Pos.Lower_Right: top = boundary.y; break;
			default: top = boundary.y / 2; break;
		}

		blockLeft = left; blockTop = top;

		// Width and upper-left start of the letters startLetter .. startLetter+suchLength on each line they reach.
		SuchLettersSizeX.Clear();
		SuchStartPos.Clear();
		int end = startLetter + suchLength;
		for (int n = 0; n < lines.Count; n++)
		{
			float lineLeft = left + (alignment == Alignment_Type.Center ? (width - widths[n]) / 2 : alignment == Alignment_Type.Right ? width - widths[n] : 0);
			float x = 0, segX = 0, segW = 0;
			bool any = false;
			for (int k = 0; k < lines[n].Length; k++)
			{
				int idx = starts[n] + k;
				float lw = LetterWidth(lines[n][k]);
				if (idx >= startLetter && idx < end) { if (!any) segX = x; any = true; segW += lw; }
				x += lw;
			}
			if (!any) continue;
			SuchLettersSizeX.Add(segW);
			SuchStartPos.Add(new Vector3(lineLeft + segX, top - n * LineHeight, 0));
		}
	}
}
