/*
 * A present that, when hit by an object named "ezis(Clone)", grants 1 to 3 of one of three items.
 * These go to both PlayerPrefs and GUI_elementi counters. It then shows that item's picture
 * centred on screen, growing and then shrinking, and finally destroys itself. Update drives the
 * animation through move and direction, and OnGUI draws the rectangle that Update computes.
 */
using UnityEngine;

[System.Serializable]
public class present : MonoBehaviour
{
    /// <summary>
    /// Set to -1 for no picture; 0, 1 and 2 select x2Texture, roseTexture and hhogTexture in OnGUI.
    /// </summary>
    public int presentItem;
    /// <summary>
    /// move runs from 0 to 1 and scales the picture; direction +1 grows it, -1 shrinks it, and 0
    /// stops it.
    /// </summary>
    public float move = 0;
    public int direction = 0;
    public Texture2D x2Texture;
    public Rect drawTextureRect;
    public Rect drawLabelRect;
    public Texture2D roseTexture;
    public Texture2D hhogTexture;
    public int rand;
    /// <summary>
    /// Set on pickup so OnCollisionExit stops resetting move.
    /// </summary>
    public bool destroyed;

    public void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.name == "ezis(Clone)")
        {
            rand = UnityEngine.Random.Range(0, 100);
            // rand in 0..99 gives remainder 0 for 34 values and remainders 1 and 2 for 33 each.
            if (rand % 3 == 0)
            {
                // Amount is 1 to 3; for example 47 % 3 = 2 gives 3.
                rand = Random.Range(0, 100) % 3 + 1;
                PlayerPrefs.SetInt("tmp_item_apples", PlayerPrefs.GetInt("tmp_item_apples") + rand);
                GUI_elementi.x2Count += rand;
                this.presentItem = 0;
            }
            else if (rand % 3 == 1)
            {
                rand = Random.Range(0, 100) % 3 + 1;
                PlayerPrefs.SetInt("tmp_item_trajectory", PlayerPrefs.GetInt("tmp_item_trajectory") + rand);
                GUI_elementi.roseCount += rand;
                this.presentItem = 1;
            }
            else if (rand % 3 == 2)
            {
                rand = Random.Range(0, 100) % 3 + 1;
                PlayerPrefs.SetInt("tmp_item_heavy", PlayerPrefs.GetInt("tmp_item_heavy") + rand);
                GUI_elementi.heavyLives += rand;
                this.presentItem = 2;
            }
            // Removes the "davana" child, lifts the object and turns gravity off; direction 1
            // starts the grow phase.
            Destroy(this.transform.Find("davana").gameObject);
            Vector3 position = this.transform.position;
            position.y = position.y + 100;
            this.transform.position = position;
            this.transform.rigidbody.useGravity = false;
            this.direction = 1;
            this.destroyed = true;
        }
    }

    public void OnCollisionExit(Collision collisionInfo)
    {
        // Before pickup, leaving a collision zeroes move; afterwards, the running animation is
        // left alone.
        if (!this.destroyed)
            this.move = 0;
    }

    public void Start()
    {
        this.destroyed = false;
        // -1 keeps OnGUI and Update idle until a pickup.
        this.presentItem = -1;
        this.drawLabelRect = new Rect(0, 0, 100, 100);
    }

    public void OnGUI()
    {
        if (this.presentItem != -1)
            if (this.presentItem == 0)
                GUI.DrawTexture(this.drawTextureRect, this.x2Texture, ScaleMode.ScaleToFit);
            else if (this.presentItem == 1)
                GUI.DrawTexture(this.drawTextureRect, this.roseTexture, ScaleMode.ScaleToFit);
            else if (this.presentItem == 2)
                GUI.DrawTexture(this.drawTextureRect, this.hhogTexture, ScaleMode.ScaleToFit);
    }

    public void Update()
    {
        if (this.presentItem != -1 && this.direction != 0)
        {
            // move changes by one per second, so growing takes about a second and shrinking
            // another.
            this.move += Time.deltaTime * this.direction;
            if (this.move >= 1)
                this.direction = -1;
            else if (this.move <= 0)
            {
                this.direction = 0;
                this.presentItem = -1;
                Destroy(this.transform.gameObject);
                this.destroyed = false;
            }
            // Picture is centred; at move 0.5 on 900x600 it is 150x100 at (375, 250).
            this.drawTextureRect = new Rect((Screen.width - this.move * Screen.width / 3) / 2, (Screen.height - this.move * Screen.height / 3) / 2, this.move * Screen.width / 3, this.move * Screen.height / 3);
        }
    }
}
