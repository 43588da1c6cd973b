using UnityEngine;
using UnityEngine.UI;
using Holoville.HOTween;

public class EnemyController : MonoBehaviour {

	//Fields
	private float dist;
	public Transform player;			//The player tagged object
	private hoMove hm;
	public float speed;
	//Enemy attack
	public GameObject EnemyBullet;
	public Transform EnemyBulletSpawn;
	private float shootTime = 1.0f;

	// Use this for initialization
	void Start () {

		hm = GetComponent<hoMove>();
	}
	
	// Update is called once per frame
	void Update () {
	
		dist = Vector3.Distance(player.transform.position, transform.position); //Find distance from enemy to player

		//Chasing player, if close but not too close enemy will shoot
		if (dist < 70 && dist > 60) //if too close enemy will not move towards player for updated dist
		{
			// Steps at most 2 units per frame, only between 60 and 70.
			transform.position = Vector3.MoveTowards(transform.position, player.position, 2.0f);
		}

		if (dist <= 60) //Enemy range 
		{
			Vector3 targetpos = new Vector3(transform.position.x,transform.position.y, player.position.z);
			transform.LookAt(targetpos);
			
			shootTime -= Time.deltaTime; //While in enemy range, shootTime countsdown, speed of shooting depends on this var
			hm.Pause();

			transform.LookAt(player);
			EnemyBulletSpawn.transform.LookAt(player);
			// shootTime keeps its leftover value when the player leaves range, so a shot can come
			// sooner than one second on re-entry.
			if (shootTime <= 0) //shoot at player
			{
				ShootPlayer();
			}
		}

		else if (dist >= 60) //if player is not at scanRange "resume" chasing player
		{
			hm.Resume();
		}
	}

	//Instantiate enemy bullet shooting at player
	void ShootPlayer()
	{
		// At exactly 0 hp the timer is not reset, so this check repeats every frame while in
		// range.
		if (GetComponent<DamageManager>().hp != 0) // if enemy is dead, don't shoot at player
		{
			transform.LookAt(player);
			GetComponent<Animator>().Play("shoot");
			GameObject bullet = Instantiate(EnemyBullet, EnemyBulletSpawn.position, EnemyBulletSpawn.rotation);
			// The bullet prefab needs a Rigidbody and flies along the spawn's forward, which faces
			// the player.
			bullet.GetComponent<Rigidbody>().velocity = bullet.transform.forward * speed;

			hm.Pause(); 
			shootTime = 1.0f;
			Debug.Log("IN SHOOT PALYER");
		}
	}
}
