/*
 * Scores each ball hit on this object, from both physics collisions and trigger entries, which use
 * the same point formula and differ only in where the pop-up text appears. Each hit adds a base
 * value, a ball-speed term, a full-charge bonus and a platform-speed bonus. It then applies a
 * hit-order rule and a bonus that depends on the game mode, reports the total to GameStateScript
 * and shows it on a 3D text object from the pool. hasBeenHit and numberOfHits track the hit order,
 * and Update clears them through Reset once resetFirstHitBonusTimer runs out; every hit restarts
 * that timer.
 */
using UnityEngine;

public class CollisionScorePointScript : MonoBehaviour {

	/// <summary>
	/// These two pick the hit-order rule below and return to their starting values only through
	/// Reset.
	/// </summary>
	bool hasBeenHit = false;
	int numberOfHits = 0;

	public int basePointValue; //only positive values allowed

	ObjectPoolScript scorePoint3DTextPool;
	LevelControllerScript levelControllerScript;

	/// <summary>
	/// Copied in Start from ColorScript.colorTransitionPeriod, so a hit streak lasts as long as
	/// that component's period at that moment.
	/// </summary>
	float resetFirstHitBonusPeriod;
	float resetFirstHitBonusTimer;

	Transform cTransform;

	// Use this for initialization
	void Start () {
		cTransform = transform;
		resetFirstHitBonusPeriod = GetComponent<ColorScript>().colorTransitionPeriod;
	}

	/// <summary>
	/// Finds the shared text pool and level controller by tag, so both tagged objects must exist
	/// when this runs.
	/// </summary>
	void Awake () {
		scorePoint3DTextPool = GameObject.FindGameObjectWithTag("Score3DTextPool").GetComponent<ObjectPoolScript>();
		levelControllerScript = GameObject.FindGameObjectWithTag("LevelController").GetComponent<LevelControllerScript>();
	}
	
	// Update is called once per frame
	void Update () {
		// The countdown runs only during a streak; since every hit restarts it, the streak ends
		// after one full period with no hits.
		if(hasBeenHit)
		{
			resetFirstHitBonusTimer -= Time.deltaTime;
			if(resetFirstHitBonusTimer < 0)
			{
				Reset();
			}
		}
	}

