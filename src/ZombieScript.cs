using UnityEngine;
using System.Collections;

[System.Serializable]
public class ZombieScript : MonoBehaviour 
{
private Transform myTransform; //assorted components and objects
private Animation myAnimation;
private Transform playerTransform;

private Renderer myRenderer; //handles swapping textures

public float moveSpeed=0.8f;//moves towards player
public int health=10; //dies when lower than 1
public float attackDelay=0.15f; //time between attacks
public int attackPower=5; //how much damage each attack causes
private Playercontrol playerScript; //the playercontroller script

public Texture2D normalTexture; //overwritten in the inspector
public Texture2D decapTexture;
public Texture2D burnTexture;
public Texture2D ashTexture;
public Texture2D blueAshTexture;
public Texture2D zapTexture;

/// <summary>
/// Added to the player's cash on death; the sign is kept as given.
/// </summary>
public int cashValue=0;
private float deathCounter = 0f;

public float attackCooldown = 0f; //counts down until the zombie can attack again
public float despawnRange = 7f; //the zombie is destroyed if too far from the player

//handles launching zombies into the air
private float airVelocity = 100f * -1;
private float airDirection = 0f;

public bool underground = false; //zombies emerging from the ground

public float stunTimer = 0f;
public float zapTimer = 0f;

public float playerDistance;

//animations are layered with higher numbers given priority


void Awake () //awake runs before on screen time
{
	myAnimation=animation; //animations play from this object
    myTransform = transform; //position
	
	// A child named zombiegeo must exist; its material's mainTexture is swapped for every effect.
	myRenderer = transform.Find("zombiegeo").renderer; //gets the geometry so the mainTexture can be overwritten
	
	// The scene needs an object tagged Player; otherwise the component lookups below fail.
	GameObject playerObject = GameObject.FindWithTag("Player");//only the player has the player tag
	playerTransform=playerObject.GetComponent<Transform>();
	playerScript = playerObject.GetComponent<Playercontrol>(); //this is how one objects script modifies another


    //some animations cancel each other, so they are set to play in seperate layers (5 is highest priority)
    //only one animation per layer can be played at a time
    myAnimation["walk"].wrapMode = WrapMode.Loop;
    myAnimation["walk"].layer = 1;
    myAnimation["emerge"].layer = 1;

    myAnimation["ping1"].layer = 5;
    myAnimation["ping2"].layer = 2;
    myAnimation["ping3"].layer = 4;
    myAnimation["ping4"].layer = 3;

    myAnimation["headshot"].layer = 5;
    // ClampForever holds the last frame so the corpse stays in its death pose until removed.
    myAnimation["headshot"].wrapMode = WrapMode.ClampForever;

    myAnimation["chestshot"].layer = 5;
    myAnimation["chestshot"].wrapMode = WrapMode.ClampForever;

    myAnimation["splatterdeath"].layer = 5;
    myAnimation["splatterdeath"].wrapMode = WrapMode.ClampForever;

    myAnimation["decap"].layer = 5;
    myAnimation["decap"].wrapMode = WrapMode.ClampForever;

    myAnimation["chainsawed"].layer = 5;
    // Played at 1.5x; while it is enabled Update does nothing else.
    myAnimation["chainsawed"].speed = 1.5f;

    myAnimation["burn"].layer = 5;
    myAnimation["burn"].wrapMode = WrapMode.Loop;

    myAnimation["zap"].layer = 5;
    myAnimation["zap"].wrapMode = WrapMode.Loop;
    

    myAnimation["ash"].layer = 5;
    myAnimation["ash"].wrapMode = WrapMode.ClampForever;

    myAnimation["attack"].layer = 5;
    myAnimation["victory"].layer = 5;
    myAnimation["victory"].wrapMode = WrapMode.Loop;

    // Attack starts with no influence; walking fades it out at 6 per second, so a full weight of 1
    // takes 1/6 second.
    myAnimation["attack"].weight = 0;
    myAnimation["attack"].wrapMode = WrapMode.Loop;

    Transform blood1= transform.Find("uberroot/blood1");
    Transform blood2 = transform.Find("uberroot/blood2");
    Transform blood3 = transform.Find("uberroot/blood3");
    Transform blood4 = transform.Find("uberroot/blood4");
    //head, left arm, right arm, and torso are all affected by shooting

    Transform head = transform.Find("uberroot/head");
    Transform leftArm = transform.Find("uberroot/leftarm");
    Transform rightArm= transform.Find("uberroot/rightarm");
    Transform torso= transform.Find("uberroot/torso");

    for (int i = 1; i <= 4; i++){
    // Pings blend only the upper body, so the walk keeps driving the legs while a hit plays.
    myAnimation["ping"+i].AddMixingTransform(head);
    myAnimation["ping"+i].AddMixingTransform(leftArm);
    myAnimation["ping"+i].AddMixingTransform(rightArm);
    myAnimation["ping"+i].AddMixingTransform(torso);
    }
	
    // Each ping also drives a different blood object, so each variant shows its own splatter.
    myAnimation["ping1"].AddMixingTransform(blood4);
    myAnimation["ping2"].AddMixingTransform(blood3);
    myAnimation["ping3"].AddMixingTransform(blood2);
    myAnimation["ping4"].AddMixingTransform(blood1);
	
	
}

void Start () 
{
	//adjust animation speed so it doesn't moonwalk
	myAnimation["walk"].speed=moveSpeed/0.8f;
}

void Update () 
{
    bool playeriskool=true;
	playerDistance=playerTransform.position.x-myTransform.position.x; //positive if player is to the right, negative if to the left
    // While zapped, the texture alternates between zap and normal every frame to flicker, and all
    // movement and attacks are skipped.
    if (zapTimer>0){
        zapTimer-=Time.deltaTime;
        if(zapTimer<=0){
            myRenderer.material.mainTexture = normalTexture;
            myAnimation["zap"].enabled = false;
        }
        else if (myRenderer.material.mainTexture == zapTexture)
            myRenderer.material.mainTexture = normalTexture;
        else
            myRenderer.material.mainTexture = zapTexture;
    }

    else if (underground == playeriskool)
    {
        myAnimation.CrossFade("emerge",0.22f);
        if (myAnimation["emerge"].normalizedTime >= 0.9f)
            underground = false;
    }

    else if (stunTimer>0){ //if the zombie is on fire
        stunTimer-=Time.deltaTime;
        if (stunTimer<=0)	//stop burning when out of stun time
            myAnimation["burn"].enabled = false;
	}
    else if (myAnimation["chainsawed"].enabled){}
	//nothing can interrupt the chainsawed animation

    //moving to the player
    else if (health>0 && playerScript.health > 0 && playerScript.indoors==false && playerScript.exitSequence==0) //all true when the player is alive and the zombie is alive
	{
        if (attackCooldown > 0) //reduce cool down until the zombie can attack again
            attackCooldown -= Time.deltaTime;
        // Burning ends through stunTimer, so the burn texture is reset on the first normal frame
        // afterwards.
        if (myRenderer.material.mainTexture == burnTexture) //if the zombie is no longer burning
            myRenderer.material.mainTexture = normalTexture; //return it to its normal texture

        //facingCode: this code allows the zombie to face left and right
        if (playerDistance>0)
        {
            Vector3 scale = myTransform.localScale;
            // A scale.x of -1 faces right; the movement branches below read this sign to choose a
            // direction.
            scale.x=-1;
            myTransform.localScale = scale;
        }
        else
        {
            Vector3 scale = myTransform.localScale;
            scale.x=1;
            myTransform.localScale = scale;
        }
        //end of facingCode

        //move to player
        bool isAttacking = false;
        // -100 marks the grounded state; it is the starting value and every landing restores
        // exactly -100, so any other value means the zombie is mid-flight.
        if (isAttacking == false && airVelocity == -100) //not flung into the air
        {
            // Out of range only counts when no exit sequence is running, so zombies stay during
            // the exit.
            if (Mathf.Abs(playerDistance)>despawnRange && playerScript.exitSequence==0) //too far away from the player, get deleted
            {
                 Destroy(gameObject);
                 // The list is refreshed right away; Destroy removes the object at the end of the
                 // frame.
                 playerScript.updateZombieList();
            }
            else if(myTransform.localScale.x == 1 && Mathf.Abs(playerDistance)>0.5f)
            {
                Vector3 pos = myTransform.position;
                pos.x-=moveSpeed * Time.deltaTime; //move towards the player based on the current frame rate
                myTransform.position = pos;
                myAnimation.CrossFade("walk", 0.15f);//play the walking animation
                if (myAnimation["attack"].weight > 0)
                myAnimation["attack"].weight -= 6 * Time.deltaTime;

            }
            else if(myTransform.localScale.x == -1 && Mathf.Abs(playerDistance)>0.5f)
            {
                Vector3 pos = myTransform.position;
                pos.x+=moveSpeed * Time.deltaTime; //move towards the player based on the current frame rate
                myTransform.position = pos;
                myAnimation.CrossFade("walk", 0.15f);//play the walking animation
                if (myAnimation["attack"].weight > 0)
                myAnimation["attack"].weight -= 6 * Time.deltaTime;//fade from 1 to 0 over 1/6 seconds

            }
            //stop and attack
            else if(Mathf.Abs(playerDistance)<=0.5f && attackCooldown <= 0 && playerScript.health>0)  
            {
                // The cooldown is set before damage is dealt, so only one hit lands per
                // attackDelay.
                attackCooldown = attackDelay;
                playerScript.takeDamage(attackPower);
                myAnimation["attack"].weight = 1;
                myAnimation.CrossFade("attack", 0.08f);
            }   
        } else if (airVelocity != -100){ //launched into the air
            Vector3 airPos = myTransform.localPosition;
            //vertical component
            airPos.y += airVelocity * Time.deltaTime;
            //moving left and right
            airPos.x += airDirection * Time.deltaTime;
            myTransform.localPosition = airPos;

            //gravity
            airVelocity -= 35f * Time.deltaTime;
            if (myTransform.localPosition.y <= -0.015f) //hit the ground
            {
                airPos = myTransform.localPosition;
                airPos.y = -0.015f;
                myTransform.localPosition = airPos;
                // Must be exactly -100 again, or the walking branch, which compares with ==, never
                // resumes.
                airVelocity = -100; 
            }
        }
    }
	
	
	
	//if the player is dead and the zombie is alive
	else if (playerScript.health<=0 && health > 0) 
	{
		if (myAnimation["victory"].enabled == false) //if the animation isn't already playing
		{
            myAnimation.CrossFade("victory", 0.1f); //play it
            // A random start point keeps the crowd's celebrations out of sync.
            myAnimation["victory"].normalizedTime = Random.Range(0f,1f); //start at a random point in the animation (so not everyone's doing it synchronized)
		}
        if (airVelocity != -100){ //launched into the air
            Vector3 airPos = myTransform.localPosition;
            //vertical component
            airPos.y += airVelocity * Time.deltaTime;
            //moving left and right
            airPos.x += airDirection * Time.deltaTime;
            myTransform.localPosition = airPos;

            //gravity
            airVelocity -= 35f * Time.deltaTime;
            if (myTransform.localPosition.y <= -0.015f) //hit the ground
            {
                airPos = myTransform.localPosition;
                airPos.y = -0.015f;
                myTransform.localPosition = airPos;
                airVelocity = -100; 
            }
        }
	}
	


    else if ((playerScript.indoors==playeriskool && health>0)||(playerScript.exitSequence!=0 && health>0)) { //indoors but alive OR exiting with alive zombies
        if (Mathf.Abs(playerDistance)>despawnRange && playerScript.exitSequence==0) //too far away from the player, get deleted
                 {
                 Destroy(gameObject);
                 playerScript.updateZombieList();
                 }
        else if (myTransform.localScale.x == 1)
        {
            Vector3 pos = myTransform.position;
            pos.x-=moveSpeed * Time.deltaTime; //move based on the current frame rate
            myTransform.position = pos;
            myAnimation.CrossFade("walk", 0.15f);//play the walking animation
            if (myAnimation["attack"].weight > 0)
                myAnimation["attack"].weight -= 6 * Time.deltaTime;
        }
        else if (myTransform.localScale.x == -1)
        {
            Vector3 pos = myTransform.position;
            pos.x+=moveSpeed * Time.deltaTime; //move based on the current frame rate
            myTransform.position = pos;
            myAnimation.CrossFade("walk", 0.15f);//play the walking animation
            if (myAnimation["attack"].weight > 0)
                myAnimation["attack"].weight -= 6 * Time.deltaTime;//fade from 1 to 0 over 1/6 seconds
        }

        if (airVelocity != -100){ //launched into the air
            Vector3 airPos = myTransform.localPosition;
            //vertical component
            airPos.y += airVelocity * Time.deltaTime;
            //moving left and right
            airPos.x += airDirection * Time.deltaTime;
            myTransform.localPosition = airPos;

            //gravity
            airVelocity -= 35f * Time.deltaTime;
            if (myTransform.localPosition.y <= -0.015f) //hit the ground
            {
                airPos = myTransform.localPosition;
                airPos.y = -0.015f;
                myTransform.localPosition = airPos;
                airVelocity = -100; 
            }
        }
    }


    //if the zombie is dead (health<=0)
    else
	{
		// Scaled by 1.2, so the 3 threshold is reached after 3/1.2 = 2.5 seconds.
		deathCounter+=Time.deltaTime*1.2f;
		if (deathCounter>=3)//after 2.5 seconds the body is removed
			Destroy(gameObject);
		else
		{
            // Turns the renderer back on in case an effect elsewhere hid it.
            myRenderer.enabled=true; //if invisible - reappear
		}
	}	
}

//damage type selects the reaction: "soft", "explosive", "chainsaw", "fire" or "laser"
public void dealDamage(int damage, object damagetype) {
    health -= damage;

    //if it's not dead yet
    if (health>0) {
      if (object.Equals(damagetype, "soft"))
      {
          int which = Random.Range(1,5); //blood pings
          // Rewound so a repeat hit restarts the ping instead of being ignored while it is still
          // playing.
          myAnimation["ping"+which].normalizedTime = 0;
          myAnimation.Play("ping"+which);
      }
      else if (object.Equals(damagetype, "explosive"))
      {
          //push back and a launch into the air
          airVelocity = Random.Range(7f,10f); 
          // Sideways speed grows with distance beyond 2.2 and its sign follows the player's
          // facing. With playerDistance 1.2 and player scale.x 1: (1.2-2.2)*-1*3.5 = 3.5 units per
          // second.
          airDirection = (Mathf.Abs(playerDistance) - 2.2f) * (playerTransform.localScale.x * -1) * 3.5f;
      } 
      else if (object.Equals(damagetype, "chainsaw"))
      {
          // Only rewound near its end, so steady chainsaw hits don't keep restarting the clip from
          // its first frame.
          if (myAnimation["chainsawed"].normalizedTime > 0.8f)
              myAnimation["chainsawed"].normalizedTime = 0;
          myAnimation.Play("chainsawed");
      }
      else if (object.Equals(damagetype, "fire"))
      {
          // Fire stuns for 2 seconds, during which Update skips movement and attacks.
          stunTimer = 2f;
          myAnimation["burn"].enabled = true;
          myAnimation.Play("burn");
          if (myRenderer.material.mainTexture!=burnTexture)
              myRenderer.material.mainTexture=burnTexture;
      }
      else if (object.Equals(damagetype, "laser"))
      {
          // The laser also sets 2 seconds; while zapTimer runs the zombie is frozen.
          zapTimer = 2f;
          myAnimation["zap"].enabled = true;
          myAnimation.Play("zap");
          if (myRenderer.material.mainTexture != zapTexture)
            myRenderer.material.mainTexture = zapTexture;
      }
    } //end if not dead

    //start if dead
    else
    {
        // Zap and burn are checked before the death branch in Update, so they are cleared here or
        // the corpse would wait out the timers before sinking.
        zapTimer = 0;
        stunTimer = 0;
        //earn the cash
        playerScript.cash += cashValue; //positive or negative cash
        playerScript.cashDisplay();
        // The kill count stops at 9999.
        if (playerScript.zombiesKilled<9999) //stop at 9999
        playerScript.zombiesKilled += 1;
        
      if (object.Equals(damagetype, "soft"))
      {
          // The final 0 tells zombieHeadshot this is not a bomb.
          playerScript.zombieHeadshot((myTransform.position+new Vector3(0,1.2f,0)),0); //last # is 0 - not a bomb
          myRenderer.material.mainTexture = decapTexture;
          myAnimation.Play("headshot");
      }
      else if (object.Equals(damagetype, "explosive"))
      {
          // The gib force is zero at a distance of 2.7 and changes sign across it, following the
          // player's facing.
          playerScript.goreBomb((myTransform.position+new Vector3(0,0.6f,0)), (Mathf.Abs(playerDistance) - 2.7f) * (playerTransform.localScale.x * -1) * 5); //the last number is added force to each of the individual gibs
          playerScript.splatSound.pitch = Random.Range(0.8f,1.2f);
          playerScript.splatSound.Play();
          Destroy(gameObject);
      }
      else if (object.Equals(damagetype, "chainsaw"))
      {
          //50/50
          if (Random.Range(0,2)==0)
              {
               // The gib force points the way the zombie faces: 3.3 times scale.x.
               playerScript.chainsawDeath((myTransform.position+new Vector3(0,0.6f,0)), myTransform.localScale.x * 3.3f); //the last number is added force to each of the individual gibs, in the direction of the zombie
               playerScript.splatSound.pitch = Random.Range(0.8f,1.2f);
               playerScript.splatSound.Play();
               myAnimation.Play("splatterdeath");
               // Started on the player's script because a coroutine stops when its own object is
               // destroyed, and this object is the one being destroyed.
               playerScript.StartCoroutine(playerScript.destroyAfterTimer(gameObject,0.1f));
              }
          else
          {
               myAnimation.Play("decap");
               // Runs on this object, which stays alive until the death timer removes it, so the
               // 0.44 second wait completes.
               StartCoroutine(delayedTextureSwap()); //swap the texture once the death animation has progressed
               playerScript.decapSound.Play();
          }
      }
      else if (object.Equals(damagetype, "fire") || object.Equals(damagetype, "laser"))
      {
          myAnimation.Play("ash");
          if (object.Equals(damagetype, "fire"))
           myRenderer.material.mainTexture = ashTexture;
          else
          myRenderer.material.mainTexture = blueAshTexture;
           playerScript.flamerBurstSound.pitch = Random.Range(0.6f,0.8f);
           playerScript.flamerBurstSound.Play();
      }

      // The tag is changed before updateZombieList so the refreshed list no longer counts this
      // zombie; it also runs for explosive deaths, because Destroy only takes effect at the end of
      // the frame.
      gameObject.tag = "DeadZombie";//not "Zombie", important for many lists
      
      playerScript.updateZombieList(); //updates enemy locations
    }
  }

public IEnumerator delayedTextureSwap() //to happen when the right% of the animation is playing
{
    // 0.44 seconds into the decap animation, where the head comes off.
    yield return new WaitForSeconds(0.44f);
    playerScript.splatSound.pitch = Random.Range(0.8f,1.2f);
    playerScript.splatSound.Play();
    myRenderer.material.mainTexture = decapTexture;
    // The head spawns 1.4 units along the facing direction, to match where the decap animation has
    // thrown it by 0.44 seconds.
    playerScript.zombieHeadshot((myTransform.position+new Vector3(myTransform.localScale.x * 1.4f,0.2f,0)),0); 
    yield return null;
}
}
