/*
 * Drives weapon switching on the player's CharacterMotor from UI calls. Start selects weapon slot
 * 0, and Pistol advances the slot the motor should change to next.
 */
using UnityEngine;
using UnityEngine.UI;
using CoverShooter;

public class GunChange : MonoBehaviour {

	public GameObject player;
	private CharacterMotor characterMotor;

	private bool gunChange;
    private int count = 2;

	void Start () {
		Time.timeScale = 1;
		characterMotor = player.GetComponent<CharacterMotor> ();
		characterMotor.CurrentWeapon = 0;
	}

	void Update () {
	}

	public void Pistol()
	{
		characterMotor = player.GetComponent<CharacterMotor> ();
		// Cycles the target slot 0, 1, 2, then back to 0; any other value is left unchanged.
		if (characterMotor._weaponToChangeTo == 0) {
			characterMotor._weaponToChangeTo = 1;
		} else if(characterMotor._weaponToChangeTo == 1) {
			characterMotor._weaponToChangeTo = 2;
		} else if(characterMotor._weaponToChangeTo == 2) {
			characterMotor._weaponToChangeTo = 0;
		}
	}

	public void Grenade_Throw()
	{
	}

}
