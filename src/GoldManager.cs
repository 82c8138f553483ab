/*
 * Lays rows of six coins along the track in normal gameplay and recycles freed coins through a
 * pool keyed by instance ID. Each row takes one random lane from randomX, with coins 2 units apart
 * in z and each turned 30 degrees more than the last. The next row starts 50 units beyond the last
 * coin. groupCount counts coins out on the track: each row adds to it and LostGoldCacheByID
 * subtracts. While the magnet is on, Update keeps its object on the bike's x and z.
 */
using UnityEngine;
using System.Collections.Generic;

public class GoldManager : MonoBehaviour
{		
		/// <summary>
		/// z of the next row's first coin; it is 160 at start.
		/// </summary>
		private float lastDistance = 160;
		private float interval = 50F;
		private float preGold = 2f;
		private int   goldRotation = 30;
		private float totalCount = 6f;
		private float[] randomX = new float[]{
				-5,
				-2.5f,
				0f,
				2.5f,
				5
		};
    private float curX;
		private float motoDistance = 60;
    private int groupCount;
    private int groupLimit = 12;
		public bool isLodestone;
		private GameObject xitieshiObj;
    private Dictionary<int, GameObjectConfig> goldCacheDictionary = new Dictionary<int, GameObjectConfig>();

		void Start ()
		{
        Config.currentMode = SceneMode.GamePlayMode;
        curX = randomX[Random.Range(0,randomX.Length)];
		}

    void Update()
    {
        if (Config.currentMode == SceneMode.GamePlayMode)
        {
            // The limit is checked per row, not per coin: the count goes 0, 6, 12 and stops, but
            // one freed coin at 12 lets a whole row through, reaching 17.
            if (Config.gameMode.Equals(GameMode.NormalMode.ToString()) && !Config.isMagic && groupCount < groupLimit)
            {
                for (int i = 0; i < totalCount; i ++)
                {
                    // The first row sits at z 160, 162 up to 170, and the next row then starts at
                    // 220.
                    Vector3 v = new Vector3(curX,0.375f, lastDistance + i * preGold);
                    Quaternion r = Quaternion.Euler(new Vector3(0,i * goldRotation,0));
                    GameObject goldObj = GetGoldGameObject(v, r,i);
                    // Delays shrink along the row: 0.3, 0.15, 0.1, down to 0.05 for the sixth
                    // coin.
                    goldObj.GetComponent<GoldRotation>().delay = 0.3f / (i + 1);
                    // Recycled coins already have an entry, so only freshly instantiated ones are
                    // added.
                    if (!goldCacheDictionary.ContainsKey( goldObj.GetInstanceID())) {
                        GameObjectConfig goldObjectConfig = new GameObjectConfig();
                        goldObjectConfig.isUsed = true;
                        goldObjectConfig.gameObject = goldObj;
                        goldCacheDictionary.Add(goldObj.GetInstanceID(), goldObjectConfig);
                    }
                    if(i == (totalCount - 1)){
                      lastDistance = v.z + interval;
                      curX = randomX[Random.Range(0,randomX.Length)];
                    }
                    groupCount ++;
                }
            }
            if(isLodestone){
				Vector3 p = ComponentFactory.motoManager.motoControl.GetCurPosition();
				xitieshiObj.transform.position = new Vector3(p.x,xitieshiObj.transform.position.y,p.z);
            }
        }
    }

    /// <summary>
    /// Reuses the first free pooled coin and lifts it 0.3/(i+1) above the row height. Only when no
    /// coin is free does it load a new Item/Coins prefab, which gets no lift.
    /// </summary>
    GameObject GetGoldGameObject(Vector3 position, Quaternion rotation,int i){
		foreach (KeyValuePair<int, GameObjectConfig> kvp in goldCacheDictionary) {
						if (!kvp.Value.isUsed) {
								kvp.Value.isUsed = true;
								kvp.Value.gameObject.transform.position = position;
								kvp.Value.gameObject.transform.rotation = rotation;
                                kvp.Value.gameObject.GetComponent<GoldRotation>().start();
                                kvp.Value.gameObject.transform.position = new Vector3(kvp.Value.gameObject.transform.position.x, kvp.Value.gameObject.transform.position.y + 0.3f / (i + 1), kvp.Value.gameObject.transform.position.z);
								kvp.Value.gameObject.SetActive (true);
								kvp.Value.gameObject.GetComponent<MeshRenderer> ().enabled = true;
                                kvp.Value.gameObject.GetComponent<BoxCollider>().enabled = true;
								return kvp.Value.gameObject;
						}
				}
        var gameObject = Resources.Load("Item/Coins") as GameObject;
        var goldObj = Instantiate(gameObject, position, rotation) as GameObject;
        goldObj.GetComponent<GoldRotation>().start();
        return goldObj;
    }
		
		/// <summary>
		/// Unknown IDs are ignored, and a repeated call for the same ID subtracts from groupCount
		/// again.
		/// </summary>
		public void LostGoldCacheByID(int objID){
				if (goldCacheDictionary.ContainsKey (objID)) {
						goldCacheDictionary [objID].isUsed = false;
            goldCacheDictionary[objID].gameObject.SetActive(false);
                groupCount --;
				}
		}

		//磁铁
		public void StartXitieshi(){
				// The first call creates the magnet; later calls only show its first child's mesh
				// again.
				if (xitieshiObj == null) {
						xitieshiObj = Instantiate (Resources.Load ("Item/xitieshi")) as GameObject;
				} else {
						xitieshiObj.transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = true;
			   }
				this.isLodestone = true;
		}
		/// <summary>
		/// Hides the magnet rather than destroying it, so StartXitieshi can reuse it.
		/// </summary>
		public void StopXitieshi(){
				if (xitieshiObj != null) {
						xitieshiObj.transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = false;
				}
				this.isLodestone = false;
		}
}
