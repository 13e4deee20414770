using UnityEngine;

/// <summary>
/// Marks a board slot collider: whose board it is on and which of the nine slots (row order).
/// </summary>
public class CardSlot : MonoBehaviour
{
	public int player;
	public int slotNumber;
}
