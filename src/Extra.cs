using UnityEngine;

public class Extra : MonoBehaviour
{
    public GameObject clip;
    public GameObject clip1;
    public GameObject ak47Gun1;
    public GameObject ak47Gun2;


    Animator anim;
    Animator anim1;
    Animator anim2;
    Animator anim3;
    Animator anim4;

    GameObject player;
    GameObject[] enemy;
    CoverShooter.CharacterMotor characterMotor;
    
    // Start is called before the first frame update
    void Start()
    {
        // Makes the game run at normal speed when this object starts.
        Time.timeScale = 1;
        player = GameObject.FindGameObjectWithTag("Player");

        // All five fields read the same Animator on the Player-tagged object, so every SetBool
        // below writes one shared set of parameters.
        anim = player.GetComponent<Animator>();
        anim1 = player.GetComponent<Animator>();
        anim2 = player.GetComponent<Animator>();
        anim3 = player.GetComponent<Animator>();
        anim4 = player.GetComponent<Animator>();
        // Later calls override earlier ones, so the end state is IsReloading false, IsInCover
        // true, IsAiming false.
        anim.SetBool("IsReloading",true);
        anim1.SetBool("IsInCover",false);
        anim2.SetBool("IsReloading",false);
        anim3.SetBool("IsAiming",false);
        anim4.SetBool("IsInCover",true);


        characterMotor = player.GetComponent<CoverShooter.CharacterMotor>();
        enemy = GameObject.FindGameObjectsWithTag("Enemy");
    }

    // Update is called once per frame
    void Update()
    {
        enemy = GameObject.FindGameObjectsWithTag("Enemy");
        // clip shows only while reloading; otherwise clip1 shows, because the IsReloading false
        // branch catches every case the first one misses.
        if (anim.GetBool("IsReloading") == true){

            clip.SetActive(true);
            clip1.SetActive(false);
        }
        else if (anim1.GetBool("IsInCover") == false)
        {
            clip1.SetActive(true);
            clip.SetActive(false);
        }
        else if (anim2.GetBool("IsReloading") == false){
            clip1.SetActive(true);
            clip.SetActive(false);
        }
        else if (anim3.GetBool("IsAiming") == false){
            clip1.SetActive(true);
            clip.SetActive(false);
        }
        // The rifle models swap only while CurrentWeapon is 2; other weapons leave both models as
        // they were.
        if(anim4.GetBool("IsInCover") == true && characterMotor.CurrentWeapon==2){
            ak47Gun2.SetActive(true);
            ak47Gun1.SetActive(false);
        }else if (characterMotor.CurrentWeapon==2){
            ak47Gun1.SetActive(true);
            ak47Gun2.SetActive(false);
        }
        
    }
}
