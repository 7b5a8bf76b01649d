/*
 * Swaps the visible clip and AK-47 objects each frame to match the Player's Animator flags and
 * CharacterMotor weapon, after Start resets the time scale and seeds those flags.
 */
using UnityEngine;

public class Extra : MonoBehaviour
{
    public GameObject clip;
    public GameObject clip1;
    public GameObject ak47Gun1;
    public GameObject ak47Gun2;


    Animator anim;

    GameObject player;
    GameObject[] enemy;
    CoverShooter.CharacterMotor characterMotor;
    
    // Start is called before the first frame update
    void Start()
    {
        // Resumes normal game speed.
        Time.timeScale = 1;
        player = GameObject.FindGameObjectWithTag("Player");

        // Every SetBool below writes the one Animator on the Player-tagged object.
        anim = player.GetComponent<Animator>();
        // Later writes win, so the net state is IsReloading false, IsAiming false and IsInCover
        // true.
        anim.SetBool("IsReloading",true);
        anim.SetBool("IsInCover",false);
        anim.SetBool("IsReloading",false);
        anim.SetBool("IsAiming",false);
        anim.SetBool("IsInCover",true);


        characterMotor = player.GetComponent<CoverShooter.CharacterMotor>();
        enemy = GameObject.FindGameObjectsWithTag("Enemy");
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshed every frame so the array tracks spawned or destroyed enemies.
        enemy = GameObject.FindGameObjectsWithTag("Enemy");
        // Only IsReloading decides here: true shows clip, and false falls through to branches that
        // all show clip1 and hide clip.
        if (anim.GetBool("IsReloading") == true){

            clip.SetActive(true);
            clip1.SetActive(false);
        }
        else if (anim.GetBool("IsInCover") == false)
        {
            clip1.SetActive(true);
            clip.SetActive(false);
        }
        else if (anim.GetBool("IsReloading") == false){
            clip1.SetActive(true);
            clip.SetActive(false);
        }
        else if (anim.GetBool("IsAiming") == false){
            clip1.SetActive(true);
            clip.SetActive(false);
        }
        // Only weapon 2 swaps guns: in cover it shows ak47Gun2, otherwise ak47Gun1, and other
        // weapons leave both objects as they were.
        if(anim.GetBool("IsInCover") == true && characterMotor.CurrentWeapon==2){
            ak47Gun2.SetActive(true);
            ak47Gun1.SetActive(false);
        }else if (characterMotor.CurrentWeapon==2){
            ak47Gun1.SetActive(true);
            ak47Gun2.SetActive(false);
        }
        
    }
}
