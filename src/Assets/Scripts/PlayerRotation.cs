/*
 * Picks the player's sprite from WASD input while the game is unpaused.
 */
using UnityEngine;

public class PlayerRotation : MonoBehaviour
{
    public Sprite TordatecDown;
    public Sprite TordatecRight;
    public Sprite TordatecUp;
    public Sprite TordatecLeft;

    SpriteRenderer SetSprite;

    // Start is called before the first frame update
    void Start()
    {
        SetSprite = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if(Time.timeScale > 0)
        {
            // Keys are checked in the order A, D, W, S and each match overwrites the sprite, so
            // later keys win. Holding W and D shows Up, and the sprite stays unchanged when no key
            // is held.
            if (Input.GetKey(KeyCode.A))
            {
                SetSprite.sprite = TordatecLeft;
            }
            if (Input.GetKey(KeyCode.D))
            {
                SetSprite.sprite = TordatecRight;
            }
            if (Input.GetKey(KeyCode.W))
            {
                SetSprite.sprite = TordatecUp;
            }
            if (Input.GetKey(KeyCode.S))
            {
                SetSprite.sprite = TordatecDown;
            }
        }
    }
}