	void OnCollisionEnter(Collision _collision) {
		if(_collision.collider.tag != "Ball")
		{
			return;
		}

		// Restarting the timer before scoring keeps the streak alive for a full period counted
		// from this hit.
		resetFirstHitBonusTimer = resetFirstHitBonusPeriod;

		// Example: basePointValue 5 and a ball speed of 3.2 give 5 + RoundToInt(6.4) = 11.
		int pointValue = basePointValue + Mathf.RoundToInt(_collision.rigidbody.velocity.magnitude*2);
		
		//BallChargeBonus
		if(_collision.collider.GetComponent<BallChargeColorScript>().GetCurrentChargePercentage() == 1)//if ball is fully charged
		{
			// Only a ball whose charge percentage is exactly 1 gets this bonus. With the ball
			// modifier Off the factor is fixed at 4 and adds 16. Otherwise the factor starts at 1
			// and gains 0.25, 0.5 or 1 from the platform setting and again from the ball setting.
			// So Medium platform with Low ball gives 1.75 and adds 7, and High with High gives 3
			// and adds 12.
			float chargeModifier = 1;
			if(GameStateScript.ballChargeModifier != GameStateScript.BallChargeModifier.Off)
			{
				switch(GameStateScript.platformChargeModifier)
				{
				case GameStateScript.PlatformChargeModifier.Low:
					chargeModifier += 0.25f;
					break;
				case GameStateScript.PlatformChargeModifier.Medium:
					chargeModifier += 0.5f;
					break;
				case GameStateScript.PlatformChargeModifier.High:
					chargeModifier += 1f;
					break;
				}

				switch(GameStateScript.ballChargeModifier)
				{
				case GameStateScript.BallChargeModifier.Low:
					chargeModifier += 0.25f;
					break;
				case GameStateScript.BallChargeModifier.Medium:
					chargeModifier += 0.5f;
					break;
				case GameStateScript.BallChargeModifier.High:
					chargeModifier += 1f;
					break;
				}
			}
			else
			{
				chargeModifier = 4;
			}

			pointValue += Mathf.RoundToInt(4*chargeModifier);
		}
		
		//PlatformSpeedBonus
		float speedModifier = 1;
		// Low, Medium and High add 1, 2 and 4, and any other setting adds 2; continuing the
		// example with Medium, 11 becomes 13.
		switch(GameStateScript.platformSpeedModifier)
		{
		case GameStateScript.PlatformSpeedModifier.Low:
			speedModifier -= 0.5f;
			break;
		case GameStateScript.PlatformSpeedModifier.Medium:
			//do nothing
			break;
		case GameStateScript.PlatformSpeedModifier.High:
			speedModifier += 1.0f;
			break;
		}
		pointValue += Mathf.RoundToInt(2*speedModifier);

		//FirstHitBonus
		if(!hasBeenHit)
		{
			// The first hit of a streak doubles the whole sum so far (13 becomes 26). Hits two,
			// three and four add 3, 2 and 1, and from the fifth hit on the sum is replaced by 1
			// before the mode bonus is added.
			pointValue *= 2;
			hasBeenHit = true;
		}
		else if(numberOfHits == 1) //second hit bonus
		{
			pointValue += 3;
		}
		else if(numberOfHits == 2) //third hit bonus
		{
			pointValue += 2;
		}
		else if(numberOfHits == 3) //fourth hit bonus
		{
			pointValue += 1;
		}
		else
		{
			pointValue = 1;
		}

		//Timer Bonus
		if(GameStateScript.gameMode == GameStateScript.GameMode.Campaign)
		{
			// The bonus shrinks as GetLevelTimeCompletePercentage grows; with 0.25 and Medium,
			// RoundToInt(0.75*4) = 3 turns 26 into 29.
			switch(GameStateScript.timerModifier)
			{
			case GameStateScript.TimerModifier.Low:
				pointValue += Mathf.RoundToInt((1 - levelControllerScript.GetLevelTimeCompletePercentage()) * 2);
				break;
			case GameStateScript.TimerModifier.Medium:
				pointValue += Mathf.RoundToInt((1 - levelControllerScript.GetLevelTimeCompletePercentage()) * 4);
				break;
			case GameStateScript.TimerModifier.High:
				pointValue += Mathf.RoundToInt((1 - levelControllerScript.GetLevelTimeCompletePercentage()) * 6);
				break;
			}
		}
		else if(GameStateScript.gameMode == GameStateScript.GameMode.Endurance)
		{
			// Adds the remainder of patternIntensity divided by 5, so intensity 7 adds 2 and the
			// bonus cycles rather than growing with intensity.
			pointValue += levelControllerScript.patternIntensity % 5;
		}
		
		// The score is reported before numberOfHits advances, so the hit-order rule sees only the
		// count of earlier hits.
		GameStateScript.UpdateScore(pointValue);

		numberOfHits++;

		//3D Text
		GameObject scorePopUpText = scorePoint3DTextPool.GetNextObject();
		// The pop-up goes to the first contact point, with z fixed at -1.5.
		scorePopUpText.transform.position = new Vector3(_collision.contacts[0].point.x, _collision.contacts[0].point.y, -1.5f);
		Text3DScript textScript = scorePopUpText.GetComponent<Text3DScript>();
		textScript.SetText(pointValue.ToString());
		textScript.active = true;
		textScript.FadeInOutText();
	}

