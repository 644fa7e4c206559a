/*
 * Moves one racing duck, the player when enemy is 0 or a rival otherwise, by writing its
 * Rigidbody2D velocity, gravity scale, rotation and animator flags on each physics step. Start
 * fills four skill values, from Globals3 for the player or from Globals3.enelvl plus a random
 * offset for a rival. It then scales them by duck type, derives jumpsize and places the duck at
 * the start point of Globals3.currentrace. FixedUpdate branches on the public mode string, and in
 * run mode a countdown calls HopRight, which sets wheretomove so the following steps push forward
 * at jumpsize. A dead player duck tilts and falls, then the OutOfEnergy3 scene loads.
 */
using UnityEngine;

[System.Serializable]
public class RaceDuckCodec : MonoBehaviour
{
    /// <summary>
    /// Indexed by duck type minus one, like wings and arms, so each array needs an entry for every
    /// type from 1 to 4 that can occur.
    /// </summary>
    public Animator[] anims;
    [HideInInspector] 
    public Animator anim;
    public GameObject[] arms;
    /// <summary>
    /// Above 0, each step drives x at jumpsize. At 0, one step sets x to 0 and the count drops to
    /// -1, where it stops touching velocity.
    /// </summary>
    [HideInInspector] 
    public int wheretomove;
    float jumpsize = 3.0f;
    [HideInInspector] 
    public bool dead;
    public Transform[] startpos;
    public SpriteRenderer swimfoot;
    public SpriteRenderer normalfoot;
    /// <summary>
    /// Only "run", "fly", "climb" and "swim" move the duck. Any other value, such as "stand", just
    /// clears the mode flags and restores wing and arm.
    /// </summary>
    [HideInInspector] 
    public string mode = "stand";
    [HideInInspector] 
    public double delay = 50;
    public GameObject[] wings;
    GameObject wing;
    GameObject arm;
    
    float runxp;
    float flyxp;
    float swimxp;
    float climbxp;
    [HideInInspector] 
    public int currentrace;
    /// <summary>
    /// 0 is the player and 1 to 3 pick a rival. Other values make GetEnemyType return 0, so Start
    /// would read index -1.
    /// </summary>
    public int enemy;
    bool isfast;
    bool isfly;
    
    public void Start()
    {
		// && binds tighter than ||, so for the player GetEnemyType returns 0 and only
		// Globals3.ducktype decides.
		if(enemy == 0 && Globals3.ducktype == 2 || GetEnemyType() == 2) isfast = true;
		if(enemy == 0 && Globals3.ducktype == 3 || GetEnemyType() == 3) isfly = true;
        
        if(enemy > 0)
        {
            // The int form of Random.Range excludes its upper bound, so with enelvl 500 each skill
            // lands between 450 and 549.
            runxp = Globals3.enelvl + Random.Range(-50, 50);
            flyxp = Globals3.enelvl + Random.Range(-50, 50);
            swimxp = Globals3.enelvl + Random.Range(-50, 50);
            climbxp = Globals3.enelvl + Random.Range(-50, 50);            
            int whichanimationtoplay = GetEnemyType();
            anim = anims[whichanimationtoplay-1];
            wing = wings[whichanimationtoplay-1];
            arm = arms[whichanimationtoplay-1];
        }
        else 
        {
            runxp = (float)Globals3.runxp;
            flyxp = (float)Globals3.flyxp;
            swimxp = (float)Globals3.swimxp;
            climbxp = (float)Globals3.climbxp;
            currentrace = Globals3.currentrace;
            anim = anims[Globals3.ducktype-1];
            wing = wings[Globals3.ducktype-1];
            arm = arms[Globals3.ducktype-1];
        }
        
        // These multipliers follow the duck's own type, a rival's from GetEnemyType, e.g. type 1
        // turns climbxp 400 into 600 and flyxp 400 into 360.
        int type = enemy > 0 ? GetEnemyType() : Globals3.ducktype;
        if(type == 1)
        {
            climbxp += climbxp*0.5f;
            flyxp -= flyxp*0.1f;
        }
        if(type == 2)
        {
            climbxp -= climbxp*0.1f;
            flyxp -= flyxp*0.1f;
            runxp += runxp*0.25f;
            swimxp += swimxp*0.25f;
        }		
        if(type == 3)
        {
            climbxp -= climbxp*0.1f;
            flyxp += flyxp*0.5f;
            runxp -= runxp*0.1f;
        }
        if(type == 4)
        {
            climbxp -= climbxp*0.1f;
            runxp -= runxp*0.1f;
            swimxp += swimxp*0.5f;
        }
        // runxp 1000 gives 5, the x speed of each hop step.
        jumpsize = 3.0f + runxp / 500;
        transform.position = startpos[Globals3.currentrace - 1].position;
    }
    
