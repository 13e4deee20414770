/*
 * Draws a string as one mesh built from a MeshTextFont's glyph quads. Awake creates a child
 * "Aligner" object that holds the mesh and renderer. Write drops characters the font lacks, can
 * wrap lines, lays out one quad per visible glyph and passes them to ApplyMeshData. '|' breaks a
 * line and ' ' only moves the cursor. Alignment moves the aligner child, not the vertices. The
 * part argument draws only a leading fraction of the glyphs.
 */
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;

public class MeshText : MonoBehaviour
{
	public enum Alignment
	{
		Left = 0,
		Center = 1,
		Right = 2
	}	

	public Mesh Mesh { get { return this.mesh; } }
	public MeshFilter MeshFilter { get { return this.meshFilter; } }

	public string Text
	{
		get
		{
			return this.text;
		}
		set
		{
			Write(value);
		}
	}

	/// <summary>
	/// A small UV offset added to each glyph corner in Write, with the sign chosen per corner.
	/// </summary>
	private const float contract = 0.0009f;
	
	[SerializeField]
	private MeshTextFont _font;

	[SerializeField]
	private string text;
	[SerializeField]
	private Alignment alignment;
	[SerializeField]
	private float autoLineBreak;

	private MeshFilter meshFilter;
	private Mesh mesh;
	private GameObject aligner;
	/// <summary>
	/// Set by Write, so Start does not overwrite text written before it.
	/// </summary>
	private bool firstWrite;

	private void Awake()
	{
		// Write aligns text by moving this child's local x and leaves this object's own transform
		// alone.
		this.aligner = new GameObject("Aligner");
		this.aligner.transform.parent = this.transform;
		this.aligner.transform.localPosition = Vector3.zero;
		this.aligner.transform.localScale = Vector3.one;
		this.aligner.transform.rotation = this.transform.rotation;

		this.meshFilter = this.aligner.AddComponent<MeshFilter>();
		this.meshFilter.sharedMesh = this.mesh = new Mesh();
		this.meshFilter.gameObject.AddComponent<MeshRenderer>();
		// _font must be assigned before Awake, because the renderer takes its material from the
		// font.
		this.meshFilter.renderer.sharedMaterial = this._font.Material;
	}

	private void Start()
	{
		if (!firstWrite) Write(this.text);
	}

	/// <summary>
	/// Each quad adds 4 vertices, 4 UVs and 6 indices. Its local indices are offset by 4 for each
	/// earlier quad, so quad 2's index 1 becomes 9.
	/// </summary>
	private void ApplyMeshData(MeshTextQuad[] quads)
	{
		var vertices	= new Vector3[quads.Length * 4];
		var indices	= new int[quads.Length * 6];
		var uv			= new Vector2[quads.Length * 4];

		int i = 0;
		foreach(var g in quads)
		{
			var vi = i * 4;
			vertices[vi]		= g.Vertices[0];
			vertices[vi + 1]	= g.Vertices[1];
			vertices[vi + 2]	= g.Vertices[2];
			vertices[vi + 3]	= g.Vertices[3];

			var ui = i * 4;
			uv[ui]		= g.UVs[0];
			uv[ui + 1]	= g.UVs[1];
			uv[ui + 2]	= g.UVs[2];
			uv[ui + 3]	= g.UVs[3];

			var ii = i * 6;
			var o = i * 4;
			indices[ii]		= o + g.Indices[0];
			indices[ii + 1]	= o + g.Indices[1];
			indices[ii + 2]	= o + g.Indices[2];
			indices[ii + 3]	= o + g.Indices[3];
			indices[ii + 4]	= o + g.Indices[4];
			indices[ii + 5]	= o + g.Indices[5];

			++i;
		}

		// Clearing first means a shorter text never leaves triangles pointing past the new vertex
		// array.
		this.mesh.Clear();
		this.mesh.vertices = vertices;
		this.mesh.triangles = indices;
		this.mesh.uv = uv;
	}
	
