/*
 * Data types for mesh text. MeshTextFont holds the material, one MeshTextQuad per glyph and the
 * spacing metrics that MeshText reads. MeshTextCharMap pairs characters with textures.
 * MeshTextQuad stores one glyph's four vertices, four UVs and six indices.
 */
using System;
using UnityEngine;

[Serializable]
public class MeshTextChar
{
	[SerializeField]
	private string _character;
	public char Character {
		get {
			// Only the first character is used; a null or empty string gives '\0'.
			if (this._character == null || this._character.Length < 1) return '\0';
			return this._character[0];
		}
	}

	[SerializeField]
	public Texture2D Texture;
}
public class MeshTextCharMap : ScriptableObject
{
	public MeshTextChar[] Characters;
}

public class MeshTextFont : ScriptableObject
{
	public Material Material;
	public MeshTextQuad[] Quads;
	public float LineHeight;
	public float Spacing;
	public float SpaceWidth;

	private MeshTextQuad nullQuad;

	/// <summary>
	/// Searches the quads in order by character code. An unknown character gets the first quad,
	/// cached in nullQuad, so Quads must not be empty.
	/// </summary>
	public MeshTextQuad GetQuad(char c)
	{
		foreach (var q in this.Quads)
		{
			if ((ushort)q.Character == c) return q;
		}

		if (this.nullQuad == null)
		{
			this.nullQuad = this.Quads[0];
			return this.nullQuad;
		}

		return this.nullQuad;
	}
}

[Serializable]
public class MeshTextQuad
{
	public int Character;
	public Vector3[] Vertices;
	public Vector2[] UVs;
	public int[] Indices;

	//Quad Constructor
	public MeshTextQuad(int character, Vector3[] vertices, Vector2[] uvs, int[] indices)
	{
		this.Character = (ushort)character;
		this.Vertices = vertices;
		this.UVs = uvs;
		this.Indices = indices;
		
		//Just in case :)
		if (this.Vertices.Length != 4 || this.UVs.Length != 4 || this.Indices.Length != 6)
		{
			Debug.Log("Invalid Quad");
			this.Vertices = new Vector3[4];
			this.UVs = new Vector2[4];
			this.Indices = new int[6];
		}
	}
}
