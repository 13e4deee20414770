/*
 * Moves a shot toward targetPos each physics step. On arrival it acts through the GameUpdate that
 * spawned it: it changes health, disables or enables a card, or discards cards. A hit sets
 * master.wait, shows a floating number and particles, stops ownfx and destroys the shot a second
 * later. hasHit marks it as landed, so GameUpdate no longer counts it as flying. A shot still
 * flying after 500 steps is retired the same way, without an effect.
 */
using UnityEngine;

public class Projectile : MonoBehaviour {
	
	public GameUpdate master;
	
	public Vector3 targetPos;
	public float moveSpeed;
	public int targetPlayer;
	public HitType onHit;
	public int hitArgument;
	public Card hitCard;
	public ParticleSystem hitfx;
	public ParticleSystem ownfx;
	public int time;
	public bool tutorial;
	
	private Vector3 tempVector;
	public bool piercing;
	public bool hasHit;
	
	public enum HitType {
		none,
		damage,
		cardkill,
		cardheal,
		discard
	}
	
	private void Awake() {
		hasHit = false;
		time = 0;
	}

	private void FixedUpdate () {
		if(!hasHit && master != null) {
			// Movement is 2D with z forced to -10, and arrival means x and y are both within 0.1
			// of the target.
			tempVector = Vector2.MoveTowards(transform.position, targetPos, moveSpeed * Time.deltaTime);
			transform.position = new Vector3(tempVector.x, tempVector.y, -10);
			if(transform.position.x > targetPos.x-0.1f) {
				if(transform.position.x < targetPos.x+0.1f) {
					if(transform.position.y > targetPos.y-0.1f) {
						if(transform.position.y < targetPos.y+0.1f) {
							// Replaces the wait the spawner set: 5 after impact, or 100 in the
							// tutorial.
							master.wait = 5;
							if(tutorial) master.wait = 100;
							if(onHit == HitType.damage) {
								// Positive damage to a protected player is cancelled unless the
								// shot is piercing. Negative values come from defense shots and
								// are never blocked. Health is then clamped to 0..10, so health 9
								// hit by -3 becomes 10.
								if(hitArgument > 0 && master.playerProtected[targetPlayer] && !piercing) hitArgument = 0;
								master.player[targetPlayer].health -= hitArgument;
								master.healthPicture[targetPlayer].transform.localScale = new Vector3(master.healthPicture[targetPlayer].transform.localScale.x+0.3f, master.healthPicture[targetPlayer].transform.localScale.y+0.3f, master.healthPicture[targetPlayer].transform.localScale.z+0.3f);
								if(master.player[targetPlayer].health > 10) master.player[targetPlayer].health = 10;
								if(master.player[targetPlayer].health < 0) master.player[targetPlayer].health = 0;
								if(hitArgument > 0) {
									GameObject msg = Instantiate(master.miscPrefab[0], targetPos, Quaternion.identity) as GameObject;
									msg.transform.Translate(Random.Range(-1.0f, 1.0f), Random.Range(-1.0f, 1.0f), 0);
									msg.transform.parent = master.transform;
									MeshText msgText = msg.GetComponentInChildren<MeshText>();
									if(msgText != null) msgText.Write(""+hitArgument, 1);
									Destroy(msg.gameObject, 1.0f);
									Sounds.Play("Gameplay_Attack_Projectile_Hits_Shield", 1.0f, 0.05f, true);
								}
								// Blocked hits (0) and gains share the second prefab and show the
								// absolute value.
								if(hitArgument < 1) {
									GameObject msg = Instantiate(master.miscPrefab[1], targetPos, Quaternion.identity) as GameObject;
									msg.transform.Translate(Random.Range(-1.0f, 1.0f), Random.Range(-1.0f, 1.0f), 0);
									msg.transform.parent = master.transform;
									MeshText msgText = msg.GetComponentInChildren<MeshText>();
									if(msgText != null) {
										if(hitArgument == 0) msgText.Write("0", 1);
										if(hitArgument < 0) msgText.Write(""+(-hitArgument), 1);
									}
									Destroy(msg.gameObject, 1.0f);
									Sounds.Play("Gameplay_Gain_Defence_Shield_Hit", 1.0f, 0.05f, true);
								}
							}
							if (onHit == HitType.cardkill) {
								hitCard.DisableCard();
							}
							if(onHit == HitType.cardheal) {
								hitCard.EnableCard();
							}
							if(onHit == HitType.discard) {
								master.DiscardCard(targetPlayer, true);
								// The first discard passes true and any further ones pass false,
								// so hitArgument 3 discards three cards.
								if(hitArgument > 1) for(int i=0; i < hitArgument-1; i++) master.DiscardCard(targetPlayer, false);
								GameObject msg = Instantiate(master.miscPrefab[0], targetPos, Quaternion.identity) as GameObject;
								msg.transform.Translate(Random.Range(-1.0f, 1.0f), Random.Range(-1.0f, 1.0f), 0);
								msg.transform.parent = master.transform;
								MeshText msgText = msg.GetComponentInChildren<MeshText>();
								if(msgText != null) {
									if(hitArgument == 0) msgText.Write("0", 1);
									if(hitArgument > 0) msgText.Write(""+hitArgument, 1);
								}
								Destroy(msg.gameObject, 1.0f);
							}
							if(hitfx != null) {
								ParticleSystem fx = Instantiate(hitfx, base.transform.position, Quaternion.identity) as ParticleSystem;
								fx.transform.Translate(0, 0, -1.1f);
								Destroy(fx.gameObject, 2.0f);
							}
							// hasHit stops further movement and hit handling while the object
							// waits a second to be destroyed.
							Destroy(base.gameObject, 1.0f);
							ownfx.Stop(true);
							hasHit = true;
						}
					}
				}
			}
			// time counts only steps taken before the hit.
			time++;
			if(time > 500) {
				Destroy(base.gameObject, 1.0f);
				ownfx.Stop(true);
				hasHit = true;
			}
		}
	}
}
