/*
 * Plans enemy spawns along the z axis of a track and releases them as the object named
 * "Motorcycle" approaches. CreatEnemy appends EnemyObject records, each a position plus a type
 * from 1 to 10, for one stretch of track, and later stretches unlock more records through the
 * sovong guards. Update scans that list every frame during play and instantiates enemies[type - 1]
 * for each record that comes within distanceToCall ahead of the bike. It marks each record so this
 * class handles it only once. When the bike nears the end of the current stretch, Update raises
 * sovong and calls CreatEnemy again, so the next stretch is appended to the same list, while the
 * static isBoss flag holds back most types.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Must be on an active scene object so Unity calls Start and Update. Unity runs Start before the
/// first Update, which matters here because Start sets bycicle and Update reads it every frame.
/// </summary>
public class CallEnemy : MonoBehaviour {
    /// <summary>
    /// Prefabs indexed by record type minus one: type 1 reads element 0 and type 10 reads element
    /// 9. CreatEnemy emits all ten types, so the array needs at least ten elements. A shorter array
    /// throws IndexOutOfRangeException in Update once a record of a missing type comes into range.
    /// </summary>
    public GameObject[] enemies;
    /// <summary>
    /// Every planned spawn for every stretch built so far, in the order CreatEnemy appended them.
    /// Records are only ever added and never removed, so the list keeps growing with each stretch,
    /// and Update still walks all of them each frame.
    /// </summary>
    private List<EnemyObject> listEnemy = new List<EnemyObject>();

    /// <summary>
    /// Count of stretches already passed, starting at the int default of 0. It shifts each new
    /// record forward along z and unlocks the guarded tiers: at 1, 2 and 3 one more tier joins, and
    /// values above 3 add nothing beyond the tier-3 records.
    /// </summary>
    private int sovong;
    /// <summary>
    /// Look-ahead in world units along z. A record fires once its z is below the bike's z plus this
    /// value. Because the field is public, Unity serializes it, and a value set in the Inspector
    /// replaces the 500 initializer.
    /// </summary>
    public float distanceToCall = 500;

    /// <summary>
    /// Transform of the object named "Motorcycle". Its z position drives both the spawn test and
    /// the end-of-stretch test in Update.
    /// </summary>
    Transform bycicle;
    /// <summary>
    /// Static, so one value is shared by every CallEnemy and can be set from anywhere as
    /// CallEnemy.isBoss. While it is true, records of types 1, 2, 3, 6, 7, 8, 9 and 10 that come
    /// into range are used up without spawning, while types 4 and 5 still spawn.
    /// </summary>
    public static bool isBoss;
    // Use this for initialization
    void Start () {
        // Builds the first stretch while sovong is still 0, so only the unguarded records are
        // added. CreatEnemy never reads bycicle, so this call can safely come before the Find
        // below.
        CreatEnemy();
        // Statics outlive scene loads, so this reset keeps a true value left by an earlier scene
        // from suppressing spawns in this one.
        isBoss = false;
        // GameObject.Find returns null when no active object has this exact name. In that case
        // .transform throws here, bycicle stays null, and Update throws each frame once the game
        // reaches the play state.
        bycicle = GameObject.Find("Motorcycle").transform;
    }
	// Update is called once per frame
	void Update () {
        // Outside the play state, nothing spawns and sovong does not advance. Records the bike
        // passes meanwhile stay uncalled. On returning to play, every uncalled record with z below
        // bike z + distanceToCall spawns in the same frame, including ones now behind the bike.
        if (GameOverScrip.state == GameOverScrip.GAME_PLAY)
        {
            // Full scan on every frame. Called records are skipped by the flag check but never
            // removed, so the per-frame cost grows with every stretch built.
            for (int i = 0; i < listEnemy.Count; i++)
            {
                // This flag is the only thing that stops a record from spawning again on later
                // frames, since records stay in the list after they fire.
                if (!listEnemy[i].isCalled)
                {
                    // Trigger test. With the bike at z 1000 and a look-ahead of 500, a record at z
                    // 1400 fires (1400 < 1500) and one at 1600 waits. There is no lower bound, so
                    // an uncalled record behind the bike also fires.
                    if (listEnemy[i].position.z < (bycicle.position.z + distanceToCall))
                    {
                        // Set before and independent of the type checks below. A record whose type
                        // is blocked by isBoss, or whose type matches none of the ten branches, is
                        // consumed here and never reconsidered, even after isBoss goes back to
                        // false.
                        listEnemy[i].isCalled = true;
                        // These are separate ifs rather than else-ifs, but a record has exactly
                        // one type, so at most one branch runs. Each branch places a clone of
                        // enemies[type - 1] at the stored position with a fixed rotation for that
                        // type, and the returned clone is not kept.
                        if (listEnemy[i].type == 1 && !isBoss)
                        {
                            // Type 1 is the only type that gets a plain yaw about the y axis;
                            // every other branch uses the identity or its own small fixed angles.
                            Quaternion quaternion = Quaternion.Euler(0, 270, 0);
                            // For type 1 the prefab index is 1 - 1 = 0.
                            Instantiate(enemies[listEnemy[i].type - 1], listEnemy[i].position, quaternion);
                        }
                        // Type 2 reads enemies[1] and, like type 1, is held back while isBoss is
                        // true.
                        if (listEnemy[i].type == 2 && !isBoss)
                        {
                            Quaternion quaternion = Quaternion.Euler(0.201426f, 356.9107f, 359.9494f);
                            Instantiate(enemies[listEnemy[i].type - 1], listEnemy[i].position, quaternion);
                        }
                        // Type 3 reads enemies[2] with the identity rotation and is held back
                        // while isBoss is true.
                        if (listEnemy[i].type == 3 && !isBoss)
                        {
                            Quaternion quaternion = Quaternion.Euler(0, 0, 0);
                            Instantiate(enemies[listEnemy[i].type - 1], listEnemy[i].position, quaternion);
                        }
                        // No isBoss check: type 4 keeps spawning during a boss phase, and type 5
                        // below does too.
                        if (listEnemy[i].type == 4)
                        {
                            Quaternion quaternion = Quaternion.Euler(0.1496709f, 0.3658775f, 358.2267f);
                            Instantiate(enemies[listEnemy[i].type - 1], listEnemy[i].position, quaternion);
                        }
                        // Type 5 reads enemies[4] and is rotated about the x axis only. It spawns
                        // whether or not isBoss is set.
                        if (listEnemy[i].type == 5)
                        {
                            Quaternion quaternion = Quaternion.Euler(-2.790771f, 0f, 0f);
                            Instantiate(enemies[listEnemy[i].type - 1], listEnemy[i].position, quaternion);
                        }
                        // Types 6 through 10 all use the identity rotation, Euler(0, 0, 0), and
                        // are held back by isBoss like types 1 to 3.
                        if (listEnemy[i].type == 6 && !isBoss)
                        {
                            Quaternion quaternion = Quaternion.Euler(0, 0, 0);                          
                            Instantiate(enemies[listEnemy[i].type - 1], listEnemy[i].position, quaternion);
                        }

                        // Type 7 reads enemies[6]; in the list its records come before the type 6
                        // records, but order does not affect which branch runs.
                        if (listEnemy[i].type == 7 && !isBoss)
                        {
                            Quaternion quaternion = Quaternion.Euler(0, 0, 0);
                            Instantiate(enemies[listEnemy[i].type - 1], listEnemy[i].position, quaternion);
                        }

                        // Type 8 reads enemies[7].
                        if (listEnemy[i].type == 8 && !isBoss)
                        {
                            Quaternion quaternion = Quaternion.Euler(0, 0, 0);
                            Instantiate(enemies[listEnemy[i].type - 1], listEnemy[i].position, quaternion);
                        }
                        // Type 9 reads enemies[8].
                        if (listEnemy[i].type == 9 && !isBoss)
                        {
                            Quaternion quaternion = Quaternion.Euler(0, 0, 0);
                            Instantiate(enemies[listEnemy[i].type - 1], listEnemy[i].position, quaternion);
                        }
                        // Type 10 reads enemies[9], the highest index this class ever reads, which
                        // is why the prefab array needs ten elements.
                        if (listEnemy[i].type == 10 && !isBoss)
                        {
                            Quaternion quaternion = Quaternion.Euler(0, 0, 0);
                            Instantiate(enemies[listEnemy[i].type - 1], listEnemy[i].position, quaternion);
                        }
                    }
                }
            }

            // End-of-stretch test. The threshold is 15800 at sovong 0, then 31800, 47800 and so
            // on, each 200 short of a multiple of 16000. sovong rises by at most one per frame, so
            // a bike that leaps past several thresholds catches up over that many frames.
            if (bycicle.position.z > 15800 + 16000 * sovong)
            {
                // Must rise before CreatEnemy runs, so the new records get the next offset and the
                // next tier of guarded records.
                sovong++;
                // Runs after this frame's scan, so the new records are first tested on the next
                // Update. The stretch starts 200 past the threshold and the look-ahead is 500, so
                // 16000-offset records with a base z below about 300 fire on that very next frame.
                CreatEnemy();
            }
        }
    }
    /// <summary>
    /// Appends one stretch of records for the current sovong, each a fixed base position plus a z
    /// offset. Types 1 to 4 and 6 shift by 16000 * sovong, and types 5, 7, 8, 9 and 10 by 15955 *
    /// sovong, so the second group falls 45 units further back per stretch (135 by sovong 3).
    /// Unguarded records appear in every stretch, and those under sovong &gt; 0, &gt; 1 and &gt; 2
    /// join from the second, third and fourth stretch on.
    /// </summary>
    void CreatEnemy() {
        // Holder reused for each assignment. Every assignment makes a separate EnemyObject, so no
        // instance appears in the list twice, even where two records share a position.
        EnemyObject temp;
        // Type 1 records come first, all at height 10.85896. Across its tiers, type 1 gets 10
        // records at sovong 0, 16 at sovong 1, 26 at sovong 2 and 34 from sovong 3 on.
        if (sovong > 2)
        {
            // At sovong 3 this record lands at z 3236.868 + 48000 = 51236.868, and it fires once
            // the bike passes 50736.868 with the default look-ahead.
            temp = new EnemyObject(new Vector3(77.67422f, 10.85896f, 3236.868f + 16000 * sovong), 1);
            listEnemy.Add(temp);

            // Timing example: at sovong 3 this record sits at 48181.9122. That stretch is built
            // once the bike passes 47800, and 48181.91 < 47800 + 500 holds, so it spawns on the
            // next frame.
            temp = new EnemyObject(new Vector3(66.78478f, 10.85896f, 181.9122f + 16000 * sovong), 1);
            listEnemy.Add(temp);
        }
        // Joins from sovong 2 on. At sovong 2 the first record below sits at 2325.507 + 32000 =
        // 34325.507.
        if (sovong > 1)
        {
            temp = new EnemyObject(new Vector3(78.83748f, 10.85896f, 2325.507f + 16000 * sovong), 1);
            listEnemy.Add(temp);

            temp = new EnemyObject(new Vector3(66.89253f, 10.85896f, 2014.967f + 16000 * sovong), 1);
            listEnemy.Add(temp);

            temp = new EnemyObject(new Vector3(80.01137f, 10.85896f, 179.8829f + 16000 * sovong), 1);
            listEnemy.Add(temp);
        }
        // Joins from sovong 1 on, so the first stretch never contains this record.
        if (sovong > 0)
        {
            temp = new EnemyObject(new Vector3(66.09801f, 10.85896f, 1588.925f + 16000 * sovong), 1);
            listEnemy.Add(temp);
        }

        // Unguarded, so it is present in every stretch. At sovong 0 its z is just 995.1301, so it
        // fires once the bike's z exceeds 495.1301 with the default look-ahead.
        temp = new EnemyObject(new Vector3(66.50836f, 10.85896f, 995.1301f + 16000 * sovong), 1);
        listEnemy.Add(temp);

        // The guard ladder repeats for the next band of z values. The guards are not nested, so a
        // sovong of 3 passes the > 2, > 1 and > 0 checks alike and receives all three blocks.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(82.65249f, 10.85896f, 7098.962f + 16000 * sovong), 1);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            temp = new EnemyObject(new Vector3(69.01175f, 10.85896f, 7338.765f + 16000 * sovong), 1);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            temp = new EnemyObject(new Vector3(65.22401f, 10.85896f, 4879.623f + 16000 * sovong), 1);
            listEnemy.Add(temp);
        }

        // Base z values are not sorted within the list (7426.044 is followed by 3881.719). This
        // does no harm, because Update tests every record each frame instead of stopping at the
        // first one still out of range.
        temp = new EnemyObject(new Vector3(81.91843f, 10.85896f, 7426.044f + 16000 * sovong), 1);
        listEnemy.Add(temp);

        temp = new EnemyObject(new Vector3(81.21751f, 10.85896f, 3881.719f + 16000 * sovong), 1);
        listEnemy.Add(temp);

        // Start of the type 1 band of base z values running roughly from 8500 to 10900.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(76.40692f, 10.85896f, 10786.47f + 16000 * sovong), 1);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            temp = new EnemyObject(new Vector3(83.61482f, 10.85896f, 8510.185f + 16000 * sovong), 1);
            listEnemy.Add(temp);

            temp = new EnemyObject(new Vector3(83.73935f, 10.85896f, 9337.488f + 16000 * sovong), 1);
            listEnemy.Add(temp);

            temp = new EnemyObject(new Vector3(83.42591f, 10.85896f, 10893.96f + 16000 * sovong), 1);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            temp = new EnemyObject(new Vector3(72.56824f, 10.85896f, 9970.341f + 16000 * sovong), 1);
            listEnemy.Add(temp);
        }

        // Three unguarded records that every stretch receives in this band.
        temp = new EnemyObject(new Vector3(70.52075f, 10.85896f, 10656.58f + 16000 * sovong), 1);
        listEnemy.Add(temp);

        temp = new EnemyObject(new Vector3(64.13705f, 10.85896f, 8512.994f + 16000 * sovong), 1);
        listEnemy.Add(temp);

        temp = new EnemyObject(new Vector3(64.08411f, 10.85896f, 9305.109f + 16000 * sovong), 1);
        listEnemy.Add(temp);

        // Last band of type 1, reaching 15737.24, just under the 15800 threshold. At sovong 3 that
        // record sits at 63737.24, so it fires when the bike passes 63237.24, before the threshold
        // of 63800 builds the next stretch.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(63.73326f, 10.85896f, 15737.24f + 16000 * sovong), 1);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(77.35176f, 10.85896f, 13551.21f + 16000 * sovong), 1);
            listEnemy.Add(temp);    
            temp = new EnemyObject(new Vector3(70.30554f, 10.85896f, 14567.2f + 16000 * sovong), 1);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(63.69217f, 10.85896f, 13490.33f + 16000 * sovong), 1);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            temp = new EnemyObject(new Vector3(78.30508f, 10.85896f, 12995.53f + 16000 * sovong), 1);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(77.45657f, 10.85896f, 12120.39f + 16000 * sovong), 1);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(83.49306f, 10.85896f, 13357.89f + 16000 * sovong), 1);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            // Tier-1 records of the final band; at sovong 1, 15309.99 becomes 31309.99.
            temp = new EnemyObject(new Vector3(83.6666f, 10.85896f, 15309.99f + 16000 * sovong), 1);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(91.6322f, 10.85896f, 12514.53f + 16000 * sovong), 1);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(83.49306f, 10.85896f, 13284.16f + 16000 * sovong), 1);
            listEnemy.Add(temp);
        }
        // These four unguarded records close type 1 for the stretch.
        temp = new EnemyObject(new Vector3(69.69706f, 10.85896f, 15499.4f + 16000 * sovong), 1);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(83.77142f, 10.85896f, 11763.62f + 16000 * sovong), 1);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(66.55287f, 10.85896f, 12841.51f + 16000 * sovong), 1);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(76.78097f, 10.85896f, 11843.13f + 16000 * sovong), 1);
        listEnemy.Add(temp);

        // Type 2 records begin here, all at height -1.3960354 and offset by 16000 * sovong. Across
        // its tiers, type 2 gets 10 records at sovong 0, 20 at sovong 1, 26 at sovong 2 and 39
        // from sovong 3 on.
        if (sovong > 1)
        {
            // At sovong 2 this record lands at 3450.155 + 32000 = 35450.155.
            temp = new EnemyObject(new Vector3(66.44304f, -1.3960354f, 3450.155f + 16000 * sovong), 2);
            listEnemy.Add(temp); 
            temp = new EnemyObject(new Vector3(75.07252f, -1.3960354f, 1127.313f + 16000 * sovong), 2);
            listEnemy.Add(temp); 
        }
        if (sovong > 0)
        {
            // Tier-1 type 2 record; at sovong 1 it sits at 19204.771.
            temp = new EnemyObject(new Vector3(68.90842f, -1.3960354f, 3204.771f + 16000 * sovong), 2);
            listEnemy.Add(temp);
        }
        // Three unguarded type 2 records. At sovong 1, the 59.21045 record becomes 16059.21,
        // already below 15800 + 500 when that stretch is built, so it fires at once.
        temp = new EnemyObject(new Vector3(80.9917f, -1.3960354f, 417.0728f + 16000 * sovong), 2);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(63.11375f, -1.3960354f, 59.21045f + 16000 * sovong), 2);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(80.61771f, -1.3960354f, 2089.168f + 16000 * sovong), 2);
        listEnemy.Add(temp);
        
        // Eight records, the largest tier-3 block of type 2, spread between base z 4102 and 7481
        // of the stretch.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(62.39433f, -1.3960354f, 6227.519f + 16000 * sovong), 2);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(64.48767f, -1.3960354f, 6023.44f + 16000 * sovong), 2);
            listEnemy.Add(temp);   
            temp = new EnemyObject(new Vector3(63.47144f, -1.3960354f, 4136.914f + 16000 * sovong), 2);
            listEnemy.Add(temp);    
            temp = new EnemyObject(new Vector3(80.96305f, -1.3960354f, 4505.265f + 16000 * sovong), 2);
            listEnemy.Add(temp);   
            temp = new EnemyObject(new Vector3(82.3816f, -1.3960354f, 5963.564f + 16000 * sovong), 2);
            listEnemy.Add(temp);     
            temp = new EnemyObject(new Vector3(63.2812f, -1.3960354f, 7480.204f + 16000 * sovong), 2);
            listEnemy.Add(temp);     
            temp = new EnemyObject(new Vector3(61.79363f, -1.3960354f, 4997.321f + 16000 * sovong), 2);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(81.20078f, -1.3960354f, 4102.328f + 16000 * sovong), 2);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            // Tier-2 type 2 records near the end of the second band.
            temp = new EnemyObject(new Vector3(69.17664f, -1.3960354f, 7163.452f + 16000 * sovong), 2);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(80.58272f, -1.3960354f, 6564.838f + 16000 * sovong), 2);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            // Four tier-1 records sharing the 4400 to 7400 band with the blocks above.
            temp = new EnemyObject(new Vector3(62.24649f, -1.3960354f, 6221.483f + 16000 * sovong), 2);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(63.78514f, -1.3960354f, 4918.66f + 16000 * sovong), 2);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(81.2005f, -1.3960354f, 7339.566f + 16000 * sovong), 2);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(64.13025f, -1.3960354f, 4456.43f + 16000 * sovong), 2);
            listEnemy.Add(temp);
        }
        // Four unguarded type 2 records present in every stretch.
        temp = new EnemyObject(new Vector3(71.80145f, -1.3960354f, 4251.555f + 16000 * sovong), 2);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(62.67064f, -1.3960354f, 6830.289f + 16000 * sovong), 2);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(62.43419f, -1.3960354f, 7281.817f + 16000 * sovong), 2);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(77.61981f, -1.3960354f, 4108.602f + 16000 * sovong), 2);
        listEnemy.Add(temp);

        // Type 2 band from about 8000 to 11500, laddered by tier like the others.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(62.54914f, -1.3960354f, 11039.04f + 16000 * sovong), 2);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(62.52227f, -1.3960354f, 9599.483f + 16000 * sovong), 2);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            temp = new EnemyObject(new Vector3(82.86053f, -1.3960354f, 8040.871f + 16000 * sovong), 2);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            // Tier-1 block; at sovong 1, 8774.421 becomes 24774.421.
            temp = new EnemyObject(new Vector3(82.57699f, -1.3960354f, 8774.421f + 16000 * sovong), 2);
            listEnemy.Add(temp); 
            temp = new EnemyObject(new Vector3(75.80839f, -1.3960354f, 11307.51f + 16000 * sovong), 2);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(72.52227f, -1.3960354f, 9400.483f + 16000 * sovong), 2);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(69.24072f, -1.3960354f, 8341.59f + 16000 * sovong), 2);
            listEnemy.Add(temp);
        }
        // Two unguarded records closing this band.
        temp = new EnemyObject(new Vector3(83.15167f, -1.3960354f, 10285.27f + 16000 * sovong), 2);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(68.99537f, -1.3960354f, 11475.08f + 16000 * sovong), 2);
        listEnemy.Add(temp);

        // Final type 2 band, from about 12000 to 14816.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(62.73636f, -1.3960354f, 12267.34f + 16000 * sovong), 2);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(83.56194f, -1.3960354f, 12197.43f + 16000 * sovong), 2);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(82.6951f, -1.3960354f, 12414.3f + 16000 * sovong), 2);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            temp = new EnemyObject(new Vector3(76.5402f, -1.3960354f, 11993.21f + 16000 * sovong), 2);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            temp = new EnemyObject(new Vector3(68.95352f, -1.3960354f, 14816.27f + 16000 * sovong), 2);
            listEnemy.Add(temp);
        }
        // Shares base z 12267.34 with the first tier-3 record above, at a different x. From sovong
        // 3 on, both pass the trigger test in the same frame and spawn side by side.
        temp = new EnemyObject(new Vector3(70.54856f, -1.3960354f, 12267.34f + 16000 * sovong), 2);
        listEnemy.Add(temp);

        // Type 3 records start here, all at height -0.8160353 and offset by 16000 * sovong. Update
        // spawns them with the identity rotation unless isBoss is set.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(62.73636f, -0.8160353f, 627.0879f + 16000 * sovong), 3);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(68.55196f, -0.8160353f, 1487.984f + 16000 * sovong), 3);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            temp = new EnemyObject(new Vector3(66.01659f, -0.8160353f, 776.8563f + 16000 * sovong), 3);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            // Tier-1 type 3 record; at sovong 1 it lands at 16321.8944, within reach as soon as
            // that stretch is built.
            temp = new EnemyObject(new Vector3(68.54301f, -0.8160353f, 321.8944f + 16000 * sovong), 3);
            listEnemy.Add(temp);
        }
        // Three unguarded type 3 records between base z 1193 and 2255.
        temp = new EnemyObject(new Vector3(68.64642f, -0.8160353f, 1907.615f + 16000 * sovong), 3);
        listEnemy.Add(temp); 
        temp = new EnemyObject(new Vector3(65.87845f, -0.8160353f, 2254.43f + 16000 * sovong), 3);
        listEnemy.Add(temp); 
        temp = new EnemyObject(new Vector3(69.00954f, -0.8160353f, 1193.866f + 16000 * sovong), 3);
        listEnemy.Add(temp);

        // Four tier-3 type 3 records in the 5200 to 7730 band.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(63.28012f, -0.8160353f, 5224.041f + 16000 * sovong), 3);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(82.0442f, -0.8160353f, 5342.119f + 16000 * sovong), 3);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(63.87051f, -0.8160353f, 6375.243f + 16000 * sovong), 3);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(82.5824f, -0.8160353f, 7727.842f + 16000 * sovong), 3);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            temp = new EnemyObject(new Vector3(78.89868f, -0.8160353f, 6165.165f + 16000 * sovong), 3);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(78.14182f, -0.8160353f, 5809.703f + 16000 * sovong), 3);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            temp = new EnemyObject(new Vector3(63.77026f, -0.8160353f, 5078.018f + 16000 * sovong), 3);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(80.06725f, -0.8160353f, 7065.7f + 16000 * sovong), 3);
            listEnemy.Add(temp);
        }
        // Three unguarded type 3 records for the middle band.
        temp = new EnemyObject(new Vector3(63.28009f, -0.8160353f, 5292.426f + 16000 * sovong), 3);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(82.0905f, -0.8160353f, 7661.224f + 16000 * sovong), 3);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(80.3999f, -0.8160353f, 5656.991f + 16000 * sovong), 3);
        listEnemy.Add(temp); 

        // Type 3 band around 8000 to 11000.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(70.48891f, -0.8160353f, 8591.741f + 16000 * sovong), 3);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            temp = new EnemyObject(new Vector3(69.1842f, -0.8160353f, 8000.66f + 16000 * sovong), 3);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            temp = new EnemyObject(new Vector3(80.72575f, -0.8160353f, 9509.032f + 16000 * sovong), 3);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(62.28331f, -0.8160353f, 8883.771f + 16000 * sovong), 3);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(73.8543f, -0.8160353f, 9097.367f + 16000 * sovong), 3);
            listEnemy.Add(temp);
        }
        // Two unguarded records closing this band, the later one at 10986.19.
        temp = new EnemyObject(new Vector3(61.94447f, -0.8160353f, 8130.355f + 16000 * sovong), 3);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(82.06332f, -0.8160353f, 10986.19f + 16000 * sovong), 3);
        listEnemy.Add(temp);

        // Final type 3 band. Its tier-3 records at 15535.76 and 12882.43 share base z with two of
        // the unguarded records below.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(70.26519f, -0.8160353f, 15535.76f + 16000 * sovong), 3);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(90.55818f, -0.8160353f, 11937.83f + 16000 * sovong), 3);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(62.43097f, -0.8160353f, 12882.43f + 16000 * sovong), 3);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            temp = new EnemyObject(new Vector3(70.92507f, -0.8160353f, 15581.15f + 16000 * sovong), 3);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            temp = new EnemyObject(new Vector3(62.13248f, -0.8160353f, 12833.11f + 16000 * sovong), 3);
            listEnemy.Add(temp);
        }
        // Shares base z 15581.15 with the tier-2 record above, 12 units apart in x. From sovong 2
        // on, both exist and fire in the same frame.
        temp = new EnemyObject(new Vector3(82.92507f, -0.8160353f, 15581.15f + 16000 * sovong), 3);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(62.26519f, -0.8160353f, 15535.76f + 16000 * sovong), 3);
        listEnemy.Add(temp);
        // Same base z as a tier-3 record above (12882.43), 21 units apart in x, so from sovong 3
        // the pair fires together.
        temp = new EnemyObject(new Vector3(83.43097f, -0.8160353f, 12882.43f + 16000 * sovong), 3);
        listEnemy.Add(temp);

        // Type 4 records start here, all at height 1.2 and offset by 16000 * sovong. Update has no
        // isBoss check for this type, so these spawn even during a boss phase.
        if (sovong > 2)
        {
            // At sovong 3 this record sits at 2606.315 + 48000 = 50606.315.
            temp = new EnemyObject(new Vector3(64.37628f, 1.2f, 2606.315f + 16000 * sovong), 4);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(78.07624f, 1.2f, 2385.048f + 16000 * sovong), 4);
            listEnemy.Add(temp); 
            temp = new EnemyObject(new Vector3(65.40807f, 1.2f, 2142.867f + 16000 * sovong), 4);
            listEnemy.Add(temp); 
            temp = new EnemyObject(new Vector3(80.52041f, 1.2f, 322.3055f + 16000 * sovong), 4);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            // Three tier-2 type 4 records; 241.7963 at sovong 2 becomes 32241.7963, which fires as
            // soon as that stretch is built.
            temp = new EnemyObject(new Vector3(78.01987f, 1.2f, 3014.582f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(78.24456f, 1.2f, 1063.876f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(75.26097f, 1.2f, 241.7963f + 16000 * sovong), 4);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            // Six tier-1 type 4 records spread over base z 521 to 2875.
            temp = new EnemyObject(new Vector3(68.14059f, 1.2f, 2874.103f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(78.00322f, 1.2f, 2609.252f + 16000 * sovong), 4);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(65.67951f, 1.2f, 2313.763f + 16000 * sovong), 4);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(65.3084f, 1.2f, 1415.435f + 16000 * sovong), 4);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(78.15122f, 1.2f, 764.1195f + 16000 * sovong), 4);
            listEnemy.Add(temp); 
            temp = new EnemyObject(new Vector3(65.35787f, 1.2f, 521.7229f + 16000 * sovong), 4);
            listEnemy.Add(temp);
        }
        // Three unguarded type 4 records near the end of the first band.
        temp = new EnemyObject(new Vector3(65.17931f, 1.2f, 3009.311f + 16000 * sovong), 4);
        listEnemy.Add(temp);  
        temp = new EnemyObject(new Vector3(71.89674f, 1.2f, 3150.116f + 16000 * sovong), 4);
        listEnemy.Add(temp);  
        temp = new EnemyObject(new Vector3(79.42853f, 1.2f, 2589.616f + 16000 * sovong), 4);
        listEnemy.Add(temp);

        // Sixteen tier-3 records, the largest block in this band, spanning base z about 4000 to
        // 7700. From sovong 3 on they greatly raise type 4 density over that span.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(80.30081f, 1.2f, 3999.189f + 16000 * sovong), 4);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(62.61493f, 1.2f, 6090.199f + 16000 * sovong), 4);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(62.76919f, 1.2f, 7057.325f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(62.22988f, 1.2f, 5471.15f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(65.12613f, 1.2f, 6976.259f + 16000 * sovong), 4);
            listEnemy.Add(temp);   
            temp = new EnemyObject(new Vector3(84.72917f, 1.2f, 6070.537f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(70.33741f, 1.2f, 4342.76f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(63.53812f, 1.2f, 7188.81f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(81.50865f, 1.2f, 4599.3f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(60.87915f, 1.2f, 7602.012f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(71.82594f, 1.2f, 6304.243f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(73.14102f, 1.2f, 5946.142f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(62.26035f, 1.2f, 7698.702f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(81.21771f, 1.2f, 4901.697f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(76.74951f, 1.2f, 4187.883f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(82.53239f, 1.2f, 6976.259f + 16000 * sovong), 4);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            // Ten tier-2 type 4 records spanning base z about 4600 to 7540.
            temp = new EnemyObject(new Vector3(79.03711f, 1.2f, 5611.062f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(64.42503f, 1.2f, 6541.598f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(72.86978f, 1.2f, 5775.128f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(80.96899f, 1.2f, 6956.956f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(63.21992f, 1.2f, 5472.372f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(60.94109f, 1.2f, 7537.417f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(59.40794f, 1.2f, 7083.595f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(80.93253f, 1.2f, 4609.963f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(61.81473f, 1.2f, 5015.741f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(63.66417f, 1.2f, 6401.347f + 16000 * sovong), 4);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            // Seven tier-1 type 4 records in the same band.
            temp = new EnemyObject(new Vector3(62.63559f, 1.2f, 4840.725f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(73.00336f, 1.2f, 6362.121f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(79.66835f, 1.2f, 5153.897f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(64.08447f, 1.2f, 5355.789f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(70.97659f, 1.2f, 6870.345f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(82.67767f, 1.2f, 5344.364f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(78.2941f, 1.2f, 4810.739f + 16000 * sovong), 4);
            listEnemy.Add(temp);
        }
        // Eight unguarded type 4 records, present in every stretch.
        temp = new EnemyObject(new Vector3(78.77849f, 1.2f, 7549.799f + 16000 * sovong), 4);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(66.03952f, 1.2f, 4631.668f + 16000 * sovong), 4);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(78.93823f, 1.2f, 4291.105f + 16000 * sovong), 4);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(81.14624f, 1.2f, 6204.48f + 16000 * sovong), 4);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(71.47626f, 1.2f, 6760.662f + 16000 * sovong), 4);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(64.25778f, 1.2f, 3944.853f + 16000 * sovong), 4);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(79.47528f, 1.2f, 5748.384f + 16000 * sovong), 4);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(69.40982f, 1.2f, 5120.037f + 16000 * sovong), 4);
        listEnemy.Add(temp);

        // Type 4 band around 7900 to 11200.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(71.3772f, 1.2f, 8742.451f + 16000 * sovong), 4);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(63.26179f, 1.2f, 9443.144f + 16000 * sovong), 4);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(62.78768f, 1.2f, 8626.758f + 16000 * sovong), 4);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            temp = new EnemyObject(new Vector3(79.15366f, 1.2f, 7910.139f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(62.01732f, 1.2f, 9909.271f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(79.3539f, 1.2f, 8228.314f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(82.3962f, 1.2f, 10504.84f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(65.2963f, 1.2f, 8184.333f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(79.80164f, 1.2f, 8620.587f + 16000 * sovong), 4);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            // At sovong 1 this record sits at 27203; the unguarded record below at the same base z
            // joins it there.
            temp = new EnemyObject(new Vector3(72.44915f, 1.2f, 11203f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(63.21951f, 1.2f, 10326.81f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(63.42422f, 1.2f, 10446.53f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(64.28684f, 1.2f, 8060.009f + 16000 * sovong), 4);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(82.12135f, 1.2f, 9922.542f + 16000 * sovong), 4);
            listEnemy.Add(temp);
        }
        // Shares base z 11203 with the tier-1 record above, 10 units apart in x. From sovong 1 on,
        // both fire in the same frame.
        temp = new EnemyObject(new Vector3(82.44915f, 1.2f, 11203f + 16000 * sovong), 4);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(75.9922f, 1.2f, 10371.09f + 16000 * sovong), 4);
        listEnemy.Add(temp);

        // Final type 4 band. Two of these tier-3 records share base z 12044.11, 20 units apart in
        // x.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(62.10826f, 1.2f, 14151.76f + 16000 * sovong), 4);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(63.08784f, 1.2f, 12044.11f + 16000 * sovong), 4);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(83.08784f, 1.2f, 12044.11f + 16000 * sovong), 4);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            temp = new EnemyObject(new Vector3(76.81133f, 1.2f, 14049.74f + 16000 * sovong), 4);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            temp = new EnemyObject(new Vector3(82.70819f, 1.2f, 14809.98f + 16000 * sovong), 4);
            listEnemy.Add(temp);
        }
        // Three unguarded records close type 4, the last at base z 15336.21.
        temp = new EnemyObject(new Vector3(80.78777f, 1.2f, 12718.67f + 16000 * sovong), 4);
        listEnemy.Add(temp);  
        temp = new EnemyObject(new Vector3(62.05386f, 1.2f, 15195.81f + 16000 * sovong), 4);
        listEnemy.Add(temp);  
        temp = new EnemyObject(new Vector3(76.58047f, 1.2f, 15336.21f + 16000 * sovong), 4);
        listEnemy.Add(temp);

        // Type 5 records switch to a 15955 * sovong offset. At sovong 2 that is 31910, 90 less
        // than the 32000 used by types 1 to 4 and 6.
        if (sovong > 0) {
            // At sovong 1 this record lands at 2416.472 + 15955 = 18371.472.
            temp = new EnemyObject(new Vector3(72.55762f, 2.8f, 2416.472f + 15955 * sovong), 5);
            listEnemy.Add(temp);
            // At sovong 1 this becomes 16005.72498. The stretch is built with the bike past 15800,
            // so 16005.72 < 16300 holds and it fires at once.
            temp = new EnemyObject(new Vector3(71.83411f, 2.8f, 50.72498f + 15955 * sovong), 5);
            listEnemy.Add(temp);
        }
        // Unguarded type 5 records at height 2.8, present in every stretch.
        temp = new EnemyObject(new Vector3(72.83739f, 2.8f, 662.9952f + 15955 * sovong), 5);
        listEnemy.Add(temp);

        temp = new EnemyObject(new Vector3(72.84013f, 2.8f, 2591.827f + 15955 * sovong), 5);
        listEnemy.Add(temp);

        // Later type 5 records use height 0.3039627, apart from one tier-1 record at 0.0223465.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(72.01501f, 0.3039627f, 6464.344f + 15955 * sovong), 5);
            listEnemy.Add(temp);
        }
        if (sovong > 1) {
            temp = new EnemyObject(new Vector3(71.16843f, 0.3039627f, 4803.197f + 15955 * sovong), 5);
            listEnemy.Add(temp);
        }

        if (sovong > 0) {
            // The lone record at height 0.0223465; at sovong 1 its z is 21356.642.
            temp = new EnemyObject(new Vector3(66.20981f, 0.0223465f, 5401.642f + 15955 * sovong), 5);
            listEnemy.Add(temp);
        }
        // Two unguarded type 5 records in the 5700 to 6750 band.
        temp = new EnemyObject(new Vector3(79.79929f, 0.3039627f, 6737.201f + 15955 * sovong), 5);
        listEnemy.Add(temp);

        temp = new EnemyObject(new Vector3(64.78323f, 0.3039627f, 5724.336f + 15955 * sovong), 5);
        listEnemy.Add(temp);

        // At sovong 3 this record sits at 8228.836 + 47865 = 56093.836.
        if (sovong > 2) {
            temp = new EnemyObject(new Vector3(73.38197f, 0.3039627f, 8228.836f + 15955 * sovong), 5);
            listEnemy.Add(temp);
        }
        if (sovong > 1) {
            temp = new EnemyObject(new Vector3(73.27613f, 0.3039627f, 9054.34f + 15955 * sovong), 5);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            temp = new EnemyObject(new Vector3(83.5578f, 0.3039627f, 9803.012f + 15955 * sovong), 5);
            listEnemy.Add(temp);
        }
        // Lies 0.06 along z from the tier-1 record above (9803.012), at another x, so from sovong
        // 1 the two fire at nearly the same bike position.
        temp = new EnemyObject(new Vector3(63.25086f, 0.3039627f, 9803.072f + 15955 * sovong), 5);
        listEnemy.Add(temp);

        // Four tier-3 type 5 records, the last at base z 15308.09.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(69.92645f, 0.3039627f, 11958.48f + 15955 * sovong), 5);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(69.76599f, 0.3039627f, 11794.43f + 15955 * sovong), 5);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(76.27631f, 0.3039627f, 12795.98f + 15955 * sovong), 5);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(69.23809f, 0.3039627f, 15308.09f + 15955 * sovong), 5);
            listEnemy.Add(temp);
        }
        if (sovong > 1) {
            temp = new EnemyObject(new Vector3(69.69014f, 0.3039627f, 14855.06f + 15955 * sovong), 5);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(62.52831f, 0.3039627f, 13982.92f + 15955 * sovong), 5);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            temp = new EnemyObject(new Vector3(69.15404f, 0.3039627f, 12905.84f + 15955 * sovong), 5);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(73.05359f, 0.3039627f, 14533.94f + 15955 * sovong), 5);
            listEnemy.Add(temp);
        }
        // Five unguarded type 5 records between base z 12564 and 14251. Two of them sit at almost
        // the same z, 12564.26 and 12564.33.
        temp = new EnemyObject(new Vector3(82.90885f, 0.3039627f, 14250.27f + 15955 * sovong), 5);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(77.06061f, 0.3039627f, 12564.26f + 15955 * sovong), 5);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(69.59756f, 0.3039627f, 12564.33f + 15955 * sovong), 5);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(83.45677f, 0.3039627f, 13708.95f + 15955 * sovong), 5);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(62.48662f, 0.3039627f, 13709.52f + 15955 * sovong), 5);
        listEnemy.Add(temp);


        // Type 7 records, also offset by 15955 * sovong. Type 6 is built later in this method, so
        // list order does not follow type number.
        if (sovong > 1)
        {
            // Tier-2 type 7 records at height 24.8, unlike the 2.8 of the others in this band.
            temp = new EnemyObject(new Vector3(72.47794f, 24.8f, 1115.398f + 15955 * sovong), 7);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(72.1311f, 24.8f, 1458.05f + 15955 * sovong), 7);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            // At sovong 1 this lands at 2944.84 + 15955 = 18899.84.
            temp = new EnemyObject(new Vector3(71.47311f, 2.8f, 2944.84f + 15955 * sovong), 7);
            listEnemy.Add(temp);
        }
        temp = new EnemyObject(new Vector3(71.62349f, 2.8f, 1526.379f + 15955 * sovong), 7);
        listEnemy.Add(temp);
        
        // Five unguarded type 7 records with uneven heights between 1.288498 and 1.979309.
        temp = new EnemyObject(new Vector3(68.67627f, 1.663727f, 6821.161f + 15955 * sovong), 7);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(75.05464f, 1.473671f, 5853.002f + 15955 * sovong), 7);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(69.8719f, 1.979309f, 7272.696f + 15955 * sovong), 7);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(69.75528f, 1.288498f, 6084.441f + 15955 * sovong), 7);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(68.88394f, 1.472862f, 5527.127f + 15955 * sovong), 7);
        listEnemy.Add(temp);

        // Final type 7 band, laddered by tier around base z 13000 to 14370.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(76.26668f, 2.665962f, 14316.69f + 15955 * sovong), 7);
            listEnemy.Add(temp);
        }
        if (sovong > 1) {
            temp = new EnemyObject(new Vector3(65.43581f, 2.085487f, 14367.25f + 15955 * sovong), 7);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            temp = new EnemyObject(new Vector3(78.5972f, 2.087227f, 13045.46f + 15955 * sovong), 7);
            listEnemy.Add(temp);
        }
        // Unguarded closing record for type 7.
        temp = new EnemyObject(new Vector3(66.9125f, 2.076633f, 13100.48f + 15955 * sovong), 7);
        listEnemy.Add(temp);

        // Type 8 records, offset by 15955 * sovong and spawned with the identity rotation unless
        // isBoss is set.
        if (sovong > 2)
        {
            // Three tier-3 records; 292.4983 at sovong 3 becomes 48157.4983, within reach as soon
            // as that stretch is built.
            temp = new EnemyObject(new Vector3(78.91102f, 2.8f, 2758.252f + 15955 * sovong), 8);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(66.34281f, 2.8f, 292.4983f + 15955 * sovong), 8);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(78.76299f, 2.8f, 1657.026f + 15955 * sovong), 8);
            listEnemy.Add(temp);
        }
        if (sovong > 1) {
            temp = new EnemyObject(new Vector3(72.40376f, 2.8f, 97.92077f + 15955 * sovong), 8);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            // Tier-1 type 8 records, mostly at height 24.8 with one at 2.8.
            temp = new EnemyObject(new Vector3(66.52783f, 24.8f, 1236.845f + 15955 * sovong), 8);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(73.38417f, 24.8f, 1930.62f + 15955 * sovong), 8);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(78.20442f, 2.8f, 1424.265f + 15955 * sovong), 8);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(73.4403f, 24.8f, 1046.022f + 15955 * sovong), 8);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(73.61586f, 24.8f, 1318.865f + 15955 * sovong), 8);
            listEnemy.Add(temp);
        }
        // Five unguarded type 8 records between base z 240 and 2129.
        temp = new EnemyObject(new Vector3(76.54845f, 2.8f, 1230.612f + 15955 * sovong), 8);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(72.22526f, 2.8f, 1771.433f + 15955 * sovong), 8);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(72.29317f, 2.8f, 2128.295f + 15955 * sovong), 8);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(72.28693f, 2.8f, 240.2242f + 15955 * sovong), 8);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(72.58414f, 2.8f, 531.7869f + 15955 * sovong), 8);
        listEnemy.Add(temp);

        // Three unguarded type 8 records in the 5195 to 5995 band.
        temp = new EnemyObject(new Vector3(72.77048f, 1.204605f, 5217.563f + 15955 * sovong), 8);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(72.94455f, 1.05854f, 5994.096f + 15955 * sovong), 8);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(72.25598f, 1.204613f, 5195.159f + 15955 * sovong), 8);
        listEnemy.Add(temp);
        // Shares base z 8493.105 with the unguarded record below, about 20 units apart in x. The
        // pair only exists together from sovong 3 on.
        if (sovong > 2) {
            temp = new EnemyObject(new Vector3(83.55712f, 1.542121f, 8493.105f + 15955 * sovong), 8);
            listEnemy.Add(temp);
        }
        // Unguarded, so every stretch has at least this record at base z 8493.105.
        temp = new EnemyObject(new Vector3(63.37709f, 1.501587f, 8493.105f + 15955 * sovong), 8);
        listEnemy.Add(temp);


        // Seven tier-3 type 8 records. Three of them lie between 15875 and 15931, past the 15800
        // threshold.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(82.95502f, 2.221813f, 15108.89f + 15955 * sovong), 8);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(76.46651f, 1.232746f, 15930.84f + 15955 * sovong), 8);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(62.64827f, 1.232746f, 15875.44f + 15955 * sovong), 8);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(76.46651f, 1.232746f, 15907.52f + 15955 * sovong), 8);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(62.29213f, 2.283695f, 12742.42f + 15955 * sovong), 8);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(62.34015f, 2.408089f, 15508.43f + 15955 * sovong), 8);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(70.10744f, 2.133507f, 12088.84f + 15955 * sovong), 8);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            temp = new EnemyObject(new Vector3(83.69695f, 2.408089f, 15506.21f + 15955 * sovong), 8);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(62.34015f, 2.408089f, 15527.89f + 15955 * sovong), 8);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(83.6739f, 2.403103f, 14762.29f + 15955 * sovong), 8);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            temp = new EnemyObject(new Vector3(69.19788f, 2.081371f, 11770.99f + 15955 * sovong), 8);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(62.34015f, 2.408089f, 15478.72f + 15955 * sovong), 8);
            listEnemy.Add(temp);
        }
        // Five unguarded type 8 records spanning base z 11792 to 15121.
        temp = new EnemyObject(new Vector3(91.41636f, 1.762371f, 12121.36f + 15955 * sovong), 8);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(62.00572f, 3.111408f, 14754.47f + 15955 * sovong), 8);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(83.52379f, 1.671482f, 12036.82f + 15955 * sovong), 8);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(62.94038f, 2.019066f, 15120.14f + 15955 * sovong), 8);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(69.54613f, 1.897213f, 11792.1f + 15955 * sovong), 8);
        listEnemy.Add(temp);

        // Type 9 records, offset by 15955 * sovong, with heights of 2.8 or 24.8 in this first
        // band.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(75.24604f, 2.8f, 2244.976f + 15955 * sovong), 9);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(72.92702f, 24.8f, 870.7844f + 15955 * sovong), 9);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(75.46467f, 2.8f, 323.0015f + 15955 * sovong), 9);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(72.1171f, 2.8f, 2308.493f + 15955 * sovong), 9);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            // Tier-2 record at base z 49.06979; at sovong 2 it sits at 31959.07, in reach once
            // that stretch is built.
            temp = new EnemyObject(new Vector3(71.95359f, 2.8f, 2962.959f + 15955 * sovong), 9);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(71.59707f, 2.8f, 49.06979f + 15955 * sovong), 9);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(73.0152f, 24.8f, 816.872f + 15955 * sovong), 9);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            // Five tier-1 type 9 records, three of them at height 24.8.
            temp = new EnemyObject(new Vector3(76.387f, 24.8f, 1654.317f + 15955 * sovong), 9);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(72.04479f, 2.8f, 3802.393f + 15955 * sovong), 9);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(72.85416f, 24.8f, 1371.384f + 15955 * sovong), 9);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(65.43131f, 2.8f, 1074.61f + 15955 * sovong), 9);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(71.96559f, 2.8f, 875.6539f + 15955 * sovong), 9);
            listEnemy.Add(temp);
        }
        // Twelve unguarded type 9 records follow. Among them, 11.43896 is the smallest base z of
        // this type; at sovong 1 it becomes 15966.44 and fires as soon as that stretch is built.
        temp = new EnemyObject(new Vector3(72.88583f, 24.8f, 1093.314f + 15955 * sovong), 9);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(72.16732f, 2.8f, 3532.78f + 15955 * sovong), 9);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(71.8897f, 2.8f, 2315.195f + 15955 * sovong), 9);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(71.85182f, 2.8f, 111.6504f + 15955 * sovong), 9);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(77.5955f, 2.8f, 11.43896f + 15955 * sovong), 9);
        listEnemy.Add(temp);
        // Later unguarded type 9 records use uneven heights between 1.39 and 2.71.
        temp = new EnemyObject(new Vector3(73.11691f, 1.390755f, 5289.831f + 15955 * sovong), 9);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(72.37411f, 1.70549f, 6271.51f + 15955 * sovong), 9);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(72.28467f, 1.982132f, 4486.908f + 15955 * sovong), 9);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(75.7515f, 2.70034f, 4429.627f + 15955 * sovong), 9);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(62.49671f, 1.874065f, 10065.16f + 15955 * sovong), 9);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(80.12167f, 2.198164f, 7930.642f + 15955 * sovong), 9);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(81.87778f, 2.543642f, 11140.2f + 15955 * sovong), 9);
        listEnemy.Add(temp);
        // Same x and height as the tier-2 record below, 51.65 apart along z. The pair exists
        // together only from sovong 3 on.
        if (sovong > 2) {
            temp = new EnemyObject(new Vector3(62.33872f, 2.330292f, 12935.94f + 15955 * sovong), 9);
            listEnemy.Add(temp);
        }
        if (sovong > 1) {
            temp = new EnemyObject(new Vector3(62.33872f, 2.330292f, 12987.59f + 15955 * sovong), 9);
            listEnemy.Add(temp);
        }
        // Two tier-1 type 9 records near the end of the stretch, at base z 14974.58 and 15168.9.
        if (sovong > 0) {
            temp = new EnemyObject(new Vector3(61.47147f, 1.962402f, 14974.58f + 15955 * sovong), 9);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(68.60136f, 2.49427f, 15168.9f + 15955 * sovong), 9);
            listEnemy.Add(temp);
        }
        // Unguarded closing record for type 9.
        temp = new EnemyObject(new Vector3(82.84718f, 1.853664f, 12751.86f + 15955 * sovong), 9);
        listEnemy.Add(temp);

        // Type 10 records, the last type that uses the 15955 * sovong offset. Update maps them to
        // enemies[9].
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(68.91391f, 2.8f, 907.3453f + 15955 * sovong), 10);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(71.97066f, 2.8f, 1212.932f + 15955 * sovong), 10);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(71.80466f, 24.8f, 1532.911f + 15955 * sovong), 10);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(76.53131f, 2.8f, 66.4652f + 15955 * sovong), 10);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            // Two tier-2 type 10 records, one at height 24.8.
            temp = new EnemyObject(new Vector3(72.17636f, 2.8f, 1785.227f + 15955 * sovong), 10);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(73.88572f, 24.8f, 845.5432f + 15955 * sovong), 10);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            // At sovong 1 this record lands at 2714.117 + 15955 = 18669.117.
            temp = new EnemyObject(new Vector3(72.15729f, 2.8f, 2714.117f + 15955 * sovong), 10);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(73.00153f, 2.8f, 482.5264f + 15955 * sovong), 10);
            listEnemy.Add(temp);
        }
        // Seven unguarded type 10 records spanning base z 1804 to 10143.
        temp = new EnemyObject(new Vector3(71.9283f, 2.8f, 2937.916f + 15955 * sovong), 10);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(76.0425f, 24.8f, 1804.418f + 15955 * sovong), 10);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(67.75606f, 2.074554f, 4677.661f + 15955 * sovong), 10);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(74.6283f, 1.924034f, 7158.205f + 15955 * sovong), 10);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(70.03151f, 1.69577f, 6664.531f + 15955 * sovong), 10);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(70.85501f, 1.253128f, 5657.937f + 15955 * sovong), 10);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(72.2541f, 1.985523f, 10142.08f + 15955 * sovong), 10);
        listEnemy.Add(temp);
        // Same x and height as the tier-1 record below, exactly 300 apart along z (11893.95 vs
        // 11593.95).
        if (sovong > 2) {
            temp = new EnemyObject(new Vector3(81.89274f, 1.883545f, 11893.95f + 15955 * sovong), 10);
            listEnemy.Add(temp);
        }
        if (sovong > 1) {
            temp = new EnemyObject(new Vector3(89.37944f, 1.956352f, 12262.63f + 15955 * sovong), 10);
            listEnemy.Add(temp);
        }
        if (sovong > 0) {
            temp = new EnemyObject(new Vector3(81.89274f, 1.883545f, 11593.95f + 15955 * sovong), 10);
            listEnemy.Add(temp);
        }
        // Unguarded closing record for type 10, at height 3.119785.
        temp = new EnemyObject(new Vector3(81.32601f, 3.119785f, 14459.44f + 15955 * sovong), 10);
        listEnemy.Add(temp);

        // Type 6 records come last and go back to the 16000 * sovong offset. This tier-3 block
        // alone holds 21 records, at height 1 or 23.
        if (sovong > 2)
        {
            // At sovong 3 this record lands at 3638.098 + 48000 = 51638.098.
            temp = new EnemyObject(new Vector3(71.96912f, 1f, 3638.098f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(72.11585f, 1f, 855.0704f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(73.56849f, 23f, 1420.21f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(68.21483f, 23f, 1863.803f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(72.71236f, 23f, 749.9047f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            // One of three tier-3 records sharing base z 749.9047 at different x, so they spawn in
            // the same frame.
            temp = new EnemyObject(new Vector3(76.78832f, 23f, 749.9047f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(68.45354f, 23f, 749.9047f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(81.86287f, 23f, 1420.21f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(68.47857f, 23f, 1682.361f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(77.67855f, 23f, 1420.21f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(78.2358f, 23f, 918.7101f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(75.00471f, 23f, 1961.924f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(78.76712f, 1f, 3453.714f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(72.14746f, 1f, 2371.78f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(74.34836f, 1f, 2172.465f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(78.42449f, 1f, 1675.585f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(70.48357f, 1f, 459.2079f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(74.24086f, 1f, 459.2079f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(77.32221f, 1f, 743.1859f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(70.40056f, 1f, 2172.465f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(71.06291f, 1f, 1963.474f + 16000 * sovong), 6);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            // Five tier-2 type 6 records; 196.7925 at sovong 2 becomes 32196.7925, which fires as
            // soon as that stretch is built.
            temp = new EnemyObject(new Vector3(69.11246f, 23f, 1281.414f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(72.15038f, 1f, 2172.465f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(61.8843f, 1f, 743.1859f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(73.99161f, 1f, 196.7925f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(81.4826f, 1f, 743.1859f + 16000 * sovong), 6);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            // Three tier-1 type 6 records; at sovong 1, 855.0704 becomes 16855.0704.
            temp = new EnemyObject(new Vector3(81.14935f, 1f, 855.0704f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(83.03474f, 23f, 1681.422f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(63.69803f, 23f, 1865.049f + 16000 * sovong), 6);
            listEnemy.Add(temp);
        }
        // Six unguarded type 6 records, mostly at height 23, between base z 855 and 1683.
        temp = new EnemyObject(new Vector3(65.23046f, 23f, 970.4424f + 16000 * sovong), 6);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(65.88138f, 23f, 1264.055f + 16000 * sovong), 6);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(64.02748f, 23f, 1682.361f + 16000 * sovong), 6);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(61.66793f, 1f, 855.0704f + 16000 * sovong), 6);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(79.76991f, 23f, 1019.734f + 16000 * sovong), 6);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(63.28876f, 23f, 1281.414f + 16000 * sovong), 6);
        listEnemy.Add(temp);


        // Type 6 band around 3900 to 7340. The tier-3 record at 7338.765 shares base z with a type
        // 1 tier-2 record, and both use the 16000 offset.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(61.17606f, 0.3039627f, 6779.624f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(78.61752f, 0.3039627f, 6477.032f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(75.09894f, 0.3039627f, 6780.489f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(79.99173f, 0.1926041f, 3924.829f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(63.77213f, 0.3039627f, 7338.765f + 16000 * sovong), 6);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            // Four tier-2 records; two share base z 4718.171 at different x.
            temp = new EnemyObject(new Vector3(82.57541f, 0.3039627f, 4718.171f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(83.80975f, 0.3039627f, 6477.239f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(83.40419f, 0.3205414f, 5437.181f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(77.78427f, 0.3039627f, 4718.171f + 16000 * sovong), 6);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            temp = new EnemyObject(new Vector3(78.87387f, 0.3091125f, 5436.767f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(72.26624f, 0.3039627f, 6899.428f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(64.62921f, 0.3039627f, 4116.452f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(82.32239f, 0.3039627f, 5025.049f + 16000 * sovong), 6);
            listEnemy.Add(temp);
        }
        // Three unguarded type 6 records between base z 4425 and 5840.
        temp = new EnemyObject(new Vector3(72.30334f, 0.3039627f, 4425.67f + 16000 * sovong), 6);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(78.68413f, 0.3039627f, 5294.372f + 16000 * sovong), 6);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(70.85065f, 0.3039627f, 5839.28f + 16000 * sovong), 6);
        listEnemy.Add(temp);

        // Type 6 band around 7900 to 11620, with heights varying between about 0.28 and 1.94.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(70.31773f, 1.702393f, 9809.188f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(63.20811f, 1.759612f, 9059.46f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(83.09549f, 1.777216f, 9059.008f + 16000 * sovong), 6);
            listEnemy.Add(temp);
        }
        if (sovong > 1)
        {
            temp = new EnemyObject(new Vector3(62.25124f, 0.6419735f, 8433.044f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(73.1314f, 1.941807f, 10208.03f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(69.64778f, 1.045235f, 11616.61f + 16000 * sovong), 6);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            temp = new EnemyObject(new Vector3(76.47148f, 1.729859f, 9808.813f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(65.23525f, 0.2818975f, 7935.65f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(82.86186f, 0.7400007f, 8434.348f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(69.54861f, 1.742209f, 8730.963f + 16000 * sovong), 6);
            listEnemy.Add(temp);
        }
        // Three unguarded records. Two of them lie within 0.4 of each other near base z 11616, so
        // they fire together.
        temp = new EnemyObject(new Vector3(82.54367f, 0.6653643f, 11615.86f + 16000 * sovong), 6);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(75.63032f, 1.77821f, 8730.897f + 16000 * sovong), 6);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(76.05518f, 0.8566122f, 11616.23f + 16000 * sovong), 6);
        listEnemy.Add(temp);
        // Seven tier-3 type 6 records. Two of them reach base z 15934.95, past the 15800 threshold
        // that builds the next stretch.
        if (sovong > 2)
        {
            temp = new EnemyObject(new Vector3(67.88915f, 0.7000008f, 12964.78f + 16000 * sovong), 6);
            listEnemy.Add(temp);    
            temp = new EnemyObject(new Vector3(75.98376f, 1.795193f, 14730.12f + 16000 * sovong), 6);
            listEnemy.Add(temp);    
            temp = new EnemyObject(new Vector3(82.52337f, 0.8971176f, 13073.27f + 16000 * sovong), 6);
            listEnemy.Add(temp);  
            temp = new EnemyObject(new Vector3(75.81624f, 0.7000008f, 12964.78f + 16000 * sovong), 6);
            listEnemy.Add(temp);   
            temp = new EnemyObject(new Vector3(75.69033f, 0.7000008f, 15214.18f + 16000 * sovong), 6);
            listEnemy.Add(temp);   
            temp = new EnemyObject(new Vector3(76.28523f, 0.7000008f, 15934.95f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(82.98983f, 0.7000008f, 14115.52f + 16000 * sovong), 6);
            listEnemy.Add(temp); 
        }
        if (sovong > 1)
        {
            // Five tier-2 type 6 records; 12318.14 at sovong 2 becomes 44318.14.
            temp = new EnemyObject(new Vector3(89.64529f, 0.6529312f, 12318.14f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(62.44731f, 0.7000008f, 12793.72f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(82.81316f, 0.7000008f, 12964.78f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(69.27612f, 0.8971176f, 13052.76f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(82.19653f, 1.795193f, 14888.17f + 16000 * sovong), 6);
            listEnemy.Add(temp);
        }
        if (sovong > 0)
        {
            // Seven tier-1 records, several sharing base z values (15214.18, 14730.12) with
            // records in other tiers.
            temp = new EnemyObject(new Vector3(82.59461f, 0.7000008f, 15214.18f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(82.46663f, 1.795193f, 14730.12f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(69.20235f, 0.7000008f, 15214.18f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(69.03635f, 0.7000008f, 15934.95f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(68.98994f, 1.795193f, 14730.12f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(75.98376f, 1.795193f, 14888.17f + 16000 * sovong), 6);
            listEnemy.Add(temp);
            temp = new EnemyObject(new Vector3(62.22272f, 0.7000008f, 12964.78f + 16000 * sovong), 6);
            listEnemy.Add(temp);
        }
        // Eight unguarded type 6 records close the stretch; at sovong 0 the furthest, 15934.95,
        // fires once the bike passes 15434.95.
        temp = new EnemyObject(new Vector3(62.04442f, 0.7000008f, 14115.52f + 16000 * sovong), 6);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(69.66819f, 0.7000008f, 14078.33f + 16000 * sovong), 6);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(69.27612f, 0.8971176f, 13073.57f + 16000 * sovong), 6);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(82.78743f, 0.7000008f, 12793.72f + 16000 * sovong), 6);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(75.79248f, 0.7000008f, 14078.33f + 16000 * sovong), 6);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(77.42981f, 0.6529312f, 12318.14f + 16000 * sovong), 6);
        listEnemy.Add(temp);
        temp = new EnemyObject(new Vector3(62.41895f, 0.7000008f, 15934.95f + 16000 * sovong), 6);
        listEnemy.Add(temp);
        // Last record appended. Whether called from Start or from Update, the new entries are
        // first tested on the next Update scan.
        temp = new EnemyObject(new Vector3(67.88915f, 0.7000008f, 12793.72f + 16000 * sovong), 6);
        listEnemy.Add(temp);
    }
}
