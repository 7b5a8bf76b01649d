using UnityEngine;

public class DestroyEnemy : MonoBehaviour
{
    public GameObject enemy;


    private CoverShooter.CharacterHealth characterHealth;
    
    // Start is called before the first frame update
    void Start()
    {
        characterHealth = enemy.GetComponent<CoverShooter.CharacterHealth>();
    }

    // Update is called once per frame
    void Update()
    {
        // Health at or below zero counts as dead; the object this script is on is removed 5
        // seconds later.
        if (characterHealth.Health <= 0)
        {
            Destroy(gameObject, 5f);
        }
       
    }
}
