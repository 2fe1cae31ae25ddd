/*
 * Runs a bus's passenger stops, drop-offs and level end by checking each frame whether all four
 * wheel colliders rest on ground with a matching tag. A pickup pad stops the bus and sets a flag
 * that move() reads to start boarding through GameManager. Once Move.peopleindex reaches that
 * stop's count, move() advances the active bus-station marker and adds time to
 * gamecomplete.currenttimeoflevel. Drop and finish pads freeze the rigidbody and run a coroutine
 * that spawns three walking passengers at target; the finish coroutine then reports level
 * completion. Trigger volumes around traffic lights switch each other's colliders on and off, and
 * hitting an obstacle or crossing a stop line on red fails the level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class player : MonoBehaviour
{
    public GameObject Model_Bus;
    public GameObject RCCMainCamra;
    /// <summary>
    /// Spawn point for passengers leaving the bus; both its position and rotation are given to each
    /// spawned passenger.
    /// </summary>
    public Transform target;
    public GameObject playerposition;
    public bool instantiate = true;
    public bool instantiatefinish = true;
    /// <summary>
    /// A pad counts only when all four of these wheels report a ground hit on a collider with the
    /// pad's tag.
    /// </summary>
    public WheelCollider fl, fr, rl, rr;
    /// <summary>
    /// One WheelHit is shared by every check. Each GetGroundHit overwrites it, and the tag test
    /// right after reads that wheel's result before the next wheel overwrites it again.
    /// </summary>
    private WheelHit hit;
    /// <summary>
    /// Set true by the finish coroutine after its spawns and set false on a drop pad; Update calls
    /// Drop only while this is false.
    /// </summary>
    public bool combool;
    public bool failbool;
    /// <summary>
    /// Static handle set in Start, so it refers to whichever instance started last.
    /// </summary>
    public static player instance;
    /// <summary>
    /// Child index under GameManager's BusStationParent of the station marker now shown. Each
    /// advance shows child index+1 and hides the one before. Start does not reset it.
    /// </summary>
    public int index;
    // The boarding count whose station marker is shown, so a stop moves the marker and adds its
    // bonus once however many frames the bus stays on it.
    public int stationpeople;
    /// <summary>
    /// Set by Update while the bus stands on the matching pickup pad, and cleared inside move().
    /// </summary>
    public bool pickupbool;
    public bool pickupbool1;
    public bool pickupbool2;
    public bool walkbool;
    public bool Redbool;
    /// <summary>
    /// Start does not reset this, so the walk delays in stopwalk keep growing for the whole life of
    /// this component.
    /// </summary>
    public float timei=1;
    /// <summary>
    /// While true, FixedUpdate refreshes the stop text on each physics step. The signal triggers in
    /// OnTriggerEnter switch it on and off.
    /// </summary>
    public bool signalstopbool;
    /// <summary>
    /// Resets the stop and drop flags and publishes the instance. The values of index and
    /// stationpeople are left as they are.
    /// </summary>
    void Start()
    {
        pickupbool = false;
        pickupbool1 = false;
        pickupbool2 = false;
        walkbool = false;
        Redbool = false;
        instance = this;
        failbool = true;
        instantiate = true;
        instantiatefinish = true;
        combool = false;
        signalstopbool = false;
      
    }

    /// <summary>
    /// Polls the light only between entering a signalcheck trigger and reaching its stop or
    /// TextStop trigger, so the text follows the light while the bus waits.
    /// </summary>
    private void FixedUpdate()
    {
        if (signalstopbool)
        {
            stoptext();
        }
       
    }
   /// <summary>
   /// The pad checks are separate ifs, not an else-if chain, and each one holds on every frame the
   /// bus stays on its pad. Each handler must therefore tolerate being called many times in a row.
   /// </summary>
   void Update()
    {
        // The extra combool test stops a finish from starting again after the finish coroutine has
        // already set combool true.
        if (fl.GetGroundHit(out hit) && hit.collider.tag == "finish" && fr.GetGroundHit(out hit) && hit.collider.tag == "finish" && rl.GetGroundHit(out hit) && hit.collider.tag == "finish" && rr.GetGroundHit(out hit) && hit.collider.tag == "finish" && combool == false)
        {
            print("finish");
            Drop();


        }
        // This pad also raises the rigidbody's linear drag to 10 and zeroes its velocity through
        // move(), which pulls the bus to a halt at the stop.
        if (fl.GetGroundHit(out hit) && hit.collider.tag == "pickup" && fr.GetGroundHit(out hit) && hit.collider.tag == "pickup" && rl.GetGroundHit(out hit) && hit.collider.tag == "pickup" && rr.GetGroundHit(out hit) && hit.collider.tag == "pickup")
        {
            pickupbool = true;
            GetComponent<RCCCarControllerV2>().GetComponent<Rigidbody>().drag = 10;
            print("pickup poition 1");
            move();

        }
        // Second stop: move() checks this flag against a boarding count of 4 and sets animpeople1.
        if (fl.GetGroundHit(out hit) && hit.collider.tag == "pickup1" && fr.GetGroundHit(out hit) && hit.collider.tag == "pickup1" && rl.GetGroundHit(out hit) && hit.collider.tag == "pickup1" && rr.GetGroundHit(out hit) && hit.collider.tag == "pickup1")
        {
         
            pickupbool1 = true;
            print("pickup poition 2");
            move();

        }
        // Third stop: move() checks this flag against a boarding count of 6 and sets animpeople2.
        if (fl.GetGroundHit(out hit) && hit.collider.tag == "pickup2" && fr.GetGroundHit(out hit) && hit.collider.tag == "pickup2" && rl.GetGroundHit(out hit) && hit.collider.tag == "pickup2" && rr.GetGroundHit(out hit) && hit.collider.tag == "pickup2")
        {
            
            pickupbool2 = true;
            print("pickup poition 3");
            move();

        }
        // Clearing combool here lets a later finish pad fire again. Drop1 keeps itself from
        // repeating through its own instantiate flag.
        if (fl.GetGroundHit(out hit) && hit.collider.tag == "drop" && fr.GetGroundHit(out hit) && hit.collider.tag == "drop" && rl.GetGroundHit(out hit) && hit.collider.tag == "drop" && rr.GetGroundHit(out hit) && hit.collider.tag == "drop")
        {
            combool = false;
            print("finish");
            Drop1();
        }

    }
    /// <summary>
    /// A timeScale of 0 also pauses every WaitForSeconds coroutine here, so spawning stops along
    /// with the game.
    /// </summary>
    public void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.tag == "obstacles")
        {
            print("Level fail");
           GameManager.instance.levelfail();
            Time.timeScale = 0;
        }

    }
    
    /// <summary>
    /// Clearing instantiatefinish right after the start keeps later frames on the finish pad from
    /// launching a second coroutine. The coroutine is started by its name as a string, so that
    /// string must match the method name exactly.
    /// </summary>
    public void Drop()
    {
        if (instantiatefinish == true)
        {
            // Velocity is zeroed before the body turns kinematic, so the bus halts where it
            // stands. Nothing in this method turns physics back on.
            GetComponent<RCCCarControllerV2>().GetComponent<Rigidbody>().velocity = Vector3.zero;
            GetComponent<Rigidbody>().isKinematic = true;
            StartCoroutine("FinishPeopleIntansitate");
            instantiatefinish = false;
        }
    }
    /// <summary>
    /// StartCoroutine runs the coroutine at once up to its first yield, so instanciatePeople checks
    /// its own instantiate guard while it is still true. Only after that check is the flag cleared
    /// below.
    /// </summary>
    public void Drop1()
    {
        if (instantiate == true)
        {
            GetComponent<Rigidbody>().isKinematic = true;
            print("function chla");
            StartCoroutine("instanciatePeople");
            instantiate = false;
            

        // Moves the shown station marker one child forward. For example, index 2 becomes 3, so
        // child 3 is shown and child 2 is hidden.
        index++;
        GameManager.instance.BusStationParent.transform.GetChild(index).gameObject.SetActive(true);
        GameManager.instance.BusStationParent.transform.GetChild(index - 1).gameObject.SetActive(false);
        // Since currentlevel-1 is zero-based, a drop adds 10 seconds on levels 1 to 10, except on
        // level 3, which adds 12. Any other level adds nothing.
        if ((gamecomplete.currentlevel-1)==0)
        {
            gamecomplete.currenttimeoflevel +=10;
        }
        if ((gamecomplete.currentlevel - 1) == 1)
        {
            gamecomplete.currenttimeoflevel += 10;
        }
        if ((gamecomplete.currentlevel - 1) == 2)
        {
            gamecomplete.currenttimeoflevel += 12;
        }
        if ((gamecomplete.currentlevel - 1) == 3)
        {
            gamecomplete.currenttimeoflevel += 10;
        }
        if ((gamecomplete.currentlevel - 1) == 4)
        {
            gamecomplete.currenttimeoflevel +=10;
        }
        if ((gamecomplete.currentlevel - 1) == 5)
        {
            gamecomplete.currenttimeoflevel += 10;
        }
        if ((gamecomplete.currentlevel - 1) == 6)
        {
            gamecomplete.currenttimeoflevel += 10;
        }
        if ((gamecomplete.currentlevel - 1) == 7)
        {
            gamecomplete.currenttimeoflevel += 10;            
        }
        if ((gamecomplete.currentlevel - 1) == 8)
        {
            gamecomplete.currenttimeoflevel += 10;
        }
        if ((gamecomplete.currentlevel - 1) == 9)
        {
            gamecomplete.currenttimeoflevel += 10;
        }
        }

    }
    /// <summary>
    /// Called on every frame the bus is on a pickup pad. Each block re-arms the drop and finish
    /// paths, keeps the bus stopped and starts the boarding animation. The station marker moves
    /// only once Move.peopleindex equals that stop's count of 2, 4, 6 or 8. pickupbool and
    /// pickupbool1 are cleared only after their count is reached; pickupbool2 and walkbool are
    /// cleared on every call.
    /// </summary>
    public void move()
    {
        if (pickupbool)
        {
            print("helloo");

            // Re-arms Drop1 and Drop so the next drop or finish pad can spawn passengers again.
            instantiate = true;
            instantiatefinish = true;
            GameManager.instance.animpeople = true;
            GetComponent<RCCCarControllerV2>().GetComponent<Rigidbody>().velocity = Vector3.zero;

            if (Move.peopleindex == 2)
            {
                // The first test keeps GetChild(index + 1) inside the child range. The second
                // makes the step happen once: with peopleindex 2 and stationpeople 0 it advances
                // and stores 2, and on the next frame 2 < 2 fails.
                if (index < GameManager.instance.BusStationParent.transform.childCount - 1 && stationpeople < Move.peopleindex)
                {
                    stationpeople = Move.peopleindex;
                    index++;
                    GameManager.instance.BusStationParent.transform.GetChild(index).gameObject.SetActive(true);
                    GameManager.instance.BusStationParent.transform.GetChild(index - 1).gameObject.SetActive(false);
                    // First-stop bonus: levels 1, 2 and 5 add 15 seconds, levels 3 and 4 add 12,
                    // and levels 6 to 10 add 10.
                    if ((gamecomplete.currentlevel - 1) == 0)
                    {
                        gamecomplete.currenttimeoflevel += 15;
                    }
                    if ((gamecomplete.currentlevel - 1) == 1)
                    {
                        gamecomplete.currenttimeoflevel += 15;
                    }
                    if ((gamecomplete.currentlevel - 1) == 2)
                    {
                        gamecomplete.currenttimeoflevel += 12;
                    }
                    if ((gamecomplete.currentlevel - 1) == 3)
                    {
                        gamecomplete.currenttimeoflevel += 12;
                    }
                    if ((gamecomplete.currentlevel - 1) == 4)
                    {
                        gamecomplete.currenttimeoflevel += 15;
                    }
                    if ((gamecomplete.currentlevel - 1) == 5)
                    {
                        gamecomplete.currenttimeoflevel += 10;
                    }
                    if ((gamecomplete.currentlevel - 1) == 6)
                    {
                        gamecomplete.currenttimeoflevel += 10;
                    }
                    if ((gamecomplete.currentlevel - 1) == 7)
                    {
                        gamecomplete.currenttimeoflevel += 10;
                    }
                    if ((gamecomplete.currentlevel - 1) == 8)
                    {
                        gamecomplete.currenttimeoflevel += 10;
                    }
                    if ((gamecomplete.currentlevel - 1) == 9)
                    {
                        gamecomplete.currenttimeoflevel += 10;
                    }
                }
              
                print("passenger enter");
                pickupbool = false;

            }

        }
        if (pickupbool1)
        {
            print("helloo");

            instantiate = true;
            instantiatefinish = true;
            GameManager.instance.animpeople1 = true;
            GetComponent<RCCCarControllerV2>().GetComponent<Rigidbody>().velocity = Vector3.zero;

            if (Move.peopleindex == 4)
            {
                if (index < GameManager.instance.BusStationParent.transform.childCount - 1 && stationpeople < Move.peopleindex)
                {
                    stationpeople = Move.peopleindex;
                    index++;
                    GameManager.instance.BusStationParent.transform.GetChild(index).gameObject.SetActive(true);
                    GameManager.instance.BusStationParent.transform.GetChild(index - 1).gameObject.SetActive(false);
                    // Second-stop bonus: levels 1, 2, 3 and 5 add 15 seconds, while level 4 and
                    // levels 6 to 10 add 10.
                    if ((gamecomplete.currentlevel - 1) == 0)
                    {
                        gamecomplete.currenttimeoflevel += 15;
                    }
                    if ((gamecomplete.currentlevel - 1) == 1)
                    {
                        gamecomplete.currenttimeoflevel += 15;
                    }
                    if ((gamecomplete.currentlevel - 1) == 2)
                    {
                        gamecomplete.currenttimeoflevel += 15;
                    }
                    if ((gamecomplete.currentlevel - 1) == 3)
                    {
                        gamecomplete.currenttimeoflevel += 10;
                    }
                    if ((gamecomplete.currentlevel - 1) == 4)
                    {
                        gamecomplete.currenttimeoflevel += 15;
                    }
                    if ((gamecomplete.currentlevel - 1) == 5)
                    {
                        gamecomplete.currenttimeoflevel += 10;
                    }
                    if ((gamecomplete.currentlevel - 1) == 6)
                    {
                        gamecomplete.currenttimeoflevel += 10;
                    }
                    if ((gamecomplete.currentlevel - 1) == 7)
                    {
                        gamecomplete.currenttimeoflevel += 10;
                    }
                    if ((gamecomplete.currentlevel - 1) == 8)
                    {
                        gamecomplete.currenttimeoflevel += 10;
                    }
                    if ((gamecomplete.currentlevel - 1) == 9)
                    {
                        gamecomplete.currenttimeoflevel += 10;
                    }
                }
                print("passenger enter");
                pickupbool1 = false;

            }

        }
        if (pickupbool2)
        {
            print("helloo");

            instantiate = true;
            instantiatefinish = true;
            GameManager.instance.animpeople2 = true;
            GetComponent<RCCCarControllerV2>().GetComponent<Rigidbody>().velocity = Vector3.zero;

            if (Move.peopleindex == 6)
            {
                if (index < GameManager.instance.BusStationParent.transform.childCount - 1 && stationpeople < Move.peopleindex)
                {
                    stationpeople = Move.peopleindex;
                    index++;
                    GameManager.instance.BusStationParent.transform.GetChild(index).gameObject.SetActive(true);
                    GameManager.instance.BusStationParent.transform.GetChild(index - 1).gameObject.SetActive(false);
                    // Third-stop bonus: levels 1 to 4 and 8 to 10 add 15 seconds, level 5 adds 12,
                    // level 6 adds 13 and level 7 adds 14.
                    if ((gamecomplete.currentlevel - 1) == 0)
                    {
                        gamecomplete.currenttimeoflevel += 15;
                    }
                    if ((gamecomplete.currentlevel - 1) == 1)
                    {
                        gamecomplete.currenttimeoflevel += 15;
                    }
                    if ((gamecomplete.currentlevel - 1) == 2)
                    {
                        gamecomplete.currenttimeoflevel += 15;
                    }
                    if ((gamecomplete.currentlevel - 1) == 3)
                    {
                        gamecomplete.currenttimeoflevel += 15;
                    }
                    if ((gamecomplete.currentlevel - 1) == 4)
                    {
                        gamecomplete.currenttimeoflevel += 12;
                    }
                    if ((gamecomplete.currentlevel - 1) == 5)
                    {
                        gamecomplete.currenttimeoflevel += 13;
                    }
                    if ((gamecomplete.currentlevel - 1) == 6)
                    {
                        gamecomplete.currenttimeoflevel += 14;
                    }
                    if ((gamecomplete.currentlevel - 1) == 7)
                    {
                        gamecomplete.currenttimeoflevel += 15;
                    }
                    if ((gamecomplete.currentlevel - 1) == 8)
                    {
                        gamecomplete.currenttimeoflevel += 15;
                    }
                    if ((gamecomplete.currentlevel - 1) == 9)
                    {
                        gamecomplete.currenttimeoflevel += 15;
                    }
                }

            }
            print("passenger enter");
            pickupbool2 = false;
          
        }
        // Same steps as the third stop, reusing animpeople2, but it waits for a boarding count of
        // 8 and adds no time.
        if(walkbool)
        {
            print("helloo");

            instantiate = true;
            instantiatefinish = true;
            GameManager.instance.animpeople2 = true;
            GetComponent<RCCCarControllerV2>().GetComponent<Rigidbody>().velocity = Vector3.zero;

            if (Move.peopleindex == 8)
            {
                if (index < GameManager.instance.BusStationParent.transform.childCount - 1 && stationpeople < Move.peopleindex)
                {
                    stationpeople = Move.peopleindex;
                    index++;
                    GameManager.instance.BusStationParent.transform.GetChild(index).gameObject.SetActive(true);
                    GameManager.instance.BusStationParent.transform.GetChild(index - 1).gameObject.SetActive(false);

                }
            }
            print("passenger enter");
            walkbool = false;

        }
    }
    /// <summary>
    /// Spawns three passengers (i = 0, 1, 2) with a 2-second wait before each, so roughly six
    /// seconds pass before the bus is released. The integer Random.Range(0, 2) returns 0 or 1, so
    /// each passenger uses one of the two prefabs.
    /// </summary>
    public IEnumerator instanciatePeople()
    {

        if (instantiate == true)
        {
            for (var i = 0; i <= 2; i++)
            {
                print("kse ho");
                yield return new WaitForSeconds(2f);
                int choice = Random.Range(0, 2);

                if (choice == 0)
                {
                    GameObject go = Instantiate(GameManager.instance.peopleprefab1, target.position, target.rotation) as GameObject;
                    go.GetComponent<Animator>().SetBool("Walk", true);
                    go.GetComponent<Animator>().SetBool("Walk1", true);
                    // A passenger who steps out must not walk back to the bus, so Move is off on
                    // the spawned copy.
                    go.GetComponent<Move>().enabled = false;
                    StartCoroutine(stopwalk(go));
                }
                if (choice == 1)
                {
                    GameObject pn = Instantiate(GameManager.instance.Peopleprefab, target.position, target.rotation) as GameObject;
                    pn.GetComponent<Animator>().SetBool("Walk", true);
                    pn.GetComponent<Animator>().SetBool("Walk1", true);
                    pn.GetComponent<Move>().enabled = false;
                    StartCoroutine(stopwalk(pn));
                }

            }
           
            // Turns physics back on after the last spawn, undoing the freeze set by Drop1, and
            // clears the flag so this run ends.
            gameObject.GetComponent<Rigidbody>().isKinematic = false;
            instantiate = false;

        }
    }
    /// <summary>
    /// Shows GameManager's Text while the light reports redLight and hides it otherwise.
    /// </summary>
    public void stoptext()
    {
        if (TrafficLightsControl1.instance.redLight)
        {
            GameManager.instance.Text.SetActive(true);
            print("chal gyi red batti");
        }
        if (!TrafficLightsControl1.instance.redLight)
        {
            GameManager.instance.Text.SetActive(false);
            print("ni chlna signal");
        }

    }
    /// <summary>
    /// Runs the same three timed spawns as instanciatePeople, started by Drop. It then marks the
    /// level complete through GameManager.
    /// </summary>
    public IEnumerator FinishPeopleIntansitate()
    {
        if (instantiatefinish == true)
        {
            for (var i = 0; i <= 2; i++)
            {
                print("kse ho");
                yield return new WaitForSeconds(2f);
                int choice = Random.Range(0, 2);

                if (choice == 0)
                {
                    GameObject go = Instantiate(GameManager.instance.peopleprefab1, target.position, target.rotation) as GameObject;
                    go.GetComponent<Animator>().SetBool("Walk", true);
                    go.GetComponent<Animator>().SetBool("Walk1", true);
                    go.GetComponent<Move>().enabled = false;
                    StartCoroutine(stopwalk(go));
                }
                if (choice == 1)
                {
                    GameObject pn = Instantiate(GameManager.instance.Peopleprefab, target.position, target.rotation) as GameObject;
                    pn.GetComponent<Animator>().SetBool("Walk", true);
                    pn.GetComponent<Animator>().SetBool("Walk1", true);
                    pn.GetComponent<Move>().enabled = false;
                    StartCoroutine(stopwalk(pn));
                }
                if (choice == 2)
                {
                    GameObject pm = Instantiate(GameManager.instance.Peopleprefab, target.position, target.rotation) as GameObject;
                    pm.GetComponent<Animator>().SetBool("Walk1", true);
                    pm.GetComponent<Animator>().SetBool("Walk2", true);
                    pm.GetComponent<Move>().enabled = false;
                    StartCoroutine(stopwalk(pm));
                }
            }
            instantiatefinish = false;
            // Setting combool keeps Update from calling Drop again while the bus is still on the
            // finish pad.
            combool = true;
            print(combool);

            if (combool == true)
            {
                GameManager.instance.LevelComplete();
                print("level complete ttrue hua h ");
            }
           
        }
        
        
    }
    /// <summary>
    /// With timei at its start value of 1, the first call waits 2 seconds, the second 3 and the
    /// third 4.
    /// </summary>
    IEnumerator stopwalk(GameObject obj)
    {
        // timei is shared by every passenger and rises by one per call, so each spawned passenger
        // walks a second longer than the one before and they stop apart.
        timei++;
        
        yield return new WaitForSeconds(timei);
        // Stops the walk on this spawned instance. Its Move was already disabled when it spawned.
        obj.GetComponent<Move>().enabled = false;
        // Turning off both walk bools returns the spawned passenger's animator from walking.
        obj.GetComponent<Animator>().SetBool("Walk", false);
        obj.GetComponent<Animator>().SetBool("Walk1", false);
    }

    /// <summary>
    /// Handles three signal sets, with no suffix, suffix 1 and suffix 2. Entering signalcheck
    /// disables it, enables that set's stop and TextStop, and starts polling the light. Entering
    /// stop or TextStop stops polling, disables what was entered and re-enables signalcheck, so
    /// each signal is checked once per approach. FindGameObjectWithTag returns a single object, so
    /// each tag should belong to one object in the scene.
    /// </summary>
    public void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag == "stop")
        {
          
                UnityEngine.Debug.Log("signel followed");
                // Switching off the crossed line together with TextStop keeps a second trigger in
                // the same set from firing until the bus comes back through signalcheck.
                coll.gameObject.GetComponent<BoxCollider>().enabled = false;
                GameObject.FindGameObjectWithTag("TextStop").GetComponent<BoxCollider>().enabled = false;
                GameObject.FindGameObjectWithTag("signalcheck").GetComponent<BoxCollider>().enabled = true;
            

            signalstopbool = false;
        }
        else if (coll.gameObject.tag == "signalcheck")
        {
                coll.gameObject.GetComponent<BoxCollider>().enabled = false;
                GameObject.FindGameObjectWithTag("stop").GetComponent<BoxCollider>().enabled = true;
                GameObject.FindGameObjectWithTag("TextStop").GetComponent<BoxCollider>().enabled = true;

            
            // Shows the text at once on entry rather than waiting for the next FixedUpdate poll.
            if (TrafficLightsControl1.instance.red)
            {
                GameManager.instance.Text.SetActive(true);
            }
            signalstopbool = true;
        }
       if(coll.gameObject.tag=="TextStop")
        {
            signalstopbool = false;
            coll.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.FindGameObjectWithTag("signalcheck").GetComponent<BoxCollider>().enabled = true;
            print("issue");
        }
        // Runs after the stop block above has already swapped the colliders, so a red light fails
        // the level in the same call. The tag of the entered collider still matches even though
        // its collider is now off.
        if (coll.gameObject.tag == "stop" && TrafficLightsControl1.instance.redLight)
        {
            GameManager.instance.levelfail();
        }
        // Second signal set; same steps as the first, using the tags with suffix 1.
        if (coll.gameObject.tag == "stop1")
        {

            UnityEngine.Debug.Log("signel followed");
            coll.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.FindGameObjectWithTag("TextStop1").GetComponent<BoxCollider>().enabled = false;
            GameObject.FindGameObjectWithTag("signalcheck1").GetComponent<BoxCollider>().enabled = true;


            signalstopbool = false;
        }
        else if (coll.gameObject.tag == "signalcheck1")
        {
            coll.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.FindGameObjectWithTag("stop1").GetComponent<BoxCollider>().enabled = true;
            GameObject.FindGameObjectWithTag("TextStop1").GetComponent<BoxCollider>().enabled = true;


            if (TrafficLightsControl1.instance.red)
            {
                GameManager.instance.Text.SetActive(true);
            }
            signalstopbool = true;
        }
        if(coll.gameObject.tag=="TextStop1")
        {
            signalstopbool = false;
            coll.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.FindGameObjectWithTag("signalcheck1").GetComponent<BoxCollider>().enabled = true;
        }
        if (coll.gameObject.tag == "stop1" && TrafficLightsControl1.instance.redLight)
        {
            GameManager.instance.levelfail();
        }

        // Third signal set; same steps as the first, using the tags with suffix 2.
        if (coll.gameObject.tag == "stop2")
        {

            UnityEngine.Debug.Log("signel followed");
            coll.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.FindGameObjectWithTag("TextStop2").GetComponent<BoxCollider>().enabled = false;
            GameObject.FindGameObjectWithTag("signalcheck2").GetComponent<BoxCollider>().enabled = true;


            signalstopbool = false;
        }
        else if (coll.gameObject.tag == "signalcheck2")
        {
            coll.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.FindGameObjectWithTag("stop2").GetComponent<BoxCollider>().enabled = true;
            GameObject.FindGameObjectWithTag("TextStop2").GetComponent<BoxCollider>().enabled = true;


            if (TrafficLightsControl1.instance.red)
            {
                GameManager.instance.Text.SetActive(true);
            }
            signalstopbool = true;
        }
        if (coll.gameObject.tag == "TextStop2")
        {
            signalstopbool = false;
            coll.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.FindGameObjectWithTag("signalcheck2").GetComponent<BoxCollider>().enabled = true;
        }
        // As with the other sets, crossing this stop line while redLight is set fails the level.
        if (coll.gameObject.tag == "stop2" && TrafficLightsControl1.instance.redLight)
        {
            GameManager.instance.levelfail();
        }

    }


}
