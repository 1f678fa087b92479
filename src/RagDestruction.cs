/*
 * Pushes a rigidbody each frame with a stored speed. The object is destroyed once it passes z 60
 * during play, or as soon as the level is over.
 */
using UnityEngine;

public class RagDestruction : MonoBehaviour {

    private float rforce = 1.0f;
	private static float force = 1.0f;

    void Update()
    {
        if (LevelManager.Instance.levelstate == LevelManager.LevelStates.GAME)
        {

            if (transform.position.z > 60)
            {
                Destroy(gameObject);
                return;
            }
        }
        else if (LevelManager.Instance.levelstate == LevelManager.LevelStates.GAMEOVER)
        {
            Destroy(gameObject);
        }
        // Runs in every state, overwriting the velocity each frame with rforce on both x and z;
        // for example, rforce 2 gives (2, 0, 2).
        GetComponent<Rigidbody>().velocity = new Vector3(rforce, 0, rforce);
	}

    /// <summary>
    /// Saves rforce for Update to use every frame. It clears the current linear velocity and sets
    /// the spin to (rforce, 0, angular).
    /// </summary>
    public void SetVelocity(float rforce, float angular)
    {
        this.rforce = rforce;
        GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
        GetComponent<Rigidbody>().angularVelocity = new Vector3(rforce, 0, angular);
    }

}