	/// <summary>
	/// Trigger twin of OnCollisionEnter with the same formula; it has no contact points, so the
	/// pop-up is placed at this object's position instead.
	/// </summary>
	void OnTriggerEnter(Collider _collider) {
		if(_collider.tag != "Ball")
		{
			return;
		}
		
		resetFirstHitBonusTimer = resetFirstHitBonusPeriod;
		
		int pointValue = basePointValue + Mathf.RoundToInt(_collider.rigidbody.velocity.magnitude*2);

		//BallChargeBonus
		if(_collider.GetComponent<BallChargeColorScript>().GetCurrentChargePercentage() == 1)//if ball is fully charged
		{
			float chargeModifier = 1;
			if(GameStateScript.ballChargeModifier != GameStateScript.BallChargeModifier.Off)
			{
				switch(GameStateScript.platformChargeModifier)
				{
				case GameStateScript.PlatformChargeModifier.Low:
					chargeModifier += 0.25f;
					break;
				case GameStateScript.PlatformChargeModifier.Medium:
					chargeModifier += 0.5f;
					break;
				case GameStateScript.PlatformChargeModifier.High:
					chargeModifier += 1f;
					break;
				}

				switch(GameStateScript.ballChargeModifier)
				{
				case GameStateScript.BallChargeModifier.Low:
					chargeModifier += 0.25f;
					break;
				case GameStateScript.BallChargeModifier.Medium:
					chargeModifier += 0.5f;
					break;
				case GameStateScript.BallChargeModifier.High:
					chargeModifier += 1f;
					break;
				}
			}
			else
			{
				chargeModifier = 4;
			}
			
			pointValue += Mathf.RoundToInt(4*chargeModifier);
		}
		
		//PlatformSpeedBonus
		float speedModifier = 1;
		switch(GameStateScript.platformSpeedModifier)
		{
		case GameStateScript.PlatformSpeedModifier.Low:
			speedModifier -= 0.5f;
			break;
		case GameStateScript.PlatformSpeedModifier.Medium:
			//do nothing
			break;
		case GameStateScript.PlatformSpeedModifier.High:
			speedModifier += 1.0f;
			break;
		}
		pointValue += Mathf.RoundToInt(2*speedModifier);
		
		//FirstHitBonus
		if(!hasBeenHit)
		{
			pointValue *= 2;
			hasBeenHit = true;
		}
		else if(numberOfHits == 1) //second hit bonus
		{
			pointValue += 3;
		}
		else if(numberOfHits == 2) //third hit bonus
		{
			pointValue += 2;
		}
		else if(numberOfHits == 3) //fourth hit bonus
		{
			pointValue += 1;
		}
		else
		{
			pointValue = 1;
		}

		//Timer Bonus
		if(GameStateScript.gameMode == GameStateScript.GameMode.Campaign)
		{
			switch(GameStateScript.timerModifier)
			{
			case GameStateScript.TimerModifier.Low:
				pointValue += Mathf.RoundToInt((1 - levelControllerScript.GetLevelTimeCompletePercentage()) * 2);
				break;
			case GameStateScript.TimerModifier.Medium:
				pointValue += Mathf.RoundToInt((1 - levelControllerScript.GetLevelTimeCompletePercentage()) * 4);
				break;
			case GameStateScript.TimerModifier.High:
				pointValue += Mathf.RoundToInt((1 - levelControllerScript.GetLevelTimeCompletePercentage()) * 6);
				break;
			}
		}
		else if(GameStateScript.gameMode == GameStateScript.GameMode.Endurance)
		{
			pointValue += levelControllerScript.patternIntensity % 5;
		}
		
		GameStateScript.UpdateScore(pointValue);

		numberOfHits++;

		//3D Text
		GameObject scorePopUpText = scorePoint3DTextPool.GetNextObject();
		scorePopUpText.transform.position = new Vector3(cTransform.position.x, cTransform.position.y, -1.5f);
		Text3DScript textScript = scorePopUpText.GetComponent<Text3DScript>();
		textScript.SetText(pointValue.ToString());

		textScript.active = true;
		textScript.FadeInOutText();
	}

	/// <summary>
	/// Update calls this when the streak times out. It leaves resetFirstHitBonusTimer alone, and
	/// Update ignores that timer while hasBeenHit is false.
	/// </summary>
	public void Reset () {
		hasBeenHit = false;
		numberOfHits = 0;
	}
}
