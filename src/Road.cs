/*
 * Scrolls a road texture during play and spawns side props on a timer. Each spawn reuses the first
 * inactive Cactus from the left or right pool, and the sides alternate. The texture scroll speed
 * also sets both the spawn interval and the speed handed to each prop. Load and game-over states
 * only set a one-time flag.
 */
using UnityEngine;
using System.Collections.Generic;
public class Road : MonoBehaviour {
 
    public MeshRenderer mesh;
    public float speedRoll;
    public GameObject cactus;
    public List<Cactus> o_right;
    public List<Cactus> o_left;
    public float size = 243f;
    private int index = 0;
    private float timer;
    private bool lefting;
    private bool hasCreated;
    private bool hasLoaded;
    private float roadtimer;
  
	// Use this for initialization
	void Start () {
        // Simplifies to mainTextureScale.y / (2 * speedRoll). For example, scale 4 and speedRoll
        // 0.5 give 243/4 = 60.75 units per tile, and 243 / (2 * 0.5 * 60.75) = 4 seconds between
        // spawns.
        roadtimer = size / (2 * speedRoll * (size / (mesh.material.mainTextureScale.y)));
        // Gives this renderer its own material instance, so the offset scrolling in Update changes
        // only this road.
        mesh.material = new Material(mesh.material);
	}

    // Update is called once per frame
    void Update()
    {
        if (LevelManager.Instance.levelstate == LevelManager.LevelStates.GAME)
        {
            timer += Time.deltaTime;
            if (timer > roadtimer)
            {
                // Each time the timer expires, one prop spawns at z 50 and the side flips. Because
                // lefting starts false, the first spawn is on the right.
                Create(50, lefting);
                lefting = !lefting;
                timer = 0;
            }
            mesh.material.mainTextureOffset -= new Vector2(0, speedRoll * Time.deltaTime);
            // The texture repeats, so adding a whole 10 back keeps the offset bounded without a
            // visible jump.
            if (mesh.material.mainTextureOffset.y < -10)
            {
                mesh.material.mainTextureOffset -= new Vector2(0, -10);
            }
        }
        else if (LevelManager.Instance.levelstate == LevelManager.LevelStates.LOAD)
        {
            StartLamps();
        }
        else if (LevelManager.Instance.levelstate == LevelManager.LevelStates.GAMEOVER)
        {
            // Setting the flag here makes any later StartLamps call return at once.
            hasLoaded = true;
        }
    }

    void StartLamps() {

        if (hasLoaded) return;

        hasLoaded = true;
    }

    /// <summary>
    /// Walks the chosen list in order and activates only the first inactive entry, at x -8.5 for
    /// the left or 8.5 for the right. If every entry is active, nothing spawns.
    /// </summary>
    void Create(float zposition, bool lefting)
    {
        if (lefting)
        {
            hasCreated = false;
            index = 0;
            while (index < o_left.Count)
            {
                if (!o_left[index].isActive)
                {
                    // The speed passed is half the road's world speed: speedRoll times the world
                    // length of one tile.
                    o_left[index].Activate(new Vector3(-8.5f, -3, zposition), (speedRoll * (size / (mesh.material.mainTextureScale.y)) / 2));
                    hasCreated = true;
                    break;
                }
                index++;
            }
        }
        else {
            hasCreated = false;
            index = 0;
            while (index < o_right.Count)
            {
                if (!o_right[index].isActive)
                {
                    o_right[index].Activate(new Vector3(8.5f, -3, zposition), (speedRoll * (size / (mesh.material.mainTextureScale.y)) / 2));
                    hasCreated = true;
                    break;
                }
                index++;
            }     
        }

    }
}
