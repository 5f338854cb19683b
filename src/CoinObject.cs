using UnityEngine;

public class CoinObject{
	public float x;
	public float y;
	public float scale = 1.0f;
	int state = 1;
	//toa do z=90 || y=90 -> la toa do cua dong vang
	Vector2 velocity;
	public CoinObject(float xx){

			// Maps world x to the 480-wide GUI space, e.g. xx = 72.25 gives 240.
			x=((xx-61.5f)/21.5f)*480+((72.25f-xx)/100f)*480;
			y=435f;

		// Moves toward the coin counter at (160, 90) over about 0.7 s.
		velocity= new Vector2 (160-x, 90-y);
		
	}
	
	// Update is called once per frames
	public void Update (float deltaTime) {
		if (state == 1) {
			x += velocity.x * deltaTime/0.7f;
			y += velocity.y * deltaTime/0.7f;			
			scale -= deltaTime;			
			// State 2 means it has arrived; scale keeps falling only while in state 1.
			if(y<=90)
				state = 2;
		}
	}
	public int GetState() {
		return state;
	}
}