	/// <summary>
	/// part is clamped to 0..1 and sets how many glyphs are drawn; spaces and line breaks are not
	/// counted.
	/// </summary>
	public void Write(string text, float part = 1)
	{
		if (this.meshFilter == null) return;
		if (text == null) return;
		
		firstWrite = true;

		part = Mathf.Clamp(part, 0, 1);
		
		//Parse out invalid characters first.
		var kept = "";
		
		foreach (var ch in text.ToCharArray())
		{
			var found = false;
			
			foreach (var g in this._font.Quads)
				if (ch == ' ' || ch == '|' || (ushort)g.Character == ch)
				{
					kept += ch;
					found = true;
					break;
				}
			
			if (!found) Debug.LogError(string.Format("Did not find character '{0}' in font '{1}'.", ch, _font.name));
		}
		
		text = kept;
		
		//Do new line auto breaking if enabled.
		if (autoLineBreak > 0)
		{
			float distanceFromLeft = 0;
			
			var wrapped = text.ToCharArray();
			
			// Example with glyphs of width 3, Spacing 1, SpaceWidth 2 and autoLineBreak 10 on "ab
			// cd": a gives 4, b gives 8, the space gives 10, and c gives 14. The walk back from c
			// turns index 2 into '|'. Scanning resumes after that index from 0, so c and d are
			// measured again on the new line. If no space is found before a '|' or the start,
			// nothing changes and the count restarts.
			for (var i = 0; i < wrapped.Length; i++)
			{
				char ch = wrapped[i];
				
				if (ch == '|')
				{
					distanceFromLeft = 0;
					continue;
				}
				
				if (ch == ' ')
				{
					distanceFromLeft += this._font.SpaceWidth;
					continue;
				}
				
				foreach (var g in this._font.Quads)
				{
					if ((ushort)g.Character == ch)
					{
						distanceFromLeft += g.Vertices[1].x + _font.Spacing;
						
						if (distanceFromLeft > autoLineBreak)
						{
							for (var j = i; j > 0; j--)
							{
								if (wrapped[j] == ' ')
								{
									wrapped[j] = '|';
									i = j;
									break;
								}
								
								if (wrapped[j] == '|') break;
							}
							distanceFromLeft = 0;
						}
					}
				}
			}
			
			text = new string(wrapped);
		}
		
		this.text = text;

		if (text == null || text.Length < 1)
		{
			this.meshFilter.renderer.enabled = false;
			return;
		}
		else this.meshFilter.renderer.enabled = true;

		// Spaces and '|' are stripped before counting, and the count is then scaled by part and
		// truncated. For example, "AB CD" with part 0.5 gives 4 * 0.5 = 2, so only "AB" is drawn.
		var max = string.Concat(text.Split(new char[]{' ', '|'}, System.StringSplitOptions.RemoveEmptyEntries)).Length;
		max = (int)(max * part);

		// With no glyph to draw, the previous text is hidden too.
		if (max <= 0)
		{
			this.meshFilter.renderer.enabled = false;
			return;
		}

		var quads = new MeshTextQuad[max];

		var chars = text.ToCharArray();

		var width = 0f;
		var cursorX = 0f;
		var cursorY = 0f;
		
		var quadIndex = 0;
		
		// i walks the characters and n counts placed glyphs, so the loop stops after max glyphs
		// even if characters remain.
		for (int i = 0, n = 0; i < chars.Length && n < max; ++i)
		{
			char ch = chars[i];

			if (ch == '|')
			{
				// width keeps the widest cursor position across all lines.
				cursorY -= _font.LineHeight;
				cursorX = 0;
				continue;
			}

			if (ch == ' ')
			{
				cursorX += _font.SpaceWidth;
				// Trailing spaces count toward width, so they affect centring.
				if (cursorX > width) width = cursorX;
				continue;
			}

			n++;

			var quad = _font.GetQuad(ch);
			var vertices = new[]
			{
				new Vector3(cursorX, cursorY)	+ quad.Vertices[0],
				new Vector3(cursorX, cursorY)	+ quad.Vertices[1],
				new Vector3(cursorX, cursorY)	+ quad.Vertices[2],
				new Vector3(cursorX, cursorY)	+ quad.Vertices[3]
			};
			var uvs = new[]
			{
				quad.UVs[0] + new Vector2(contract, contract),
				quad.UVs[1] + new Vector2(-contract, contract),
				quad.UVs[2] + new Vector2(contract, -contract),
				quad.UVs[3] + new Vector2(-contract, -contract)
			};
			var indices = new[]
			{
				quad.Indices[0],
				quad.Indices[1],
				quad.Indices[2],
				quad.Indices[3],
				quad.Indices[4],
				quad.Indices[5]
			};
			quads[quadIndex++] = new MeshTextQuad(ch, vertices, uvs, indices);
			
			// The advance uses the glyph's vertex 1 x, the same measure as the wrapping pass, so
			// both passes agree on line lengths.
			cursorX += quad.Vertices[1].x + _font.Spacing;
			if (cursorX > width) width = cursorX;
		}

		var pos = this.aligner.transform.localPosition;
		// Center and Right shift the whole mesh by half or all of the widest line. Every line
		// still starts at the same x, so lines are not aligned one by one.
		switch (this.alignment)
		{
			case Alignment.Left:
				pos.x = 0;
				break;
			case Alignment.Center:
				pos.x = -(width * 0.5f);
				break;
			case Alignment.Right:
				pos.x = -width;
				break;
		}
		this.aligner.transform.localPosition = pos;

		this.ApplyMeshData(quads);
	}
}