    public void FixedUpdate()
    {	
        // Rivals take this branch even when dead, so the branch below only runs for the player.
        if(dead == false || enemy != 0)
        {		//moves player according to wheretomove
		// HopRight sets 19: that gives 19 steps at jumpsize, then one step that zeroes x.
		if(wheretomove > 0)
		{
		wheretomove -= 1;
		SetVelocityX(jumpsize);
		}
		else if(wheretomove == 0)
		{
		wheretomove -= 1;
		SetVelocityX(0);
         }
        
        // Comes after the hop code, so a Roll state overrides x with 2, or 3 for the flying type.
        if(anim.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Base Layer.Roll"))
        {
         SetVelocityX(2);
         if(isfly == true)
         {
             SetVelocityX(3);
         }
         
        }
        //sets animation based on mode	
         if (mode == "run")
         {
	     if (transform.eulerAngles.z > -10 && transform.eulerAngles.z < 10)
	     {
		     SetAngleZ(0);
	     }
	     wing.SetActive(false);       
		 // eulerAngles.z reads 0 to 360, so a larger tilt turns 10 per step until it wraps, e.g.
		 // 345, 355, 5, and is then levelled.
		 if (transform.eulerAngles.z > 10)
		 {
				SetAngleZ(transform.eulerAngles.z + 10);
		 }
		
			GetComponent<Rigidbody2D>().gravityScale = 2;		
			// The reload (1500 - runxp) / 50 + 24 gives 34 steps for runxp 1000 and 24 for 1500.
			delay -= 1;
				if (delay <= 0)
				{
				
				HopRight();
				delay = ((1500-runxp) / 50) +24;
			}
        }
        
        if (mode == "fly") 
        {
            anim.SetBool("flymode", true);
			// Forcing 0 makes the check below always pass and leaves the run countdown expired, so
			// returning to run hops at once.
			delay = 0;
				if (delay <= 0)
				{
                 
				wing.SetActive(true);
				
         SetVelocityX(1 + (flyxp / 500));
				GetComponent<Rigidbody2D>().gravityScale = 0;
           // From level, z turns 10 lower per step with y speed 2 and x at least 5. It stops at
           // 280 after 8 steps, and then the duck sinks at -1.
           if (transform.eulerAngles.z > 280 || transform.eulerAngles.z <= 10)
            {
                SetAngleZ(transform.eulerAngles.z - 10);
                SetVelocityY(2);
                
               if( GetComponent<Rigidbody2D>().velocity.x < 5)
               {
                   SetVelocityX(5);
               }
            }
            else
            {
             SetVelocityY(-1);
            }
           }
            if(!isfly) arm.SetActive(false);
        }
        else 
        {
            anim.SetBool("flymode", false);
            wing.SetActive(false);
            arm.SetActive(true);
        }
        
        if (mode == "climb")
        {
            SetVelocityX(1);
            
            SetVelocityY(1 + (climbxp / 250));
           anim.SetBool("climbmode", true);
            
             if (transform.eulerAngles.z > 10)
             {
		     
				SetAngleZ(transform.eulerAngles.z + 10);
				
                SetVelocityX(5);	
                anim.SetBool("climbmode", false);
		     }
        
        }else        anim.SetBool("climbmode", false);
        
        if (mode == "swim")
        {
            SetVelocityY(0);
            // Speed is 2 + swimxp / 500, so swimxp 1000 gives 4.
            SetVelocityX(2 + (swimxp / 500));
            
             GetComponent<Rigidbody2D>().gravityScale = 0;
           anim.SetBool("swimmode", true);
           // The flying type swaps feet and tilts only to 350. Other types tilt to 290 and sink
           // 0.015 per tilting step.
           if(isfly)
           {
			swimfoot.enabled = true;
			normalfoot.enabled = false;
			   
           if (transform.eulerAngles.z > 350 || transform.eulerAngles.z == 0)
            {
                     SetAngleZ(transform.eulerAngles.z - 5);
        }
         // Angles between 100 and 345 turn back up by 10.
         if (transform.eulerAngles.z < 345 && transform.eulerAngles.z > 100)
            {

               
                SetAngleZ(transform.eulerAngles.z + 10);
        }
        
           }
        else
        {
       
        if (transform.eulerAngles.z > 290 || transform.eulerAngles.z == 0)
            {
                     SetAngleZ(transform.eulerAngles.z - 5);
			SetPositionY(transform.position.y - 0.015f);
        }
        
         if (transform.eulerAngles.z < 285 && transform.eulerAngles.z > 100)
            {

               
                SetAngleZ(transform.eulerAngles.z + 10);
        }
        
        
        }
        
        }
        else
        {
        anim.SetBool("swimmode", false);
        if(isfly)
        {
		swimfoot.enabled = false;
		normalfoot.enabled = true;
        }
        }
        }
        //if ducks dead they tilt
       else if(dead == true)
        {
             if (transform.eulerAngles.z > 290 || transform.eulerAngles.z <= 10)
            {
                     SetAngleZ(transform.eulerAngles.z - 5);

      SetVelocityY(-2);
      SetVelocityX(2);
               return;
        }
        Application.LoadLevel("OutOfEnergy3");
        }
    }
    
    //hop right
    public virtual void HopRight ()
    {
	// scale.x 1 keeps the sprite unflipped.
	anim.SetTrigger("hop");
		wheretomove = 19;
		Vector3 scale = transform.localScale;
		scale.x = 1;
		transform.localScale = scale;
    }
	
/// <summary>
/// For each player type the three rivals get the other three types once each; for example, player
/// type 2 faces 1, 3 and 4. Returns 0 for enemy 0 or a ducktype outside 1 to 4.
/// </summary>
public virtual int GetEnemyType()
{
    if(enemy == 1)
		{
			if(Globals3.ducktype == 1) return 2;
			if(Globals3.ducktype == 2) return 1;
			if(Globals3.ducktype == 3) return 1;
			if(Globals3.ducktype == 4) return 1;
		}
		else if(enemy == 2)
		{
			if(Globals3.ducktype == 1) return 3;
			if(Globals3.ducktype == 2) return 3;
			if(Globals3.ducktype == 3) return 2;
			if(Globals3.ducktype == 4) return 2;
		}
		else if(enemy == 3)
		{
			if(Globals3.ducktype == 1) return 4;
			if(Globals3.ducktype == 2) return 4;
			if(Globals3.ducktype == 3) return 4;
			if(Globals3.ducktype == 4) return 3;
		}
    
    return 0;
}

    /// <summary>
    /// velocity is a struct copy, so it is edited and written back to change only x.
    /// </summary>
    void SetVelocityX(float x)
    {
        Rigidbody2D body = GetComponent<Rigidbody2D>();
        Vector2 velocity = body.velocity;
        velocity.x = x;
        body.velocity = velocity;
    }

    void SetVelocityY(float y)
    {
        Rigidbody2D body = GetComponent<Rigidbody2D>();
        Vector2 velocity = body.velocity;
        velocity.y = y;
        body.velocity = velocity;
    }

    void SetAngleZ(float z)
    {
        Vector3 angles = transform.eulerAngles;
        angles.z = z;
        transform.eulerAngles = angles;
    }

    void SetPositionY(float y)
    {
        Vector3 position = transform.position;
        position.y = y;
        transform.position = position;
    }
}
