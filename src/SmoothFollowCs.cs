/*
 * The race camera. RBike gives it the bike as player and the rider's hips as playerhead; after a
 * crash RCollisionTester makes it follow the hips. LateUpdate eases the camera to a point a little
 * ahead of and above the player, distance back along z. The track's camera zones (Checkcamtrigger)
 * set one of the three long views, each further out than the last; the bike clears them when it
 * slows down. LevelsManager switches the rain and snow children on for the levels that have them.
 */
using UnityEngine;

public class SmoothFollowCs : MonoBehaviour
{
	public static SmoothFollowCs mee;
	public Transform player;
	public Transform playerhead;
	public bool Islongview;
	public bool Islongview2;
	public bool Islongview3;
	public ParticleSystem RainParticles;
	public ParticleSystem SnowParticles;

	public float distance = 12f;
	public float longdistance = 16f;
	public float longdistance2 = 20f;
	public float longdistance3 = 25f;
	public float height = 2f;
	public float ahead = 4f;
	public float damping = 5f;

	void Awake ()
	{
		mee = this;
	}

	void LateUpdate ()
	{
		if (!player)
			return;
		float dist = distance;
		if (Islongview3)
			dist = longdistance3;
		else if (Islongview2)
			dist = longdistance2;
		else if (Islongview)
			dist = longdistance;
		Vector3 wantedPosition = new Vector3(player.position.x + ahead, player.position.y + height, player.position.z - dist);
		transform.position = Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime * damping);
	}
}
