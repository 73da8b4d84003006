/*
 * Reacts to what the object carrying it touches. Trigger entries on tagged colliders do several
 * things: they ask RoadBoth for more road, collect gold or the magnet, spawn AI cars, switch
 * CarControl's speed-up and slow-down states, and report hits with AI cars. Trigger exits undo the
 * area effects. A solid collision with an obstacle area reports a crash and clears the AI cars.
 * Sounds on entry play only when Gameinfo's sound switch reads 0.
 */
using UnityEngine;

public class ObjColliderEvent : MonoBehaviour {

	//触发检测


    void OnTriggerEnter(Collider other)
    {

		if (other.collider.tag == "BothRoad") {

			// Only sets a flag here; RoadBoth places the new segments on its next Update while the
			// game is running.
			RoadBoth.m_roadboth.RoadbothEvent();
			print("生成赛道");
		
		}

        if (other.collider.tag == "gold")
        {
           
            Destroy(other.collider.gameObject);
			JoyEvent.m_joyevent.Recordgold();
            if (Gameinfo.m_gameinfo.Load_SwitchSound() == 0) {
                soundControl.m_soundCountrol.playGetCoinSound();
            }
        }
        else if (other.collider.tag == "citie") {
			// Sets the flag that RoadBoth.Update passes to JoyEvent.GetMagnet every frame.
			JoyEvent.isadd = true;
			Destroy(other.collider.gameObject);
            UIHUD._UIHUD.showMagnet();
            SwitchAchevement.achevement(8);
            if (Gameinfo.m_gameinfo.Load_SwitchSound() == 0) {
                soundControl.getInstance().playMagnetProps();
            }
		}

        if (other.collider.tag == "area") {
            
            produceAICar.getInstance().newCars();
        }
        if (other.collider.tag == "speedUPArea") {
            if (Gameinfo.m_gameinfo.Load_SwitchSound() == 0) {
                soundControl.getInstance().playSpeedUpArea();
            }
            // Stays on until OnTriggerExit leaves the same speed-up area, which clears it again.
            gameObject.GetComponent<CarControl>().setIsSuperAcceleration(true);
            SwitchAchevement.achevement(19);
        }
        if (other.collider.tag == "slowDownArea") {
            if (Gameinfo.m_gameinfo.Load_SwitchSound() == 0) {
                soundControl.getInstance().playSlowDownArea();
            }
            gameObject.GetComponent<CarControl>().setIsSuperDeceleration(true);
            SwitchAchevement.achevement(20);
        }
        // Skipped entirely while the shield flag is set. A rigidbody mass of exactly 100 selects
        // Triggervent(true); any other mass passes false.
        if (other.collider.tag=="AI"&&!JoyEvent.UseSheild)
        {

            if (other.collider.rigidbody.mass == 100)
            {
                ImpactEvent.m_impactevent.Triggervent(true);
            }
            else {
                ImpactEvent.m_impactevent.Triggervent(false);
            }
                
			// After this the AI car no longer acts as a trigger and falls under gravity, so it
			// collides physically instead of entering this handler again.
			other.gameObject.GetComponent<BoxCollider>().isTrigger = false;

			other.collider.gameObject.rigidbody.useGravity = true;
            
        }



    }

    void OnTriggerExit(Collider other)
    {
		if (other.collider.tag == "area") {
			// Area colliders, which spawned AI cars on entry, are removed once the car leaves
			// them.
			Destroy(other.collider.gameObject);
        }
        if (other.collider.tag == "speedUPArea") {
            soundControl.getInstance().closedSpeedUpArea();
            gameObject.GetComponent<CarControl>().setIsSuperAcceleration(false);
        }
        if (other.collider.tag == "slowDownArea") {
            soundControl.getInstance().closedSlowDownArea();
            gameObject.GetComponent<CarControl>().setIsSuperDeceleration(false);
        }

    }
    void OnTriggerStay(Collider other){
    }

    void OnCollisionEnter(Collision other) {
        if (other.collider.tag == "obstacleArea") {
            ImpactEvent.m_impactevent.Triggervent(false);
            SwitchAchevement.achevement(12);
            // Only the collider component is destroyed, so the obstacle stays in the scene but
            // cannot start another collision.
            Destroy(other.collider.gameObject.collider);
            produceAICar.getInstance().destroyAll();
        }
    }
}
