/*
 * Stores a player's board slot objects, health, and hand and deck sizes; it has no behaviour.
 */
using UnityEngine;

public class Player : MonoBehaviour {
	
	public GameObject[] boardSlot;
	public int handSize { get; set; }
	public int deckSize { get; set; }
	public int deckMin { get; set; }
	public int deckMax { get; set; }
	public int health;
	
	private void Awake() {
	}
	
	private void Update() {
	}
}
