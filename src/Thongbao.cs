/*
 * Tracks four achievement ladders (distance, kills, nitro and coins) against MotoState counters
 * and slides in a banner when a step is reached. Each ladder's static index is saved through ES2
 * after it advances, so each step is announced once. Update picks the text and resets the banner
 * to x -180. FixedUpdate then slides the banner in, holds it and slides it back.
 */
using UnityEngine;

public class Thongbao : MonoBehaviour
{
    //Khoảng cách di chuyển để dc thưởng
    int[] distance = new int[] { 1000, 3000, 5000, 8000, 12000, 15000, 20000, 25000,30000};

    //Số xe kill để đc thưởng
    int[] kill = new int[] {50,100,200,500,700,1000 };
    public static int stateKill = 0;

    //Số nitro nhặt đc
    int[] nitro = new int[] {50,100,300,500,1000,2000 };
    public static int stateNitro = 0;

    //Tiền nhặt được
    int[] coin = new int[] {100,200,500,1000,3000,5000 };
    public static int stateCoin = 0;

    
    /// <summary>
    /// Each state index points at the next unreached step; once it equals its array's length, that
    /// ladder is finished and its check is skipped.
    /// </summary>
    public static int stateDistance = 0;

    bool hien = false;
    float timeDem = 0;
    dfLabel thongBaoLabel;
    dfSprite thisDfSprite;
	// Use this for initialization
	void Start () {
        thongBaoLabel = GameObject.Find("Thongbao").GetComponent<dfLabel>();
        thisDfSprite = GetComponent<dfSprite>();
	}
	
	// Update is called once per frame
	void Update () {
        // At most one step per ladder advances per frame. With stateDistance 0 and a distance of
        // 3500, this frame announces 1000 m and the next frame 3000 m. If several ladders advance
        // in one frame, the label keeps the last text written, which is the coin one.
        if (stateDistance < distance.Length && MotoState.distance >= distance[stateDistance])
        {
            thongBaoLabel.Text = "Run " + distance[stateDistance] + " m";
            stateDistance++;
            ES2.Save<int>(stateDistance, "ttkhoangc");
            hien = true;
            thisDfSprite.RelativePosition = new Vector2(-180, thisDfSprite.RelativePosition.y);
            timeDem = 0;
        }

        if (stateKill < kill.Length && MotoState.kill >= kill[stateKill])
        {
            thongBaoLabel.Text = "Kill "+kill[stateKill]+ " motors";
            stateKill++;
            ES2.Save<int>(stateKill, "achistateKill");
            hien = true;
            thisDfSprite.RelativePosition = new Vector2(-180, thisDfSprite.RelativePosition.y);
            timeDem = 0;
        }
        if (stateNitro < nitro.Length && MotoState.nitro >= nitro[stateNitro])
        {
            thongBaoLabel.Text = "Collect " + nitro[stateNitro] + " nitro";
            stateNitro++;
            ES2.Save<int>(stateNitro, "achistateNitro");
            hien = true;
            thisDfSprite.RelativePosition = new Vector2(-180, thisDfSprite.RelativePosition.y);
            timeDem = 0;
        }

        if (stateCoin < coin.Length && MotoState.coin >= coin[stateCoin])
        {
            thongBaoLabel.Text = "Collect " + coin[stateCoin] + " coins";
            stateCoin++;
            ES2.Save<int>(stateCoin, "achistateCoin");
            hien = true;
            thisDfSprite.RelativePosition = new Vector2(-180, thisDfSprite.RelativePosition.y);
            timeDem = 0;
        }
	}

    void FixedUpdate() {
        if (hien)
        {
            // Moves right at 270 per second, so from -180 the banner reaches 0 in about 0.67 s.
            // timeDem then counts 2 s at x 0 before hien turns off.
            thisDfSprite.RelativePosition = new Vector2(thisDfSprite.RelativePosition.x + Time.deltaTime*270,thisDfSprite.RelativePosition.y);
            if (thisDfSprite.RelativePosition.x >= 0)
            {
                thisDfSprite.RelativePosition = new Vector2(0, thisDfSprite.RelativePosition.y);
                timeDem += Time.deltaTime;
                if (timeDem >= 2)
                {
                    hien = false;
                }
            }
        }
        else {
            // Slides back left at the same speed and clamps at -180, so the banner rests exactly
            // at its start position.
            if (thisDfSprite.RelativePosition.x > -180)
            {
                thisDfSprite.RelativePosition = new Vector2(thisDfSprite.RelativePosition.x - Time.deltaTime*270, thisDfSprite.RelativePosition.y);

            }
            else
            { thisDfSprite.RelativePosition = new Vector2(-180, thisDfSprite.RelativePosition.y); }
        }
    }
}
