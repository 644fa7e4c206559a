/*
 * Moves one racing duck by writing its Rigidbody2D velocity, gravity, rotation and animator flags
 * on each physics step, according to the public mode string. Start gives a rival 1490 in all four
 * skills and copies the player's skills from Globals3, then sets jumpsize from runxp. In run mode
 * a countdown calls HopRight, which sets wheretomove so the following steps push forward at
 * jumpsize. A dead player duck tilts and falls, then the OutOfEnergy3 scene loads.
 */
using UnityEngine;

[System.Serializable]
public class RaceDuckCoded : MonoBehaviour
{
    public Animator anim;
    [HideInInspector] 
    public int wheretomove;
    float jumpsize = 3.0f;
    [HideInInspector] 
    public bool dead;
    [HideInInspector] 
    public string mode = "stand";
    [HideInInspector] 
    public double delay = 50;
    public GameObject wing;
    public GameObject arm;
    
    float runxp;
    float flyxp;
    float swimxp;
    float climbxp;
    [HideInInspector] public int currentrace;
    public int enemy;
    
    public void Start()
    {
        if(enemy > 0)
        {
            // A rival reloads delay to 24.2 ((1500 - 1490) / 50 + 24) and hops at 5.98.
            runxp = 1490;
            flyxp = 1490;
            swimxp = 1490;
            climbxp = 1490;            
        }
        else 
        {
            runxp = (float)Globals3.runxp;
            flyxp = (float)Globals3.flyxp;
            swimxp = (float)Globals3.swimxp;
            climbxp = (float)Globals3.climbxp;
            currentrace = Globals3.currentrace;
        }
        
        
        jumpsize = 3.0f + runxp / 500;
    }
    
    public void FixedUpdate()
    {	
        // Rivals stay here even when dead, so only the player reaches the falling branch.
        if(dead == false || enemy != 0)
        {		//moves player according to wheretomove
		// HopRight sets 19, which gives 19 steps at jumpsize and then one step that zeroes x.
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
        
        // After the hop code, so a Roll state forces x to 2.
        if(anim.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Base Layer.Roll"))
        {
         SetVelocityX(2);
       
        }
        //sets animation based on mode	
         if (mode == "run")
         {
	     if (transform.eulerAngles.z > -10 && transform.eulerAngles.z < 10)
	     {
		     SetAngleZ(0);
	     }
	     wing.SetActive(false);       
		 // z reads 0 to 360, so tilts above 10 keep turning until they wrap under 10 and are
		 // levelled above.
		 if (transform.eulerAngles.z > 10)
		 {
				SetAngleZ(transform.eulerAngles.z + 10);
		 }
		
			GetComponent<Rigidbody2D>().gravityScale = 2;		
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
			// Forcing 0 makes the check always pass, so returning to run hops at once.
			delay = 0;
				if (delay <= 0)
				{
                 
				wing.SetActive(true);
				arm.SetActive(false);
         SetVelocityX(1 + (flyxp / 500));
				GetComponent<Rigidbody2D>().gravityScale = 0;
           // From level, z turns 10 lower per step until 280, rising at 2 with x at least 5. After
           // that the duck sinks at -1.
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
            SetVelocityX(2 + (swimxp / 500));
            
             GetComponent<Rigidbody2D>().gravityScale = 0;
           anim.SetBool("swimmode", true);
        // The duck tilts 5 lower per step down to 290, lowering y by 0.015 on each of those steps.
        if (transform.eulerAngles.z > 290 || transform.eulerAngles.z == 0)
            {
                     SetAngleZ(transform.eulerAngles.z - 5);
			SetPositionY(transform.position.y - 0.015f);
        }
         if (transform.eulerAngles.z < 285 && transform.eulerAngles.z > 100)
            {

               
                SetAngleZ(transform.eulerAngles.z + 10);
        }
        
        }else        anim.SetBool("swimmode", false);
        }
        //if ducks dead they tilt
        else
        {
             // From level, the duck turns 5 per step while falling. After 14 steps it reaches 290
             // and OutOfEnergy3 loads.
             if (transform.eulerAngles.z > 290 || transform.eulerAngles.z <= 10)
            {
                     SetAngleZ(transform.eulerAngles.z - 5);

      SetVelocityY(-4);
      SetVelocityX(2);
               return;
        }
        Application.LoadLevel("OutOfEnergy3");
        }
    }
    
    //hop right
    public virtual void HopRight ()
    {
	anim.SetTrigger("hop");
		wheretomove = 19;
		Vector3 scale = transform.localScale;
		scale.x = 1;
		transform.localScale = scale;
    }

    /// <summary>
    /// velocity is a struct copy, so it is edited and written back.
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
