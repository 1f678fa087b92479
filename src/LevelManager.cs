/*
 * Runs a lane-based endless road level. It selects the player's car, pools enemies, coins and
 * sacks, and spawns them in waves. Update moves levelstate from LOAD to GAME, but only while Main
 * is in GAME. A countdown coroutine holds spawning until it finishes. CreateArray then picks a
 * lane pattern, reuses inactive pool objects or creates new ones, and scales enemy speed and spawn
 * interval by the player's coin count. CallGameEnd saves the score and hands control back to Main.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One spawn pattern: x positions for enemies and for add-ons, all spawned at z = spawndistance.
/// </summary>
[System.Serializable]
public class CallArray{

	public float[] enemy_position;
	public float[] addcall_position;
}

public class LevelManager : MonoBehaviour {

	public const float EulerNumber = 2.7182817f;
	
	private static LevelManager instance;
	
	public enum LevelStates {LOAD,GAME,GAMEOVER};
	
	public LevelStates levelstate;
	public Road road;

	private float roadspeed;
	
	public static GameObject CoinLabel;
	
	public float spawndistance = 20.0f;

	/// <summary>
	/// Shared z threshold that pooled objects such as Lamppost use to deactivate themselves.
	/// </summary>
	public static int disablerPoint = -23;
	
	public GameObject player;//SELECT CAR TO PLAY
	public GameObject bugatiCar;
	public GameObject MercedeseCar;
	public GameObject KoningCar;
	public GameObject LamboCar;
	public GameObject MT5;

	/// <summary>
	/// Enemy prefabs; Awake cycles through them to fill the starting pool, and CreateArray picks
	/// from them when the pool runs dry.
	/// </summary>
	public GameObject[] enemys;

	public GameObject add_clock;
	public GameObject add_coin;
	public GameObject add_coin1;
	public GameObject add_coin2;

	public GameObject add_sack;
	public GameObject add_sack1;
	public GameObject add_sack2;

	public CallArray[] callArray;

	public float spawntimed;
	public float spawntimer;
	private int randomarray;
	private int randomenemy;
	private int lastarray;
	private int lastenemy;
	private int addcall;

	/// <summary>
	/// Counts coin spawns since the last sack; see CallAddOn.
	/// </summary>
	private int addon;

	private int i;
	private int index;
	private float speed;
	private Vector3 position;

	private bool hasCreated;
	
	private Player mplayer;
	
	private List<Enemy> enemies;
	
	private List<PowerUp> coins;
	private List<PowerUp> sacks;
	
	private int enemieslast;
	private int coinslast;
	private int clockslast;
	private int sackslast;

	private bool isReadyText = true;

	public GameObject particle1;
	public GameObject particle2;
	public GameObject particle3;

	public GameObject particleGo;
	private AudioSource coinSound;
	public AudioClip coinClip;
	public AudioClip GoGoClip;
	
	public static LevelManager Instance{
		
		get{
			
			return instance;
		}
	}
	
	void Awake(){



		// Runs before the Select calls so that on a first run the Lambo flag is already set and
		// some car exists.
		this.SelectDefaultCar();
		addon = 0;
		addcall = 0;
		
		instance = this;
		
		position = new Vector3(0,0,100);
		
		enemies = new List<Enemy>();
		
		coins = new List<PowerUp>();
		sacks = new List<PowerUp>();
		CoinLabel = GameObject.FindWithTag("Label");


		// Each call that finds its flag set replaces the previous car, so the last set flag in
		// this order wins: if both Koning and MT5 are set, MT5 is used.
		this.SelectBugati();
		this.SelectKoning();
		this.SelectMercedese();
		this.SelectLambo();
		this.SelectMT5();
		
		
		randomenemy = 0;
		
		// Prewarms five enemies at z=100, cycling prefabs; with three prefabs the pool holds
		// indices 0,1,2,0,1.
		for (int i = 0; i < 5; i++) {
			
			enemies.Add((Instantiate(enemys[randomenemy],position,Quaternion.Euler(0,0,0)) as GameObject).GetComponent<Enemy>());
			
			randomenemy ++;
			
			if(randomenemy == enemys.Length){
				
				randomenemy = 0;
			}
			
		}
		
		for(index=0; index<3; index++){
			if(index == 0)
			coins.Add((Instantiate(add_coin,position,Quaternion.Euler(0,0,0)) as GameObject).GetComponent<PowerUp>());
			else if (index == 1)
			coins.Add((Instantiate(add_coin1,position,Quaternion.Euler(0,0,0)) as GameObject).GetComponent<PowerUp>());
			else if (index == 2)
			coins.Add((Instantiate(add_coin2,position,Quaternion.Euler(0,0,0)) as GameObject).GetComponent<PowerUp>());

		}
		
		for(index=0; index<3; index++){
			if(index == 0)
			sacks.Add((Instantiate(add_sack,position,Quaternion.Euler(0,0,0)) as GameObject).GetComponent<PowerUp>());
			if(index == 1)
			sacks.Add((Instantiate(add_sack1,position,Quaternion.Euler(0,0,0)) as GameObject).GetComponent<PowerUp>());
			if(index == 2)
			sacks.Add((Instantiate(add_sack2,position,Quaternion.Euler(0,0,0)) as GameObject).GetComponent<PowerUp>());
			
		}
		
	}
	
	// Use this for initialization
	void Start () {
		
		levelstate = LevelStates.LOAD;
		
		
		// Keeps the road's starting speed so LOAD can restore it after CallGameEnd sets it to 0.
		this.roadspeed = road.speedRoll;


		this.coinSound = (AudioSource) this.gameObject.AddComponent(typeof(AudioSource));
		this.coinSound.playOnAwake = false;
		this.coinSound.clip = this.coinClip;
		this.coinSound.loop = false;
	}

	/// <summary>
	/// Countdown: three ticks of coinClip one second apart, each with a particle, then GoGoClip and
	/// a 3-second wait. About 6 seconds in all, after which isReadyText goes false and spawning can
	/// start.
	/// </summary>
	IEnumerator ReadyGoText(){
		
		if(PlayerPrefs.GetInt("music") == 1){
			this.coinSound.mute = true;
		} else {
			this.coinSound.mute = false;
		}
		this.coinSound.clip = this.coinClip;
		this.coinSound.Play();
		Instantiate(particle3,new Vector3(0.0f, 0.3f, -6.0f), Quaternion.identity);
		yield return new WaitForSeconds(1);

		this.coinSound.Play();
		Instantiate(particle2,new Vector3(0.0f, 0.3f, -6.0f), Quaternion.identity);
		yield return new WaitForSeconds(1);

		this.coinSound.Play();
		Instantiate(particle1,new Vector3(0.0f, 0.3f, -6.0f), Quaternion.identity);
		yield return new WaitForSeconds(1);

		this.coinSound.clip = this.GoGoClip;
		this.coinSound.Play();
		Instantiate(particleGo,new Vector3(0.0f, 0.3f, -7.0f), Quaternion.identity);
		yield return new WaitForSeconds(3);

		this.isReadyText = false;
		StopCoroutine("ReadyGoText");
	}

	void DestroyParticles(){
		GameObject[] countDown = GameObject.FindGameObjectsWithTag("CountDown");
		foreach (GameObject go in countDown) {
			GameObject.Destroy(go);
		}
	}
	
	void Update () {
	
		if (Main.Instance.mainstate == Main.MainStates.GAME) {
		
			// LOAD resets the level. spawntimed and spawntimer are both set to 3, so the first
			// wave spawns on the first frame after the countdown ends.
			if(levelstate == LevelStates.LOAD) {

			

				StopCoroutine("ReadyGoText");
				DestroyParticles();
				spawntimed = 3;
				spawntimer = 3;

				road.speedRoll = this.roadspeed;
				
				mplayer.Activate();

				this.isReadyText = true;
				StartCoroutine("ReadyGoText");
				levelstate = LevelStates.GAME;
			}
			else if(levelstate == LevelStates.GAME){


					if(!this.isReadyText)
					{
	
	
						spawntimed += Time.deltaTime;
						if(spawntimed >= spawntimer)
						{
							CreateArray();
							spawntimed = 0;
						}
					}
					else
					{							
						if (Main.Instance.mainstate == Main.MainStates.PAUSE) {
							Time.timeScale = 0;
						}
					}


				
			}
			else if(levelstate == LevelStates.GAMEOVER) {
				
				// GAMEOVER falls back to LOAD on the next frame in which Main is in GAME, which
				// restarts the level.
				levelstate = LevelStates.LOAD;
				
			}	
		}
	}
	
	/// <summary>
	/// Only every third call spawns anything. Coins are spawned until 12 have appeared, and the
	/// next spawn is a sack that resets the count. With continuous calls, the 39th call is the
	/// first to spawn a sack.
	/// </summary>
	public void  CallAddOn(Vector3 position){
		
		addcall++;
		
		if(addcall >= 3){
			
			if(addon >= 12){
				
				hasCreated = false;
				
				for(index=0; index<sacks.Count; index++)
				{
					if(!sacks[index].isActive){
						
						// Skips the slot used last time. If the only free slot is that one, or
						// none is free, a new sack is created.
						if(sackslast != index){
							
							sacks[index].Activate(position);
							
							hasCreated = true;
							sackslast = index;
							break;
							
						}
						
					}
				}
				
				if(!hasCreated){
					
					sacks.Add((Instantiate(add_sack, position,Quaternion.identity) as GameObject).GetComponent<PowerUp>());
					
					index = sacks.Count-1;
					
					
					sacks[index].Activate(position);
				}
				
				
				addon = 0;
			}
			else {
				hasCreated = false;
				
				for(index=0; index<coins.Count; index++)
				{
					if(!coins[index].isActive){
						
						if(coinslast != index){
							
							coins[index].Activate(position);
							
							hasCreated = true;
							coinslast = index;
							break;
							
						}
						
					}
				}
				
				if(!hasCreated){
					
					// A new coin is created at an offset spot and then activated with the
					// requested position.
					coins.Add((Instantiate(add_coin, new Vector3(position.x+50, 0.0f, position.z+20),Quaternion.identity) as GameObject).GetComponent<PowerUp>());
					
					index = coins.Count-1;
					
					coins[index].Activate(position);
				}
				
				addon++;
			}
			
			addcall = 0;
		} 
		
	}
	
	public void CreateArray(){
		
		// Picks a random pattern. If it repeats the last one, it moves to the next index and wraps
		// to 0.
		randomarray = Random.Range(0,callArray.Length);
		if(randomarray == lastarray){	randomarray++; if(randomarray == callArray.Length){randomarray = 0;} }
		lastarray = randomarray;
		
		if(callArray[randomarray].enemy_position.Length > 0){
			
			for(i=0; i< callArray[randomarray].enemy_position.Length; i++){
				
				randomenemy = Random.Range(0,enemys.Length);
				
				if(randomenemy == lastenemy){randomenemy++;if(randomenemy == enemys.Length){ randomenemy = 0;}}
				lastenemy = randomenemy;
				
				hasCreated = false;

				// Natural log of coin growth times a random factor of 1 to 1.25. At 0 coins the
				// speed is 32 to 40; at 50 coins the base is 32 + 3·ln 2 ≈ 34.08.
				speed = (32+3*Mathf.Log(1+Player.Instance.Coins/50f, EulerNumber))* Random.Range(1.0f, 1.25f);

				position = new Vector3(callArray[randomarray].enemy_position[i],0,spawndistance);

				// Reuses the first inactive enemy in the pool. The randomly chosen prefab is used
				// only when a new enemy has to be created.
				for(index=0; index<enemies.Count; index++)
				{
					
					if(!enemies[index].isActive){
						
						enemies[index].Activate(position,speed);
						hasCreated = true;
						break;
						
					}
					
					
				}
				
				if(!hasCreated){
					
					enemies.Add((Instantiate(enemys[randomenemy],  position,Quaternion.Euler(0,0,0)) as GameObject).GetComponent<Enemy>());
					index = enemies.Count-1;
					enemies[index].Activate(position,speed);
				}

				// Next wave delay: 0.8 s at 0 coins, and 0.8 - 0.15·ln 2 ≈ 0.70 s at 50 coins.
				spawntimer = 0.8f - 0.15f*Mathf.Log(1+Player.Instance.Coins/50f, EulerNumber);
				
			}
			
		}
		
		if(callArray[randomarray].addcall_position.Length > 0){
			for(i=0; i< callArray[randomarray].addcall_position.Length; i++){
				
				CallAddOn(new Vector3(callArray[randomarray].addcall_position[i],0,spawndistance));
			}
		}
	}
	
	/// <summary>
	/// Must be started as a coroutine. It saves the score, stops the road, skids nearby cars, and
	/// after one second switches Main and the level to GAMEOVER.
	/// </summary>
	public IEnumerator CallGameEnd(){
		
		Preferences.Instance.InsertScore(Player.Instance.Coins);
		
		Preferences.Instance.SaveConfigs();
		
		road.speedRoll = 0;
		
		StopAllCars();
		yield return new WaitForSeconds(1);
		
		Main.Instance.mainstate = Main.MainStates.GAMEOVER;
		
		levelstate = LevelStates.GAMEOVER;
	}
	
	public void StopAllCars(){
		
		foreach(Enemy e in enemies){
			
			// Only enemies within 2 units of the player's x on either side skid.
			if(e.transform.position.x <= Player.Instance.transform.position.x + 2){
				if(e.transform.position.x >= Player.Instance.transform.position.x - 2){
					
					StartCoroutine(e.CallDerrapada());
				}
			}
			
			
		}
		
	}

	public void SelectBugati(){
		
		if(PlayerPrefs.GetInt("SelectBugatiCar")==1){

			this.AddNewCar (this.bugatiCar);

		}
	}

	public void SelectKoning(){
		
		if(PlayerPrefs.GetInt("SelectKoningCar")==1){

			this.AddNewCar (this.KoningCar);

		}
	}

	public void SelectMercedese(){
		
		if(PlayerPrefs.GetInt("SelectMercedesCar")==1){

			this.AddNewCar(this.MercedeseCar);

		}
	}

	public void SelectLambo(){
		
		if(PlayerPrefs.GetInt("SelectLamboCar")==1){
			

			this.AddNewCar(this.LamboCar);

		}
	}

	public void SelectMT5(){
		
		if(PlayerPrefs.GetInt("SelectMT5")==1){
			

			this.AddNewCar (this.MT5);

		}
	}

	public void LevelStateGame(){

	}

	/// <summary>
	/// Replaces any existing player car with a new one at (0,-2,-6). The new car stays deactivated
	/// until LOAD calls Activate.
	/// </summary>
	public void AddNewCar(GameObject car){
		if (player != null) {
			Destroy(player);
		}
		player = (GameObject)Instantiate(car,new Vector3(0, -2.0f, -6.0f),Quaternion.identity);
		mplayer = player.GetComponent<Player>();
		
		mplayer.Deactivate();
	}

	public void SelectDefaultCar() {
		if(PlayerPrefs.GetInt("SetDefaultCar")==0){

			PlayerPrefs.SetInt("SetDefaultCar", 1);
			PlayerPrefs.SetInt("SelectLamboCar",1);
			
			
		}
	}

	/// <summary>
	/// Depends on Awake having found the tagged label; the count is sent as a message to its
	/// SetText.
	/// </summary>
	public static void SetCoinLabel(int coins){

		CoinLabel.SendMessage("SetText",coins);
	}

	public void GameOverState(){
		
		levelstate = LevelStates.GAMEOVER;
	}
}
