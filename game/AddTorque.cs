/*
 * Drives a four-wheeled car through its wheel colliders: Gas, GasStop, Brake and BrakeStop set
 * flags, and Update turns those flags into motor and brake torque on the four colliders each
 * frame. Start compares the car object's name with the saved human player name to tell the
 * player's car from an opponent's. The set methods called from raceStarted use that result to read
 * the matching saved upgrade levels from PlayerPrefs, and from them fix engine torque, brake
 * torque, suspension, centre of mass and mass. Awake must find a scene object named menu, whose
 * GeneralManager holds Update back until the race has started.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AddTorque : MonoBehaviour {
    public WheelCollider wheelColliderRightRear;
    public WheelCollider wheelColliderLeftRear;
    public WheelCollider wheelColliderLeft;
    public WheelCollider wheelColliderRight;
    public Transform wheelMesh1;
    public Transform wheelMesh2;
    public Transform wheelMesh3;
    public Transform wheelMesh4;
    public GameObject menu;
    public GeneralManager generalManager;
    public AudioSource carAudioSource;
    public GameObject car;
    /// <summary>
    /// Once toggleGasOn sets this to 1, Update clears gas and breaks every frame, so the car only
    /// coasts until something sets it back to 0.
    /// </summary>
    public int toggleGas = 0;
    public float toggleGasTimer = 0;
    private object rotationy;
    /// <summary>
    /// 1 while held, else 0; Update only reacts to 0 or 1, so any other value leaves the wheels as
    /// they were.
    /// </summary>
    public int gas;
    /// <summary>
    /// Holds 1 while the brake is held and 0 otherwise; with gas at 0 it selects braking, or
    /// reverse once the car has slowed to 1 unit per second.
    /// </summary>
    public int breaks;
    private int showUI;
    /// <summary>
    /// Scales every drive and reverse torque in Update; it stays 1 until setTorque replaces it.
    /// </summary>
    private float engineTorqueVal = 1f;
    /// <summary>
    /// Brake torque put on all four wheels while braking; it stays 400 until setBrakes replaces it.
    /// </summary>
    private float brakesVal = 400f;
    public float brakeFactor;
    public float torqueFactor;
    public float rightFrontRPM;
    public float leftFrontRPM;
    private float GuiScaleX = Screen.width / 100f;
    private float GuiScaleY = Screen.height / 100f;
    private int isPlayingSound;
    /// <summary>
    /// Set to 1 when braking near standstill and cleared only by Gas, so once the car is reversing,
    /// holding the brake keeps it reversing until gas is pressed again.
    /// </summary>
    private int isRevShift;
    private string humanPlayerName;
    /// <summary>
    /// Model index read in Start and -1 before that. Below 3 only the front pair is driven; 3 and
    /// above drive all four wheels.
    /// </summary>
    private int carPrefabId = -1;
    private int isHumanCar = -1;

    /// <summary>
    /// An opponent's model index is keyed by its own object name. A missing PlayerPrefs key reads
    /// as 0, which selects the first model.
    /// </summary>
    public virtual void Start() {
        toggleGas = 0;
        toggleGasTimer = 0;
        humanPlayerName = PlayerPrefs.GetString("HumanPlayerName");
        showUI = 0;
        gas = 0;
        breaks = 0;
        if (car.name.CompareTo("inRaceCar" + humanPlayerName) == 0) {
            carPrefabId = PlayerPrefs.GetInt("PlayerSetHood");
            isHumanCar = 1;
        } else {
            carPrefabId = PlayerPrefs.GetInt("OpoCar" + car.name);
            isHumanCar = 0;
        }
    }

    /// <summary>
    /// Runs before Start, so generalManager is set before any Update. If no object named menu
    /// exists, menu is null and the GetComponent call throws.
    /// </summary>
    public virtual void Awake() {
        menu = GameObject.Find("menu");
        generalManager = menu.GetComponent("GeneralManager") as GeneralManager;
    }

    public virtual void Brake() => breaks = 1;

    public virtual void BrakeStop() => breaks = 0;

    /// <summary>
    /// Clearing isRevShift here is what takes the car out of reverse.
    /// </summary>
    public virtual void Gas() {
        gas = 1;
        isRevShift = 0;
    }

    public virtual void GasStop() {
        gas = 0;
        torqueFactor = 0;
    }

    public virtual void Update() {
        // Without a GeneralManager the car can be driven at once; with one, nothing moves until
        // raceStarted is true.
        if (generalManager != null && !generalManager.raceStarted) return;
        // Tapers torque above 15 units per second: the factor is 0.5 at 30 and 0.25 at 60. At rest
        // the division gives infinity, and the negated comparison below also catches that (and
        // NaN), clamping the factor to 1.
        float speedFactor = 15f / rigidbody.velocity.magnitude;
        if (!(speedFactor <= 1f)) speedFactor = 1f;
        if (toggleGas == 1) {
            gas = 0;
            breaks = 0;
        }

        float torque;
        // Gas wins over the brake: if both flags are 1, this branch runs and releases every brake.
        // Example: model 0 at engine level 0 gives engineTorqueVal 1.05 × 0.72 = 0.756, so below
        // 15 units per second each front wheel gets 340 × 0.756 ≈ 257.
        if (gas == 1) {
            wheelColliderLeft.brakeTorque = 0;
            wheelColliderRight.brakeTorque = 0;
            wheelColliderRightRear.brakeTorque = 0;
            wheelColliderLeftRear.brakeTorque = 0;
            torque = 340 * engineTorqueVal * speedFactor;
            if (carPrefabId < 3) {
                wheelColliderLeft.motorTorque = torque;
                wheelColliderRight.motorTorque = torque;
                wheelColliderRightRear.motorTorque = 0;
                wheelColliderLeftRear.motorTorque = 0;
            } else {
                // Models 3 and up split the drive: 300 × engineTorqueVal × speedFactor goes to the
                // front pair and 240 × the same product to the rear pair.
                torque = 300 * engineTorqueVal * speedFactor;
                wheelColliderLeft.motorTorque = torque;
                wheelColliderRight.motorTorque = torque;
                torque = 240 * engineTorqueVal * speedFactor;
                wheelColliderRightRear.motorTorque = torque;
                wheelColliderLeftRear.motorTorque = torque;
            }
        } else if (breaks == 0 && gas == 0) {
            if (car.audio.isPlaying) car.audio.Stop();
            wheelColliderRightRear.brakeTorque = 0;
            wheelColliderLeftRear.brakeTorque = 0;
            wheelColliderRight.motorTorque = 0;
            wheelColliderLeft.motorTorque = 0;
            wheelColliderRightRear.motorTorque = 0;
            wheelColliderLeftRear.motorTorque = 0;
        } else if (breaks == 1 && gas == 0) {
            if (car.audio.isPlaying) car.audio.Stop();
            // At or below 1 unit per second the brake latches reverse through isRevShift.
            if (!(Mathf.Abs(car.rigidbody.velocity.magnitude) > 1f)) isRevShift = 1;
            if (isRevShift == 0) {
                wheelColliderRight.brakeTorque = brakesVal;
                wheelColliderLeft.brakeTorque = brakesVal;
                wheelColliderRightRear.brakeTorque = brakesVal;
                wheelColliderLeftRear.brakeTorque = brakesVal;
                wheelColliderRight.motorTorque = 0;
                wheelColliderLeft.motorTorque = 0;
                wheelColliderRightRear.motorTorque = 0;
                wheelColliderLeftRear.motorTorque = 0;
            } else {
                // Reverse drives only the rear wheels and releases all brakes.
                wheelColliderRight.motorTorque = 0;
                wheelColliderLeft.motorTorque = 0;
                wheelColliderLeftRear.motorTorque = -200 * engineTorqueVal * speedFactor;
                wheelColliderRightRear.motorTorque = -200 * engineTorqueVal * speedFactor;
                wheelColliderLeft.brakeTorque = 0;
                wheelColliderRight.brakeTorque = 0;
                wheelColliderRightRear.brakeTorque = 0;
                wheelColliderLeftRear.brakeTorque = 0;
            }
        }
    }

    /// <summary>
    /// Applies all saved upgrades in one pass. Until it is called, Update uses engineTorqueVal 1,
    /// brakesVal 400 and the colliders' and body's own settings.
    /// </summary>
    public virtual void raceStarted() {
        showUI = 1;
        setTorque();
        setBrakes();
        setSuspension();
        setWheel();
        setCenterOfMass();
        setWeight();
    }

    public virtual void raceOver() => showUI = 0;

    public virtual void pause() => showUI = 0;

    public virtual void resume() => showUI = 1;

    public virtual void toggleGasOn() => toggleGas = 1;

    /// <summary>
    /// engineTorqueVal is the engine-level multiplier times the model factor; for example, model 5
    /// at engine level 3 gives 1.29 × 1.12 ≈ 1.445. A model index outside 0–5 leaves carFactor at
    /// 0, so any engine level from 0 to 4 yields zero drive. An engine level outside 0–4 keeps the
    /// previous value.
    /// </summary>
    public virtual void setTorque() {
        int engineLevel;
        int carId;
        if (car.name.CompareTo("inRaceCar" + humanPlayerName) == 0) {
            engineLevel = PlayerPrefs.GetInt("PlayerSetEngine");
            carId = PlayerPrefs.GetInt("PlayerSetHood");
        } else {
            engineLevel = PlayerPrefs.GetInt("OpoTorque" + car.name);
            carId = PlayerPrefs.GetInt("OpoCar" + car.name);
        }

        float carFactor = 0;
        if (carId == 0) carFactor = 0.72f;
        if (carId == 1) carFactor = 0.74f;
        if (carId == 2) carFactor = 0.8f;
        if (carId == 3) carFactor = 0.9f;
        if (carId == 4) carFactor = 1.02f;
        if (carId == 5) carFactor = 1.12f;
        if (engineLevel == 0) engineTorqueVal = 1.05f * carFactor;
        if (engineLevel == 1) engineTorqueVal = 1.16f * carFactor;
        if (engineLevel == 2) engineTorqueVal = 1.22f * carFactor;
        if (engineLevel == 3) engineTorqueVal = 1.29f * carFactor;
        if (engineLevel == 4) engineTorqueVal = 1.12f * carFactor;
    }

    /// <summary>
    /// Only the human car maps a level from 0 to 3 to a brake torque; any other level keeps
    /// brakesVal as it was. The opponent branch only reads and logs its level, so brakesVal is left
    /// unchanged.
    /// </summary>
    public virtual void setBrakes() {
        int brakeLevel;
        if (car.name.CompareTo("inRaceCar" + humanPlayerName) == 0) {
            brakeLevel = PlayerPrefs.GetInt("PlayerSetBrakes");
            if (brakeLevel == 0) brakesVal = 300;
            if (brakeLevel == 1) brakesVal = 420;
            if (brakeLevel == 2) brakesVal = 530;
            if (brakeLevel == 3) brakesVal = 680;
        } else {
            brakeLevel = PlayerPrefs.GetInt("OpoBrake" + car.name);
            Debug.Log("Melvelin Log Car name:" + car.name + " Brakes :" + brakeLevel);
        }
    }

    /// <summary>
    /// Picks travel distance, damper and spring from the suspension level, with models 1 and 2
    /// overriding the general values at each level. The same set is then written to all four
    /// wheels. Example: level 1 on model 2 gives distance 0.53, damper 340 and spring 3000. A level
    /// outside 0–3 keeps the starting values 0.4, 100 and 4000.
    /// </summary>
    public virtual void setSuspension() {
        int carId;
        int suspensionLevel;
        if (car.name.CompareTo("inRaceCar" + humanPlayerName) == 0) {
            carId = PlayerPrefs.GetInt("PlayerSetHood");
            suspensionLevel = PlayerPrefs.GetInt("PlayerSetSuspension");
        } else {
            carId = PlayerPrefs.GetInt("OpoCar" + car.name);
            suspensionLevel = PlayerPrefs.GetInt("OpoSusp" + car.name);
        }

        float distance = 0.4f;
        int damper = 100;
        int spring = 4000;
        int target = 0;
        if (suspensionLevel == 0) {
            distance = 0.35f;
            damper = 240;
            spring = 4500;
            target = 0;
            if (carId == 1) {
                distance = 0.7f;
                damper = 240;
                spring = 2500;
                target = 0;
            }
            if (carId == 2) {
                distance = 0.7f;
                damper = 240;
                spring = 2000;
                target = 0;
            }
        }
        if (suspensionLevel == 1) {
            distance = 0.3f;
            damper = 340;
            spring = 5300;
            target = 0;
            if (carId == 1) {
                distance = 0.53f;
                damper = 340;
                spring = 3500;
                target = 0;
            }
            if (carId == 2) {
                distance = 0.53f;
                damper = 340;
                spring = 3000;
                target = 0;
            }
        }
        if (suspensionLevel == 2) {
            distance = 0.25f;
            damper = 340;
            spring = 6000;
            target = 0;
            if (carId == 1) {
                distance = 0.35f;
                damper = 440;
                spring = 8000;
                target = 0;
            }
            if (carId == 2) {
                distance = 0.35f;
                damper = 240;
                spring = 4500;
                target = 0;
            }
        }
        if (suspensionLevel == 3) {
            distance = 0.21f;
            damper = 340;
            spring = 7000;
            target = 0;
            if (carId == 1) {
                distance = 0.23f;
                damper = 340;
                spring = 6500;
                target = 0;
            }
            if (carId == 2) {
                distance = 0.25f;
                damper = 240;
                spring = 6500;
                target = 0;
            }
        }
        wheelColliderLeft.suspensionDistance = distance;
        // JointSpring is a struct, so suspensionSpring returns a copy; each field must be changed
        // on the copy and written back, or the change is lost. The same read-modify-write repeats
        // for every wheel below.
        JointSpring leftSpring = wheelColliderLeft.suspensionSpring;
        leftSpring.damper = damper;
        wheelColliderLeft.suspensionSpring = leftSpring;
        leftSpring = wheelColliderLeft.suspensionSpring;
        leftSpring.spring = spring;
        wheelColliderLeft.suspensionSpring = leftSpring;
        leftSpring = wheelColliderLeft.suspensionSpring;
        leftSpring.targetPosition = target;
        wheelColliderLeft.suspensionSpring = leftSpring;

        wheelColliderLeftRear.suspensionDistance = distance;
        JointSpring leftRearSpring = wheelColliderLeftRear.suspensionSpring;
        leftRearSpring.damper = damper;
        wheelColliderLeftRear.suspensionSpring = leftRearSpring;
        leftRearSpring = wheelColliderLeftRear.suspensionSpring;
        leftRearSpring.spring = spring;
        wheelColliderLeftRear.suspensionSpring = leftRearSpring;
        leftRearSpring = wheelColliderLeftRear.suspensionSpring;
        leftRearSpring.targetPosition = target;
        wheelColliderLeftRear.suspensionSpring = leftRearSpring;

        wheelColliderRight.suspensionDistance = distance;
        JointSpring rightSpring = wheelColliderRight.suspensionSpring;
        rightSpring.damper = damper;
        wheelColliderRight.suspensionSpring = rightSpring;
        rightSpring = wheelColliderRight.suspensionSpring;
        rightSpring.spring = spring;
        wheelColliderRight.suspensionSpring = rightSpring;
        rightSpring = wheelColliderRight.suspensionSpring;
        rightSpring.targetPosition = target;
        wheelColliderRight.suspensionSpring = rightSpring;

        wheelColliderRightRear.suspensionDistance = distance;
        JointSpring rightRearSpring = wheelColliderRightRear.suspensionSpring;
        rightRearSpring.damper = damper;
        wheelColliderRightRear.suspensionSpring = rightRearSpring;
        rightRearSpring = wheelColliderRightRear.suspensionSpring;
        rightRearSpring.spring = spring;
        wheelColliderRightRear.suspensionSpring = rightRearSpring;
        rightRearSpring = wheelColliderRightRear.suspensionSpring;
        rightRearSpring.targetPosition = target;
        wheelColliderRightRear.suspensionSpring = rightRearSpring;
    }

    /// <summary>
    /// Models 0–5 put the centre of mass on the body's axis, lower for higher models, down to -0.98
    /// for model 5. Any other index keeps the first value, which also sits 1 unit forward.
    /// </summary>
    public virtual void setCenterOfMass() {
        int carId;
        if (car.name.CompareTo("inRaceCar" + humanPlayerName) == 0) carId = PlayerPrefs.GetInt("PlayerSetHood"); else carId = PlayerPrefs.GetInt("OpoCar" + car.name);
        car.rigidbody.centerOfMass = new Vector3(0f, -0.5f, 1f);
        if (carId == 0) car.rigidbody.centerOfMass = new Vector3(0f, -0.7f, 0f);
        if (carId == 1) car.rigidbody.centerOfMass = new Vector3(0f, -0.7f, 0f);
        if (carId == 2) car.rigidbody.centerOfMass = new Vector3(0f, -0.6f, 0f);
        if (carId == 3) car.rigidbody.centerOfMass = new Vector3(0f, -0.8f, 0f);
        if (carId == 4) car.rigidbody.centerOfMass = new Vector3(0f, -0.85f, 0f);
        if (carId == 5) car.rigidbody.centerOfMass = new Vector3(0f, -0.98f, 0f);
    }

    /// <summary>
    /// Each weight level lightens the car. For models 3–5, levels 1–3 are exactly 88%, 82% and 78%
    /// of the level-0 mass; model 3, for example, goes 1800, 1584, 1476, 1404. A model or level
    /// outside the table leaves the mass unchanged.
    /// </summary>
    public virtual void setWeight() {
        int carId;
        int weightLevel;
        if (car.name.CompareTo("inRaceCar" + humanPlayerName) == 0) {
            carId = PlayerPrefs.GetInt("PlayerSetHood");
            weightLevel = PlayerPrefs.GetInt("PlayerSetWeight");
        } else {
            carId = PlayerPrefs.GetInt("OpoCar" + car.name);
            weightLevel = PlayerPrefs.GetInt("OpoWeight" + car.name);
        }

        if (carId == 0) {
            if (weightLevel == 0) car.rigidbody.mass = 2500;
            if (weightLevel == 1) car.rigidbody.mass = 2300;
            if (weightLevel == 2) car.rigidbody.mass = 2150;
            if (weightLevel == 3) car.rigidbody.mass = 2000;
        }
        if (carId == 1) {
            if (weightLevel == 0) car.rigidbody.mass = 2300;
            if (weightLevel == 1) car.rigidbody.mass = 2050;
            if (weightLevel == 2) car.rigidbody.mass = 1900;
            if (weightLevel == 3) car.rigidbody.mass = 1750;
        }
        if (carId == 2) {
            if (weightLevel == 0) car.rigidbody.mass = 2000;
            if (weightLevel == 1) car.rigidbody.mass = 1800;
            if (weightLevel == 2) car.rigidbody.mass = 1650;
            if (weightLevel == 3) car.rigidbody.mass = 1500;
        }
        if (carId == 3) {
            if (weightLevel == 0) car.rigidbody.mass = 1800;
            if (weightLevel == 1) car.rigidbody.mass = 1584;
            if (weightLevel == 2) car.rigidbody.mass = 1476;
            if (weightLevel == 3) car.rigidbody.mass = 1404;
        }
        if (carId == 4) {
            if (weightLevel == 0) car.rigidbody.mass = 1700;
            if (weightLevel == 1) car.rigidbody.mass = 1496;
            if (weightLevel == 2) car.rigidbody.mass = 1394;
            if (weightLevel == 3) car.rigidbody.mass = 1326;
        }
        if (carId == 5) {
            if (weightLevel == 0) car.rigidbody.mass = 1600;
            if (weightLevel == 1) car.rigidbody.mass = 1408;
            if (weightLevel == 2) car.rigidbody.mass = 1312;
            if (weightLevel == 3) car.rigidbody.mass = 1248;
        }
    }

    public virtual void setWheel() {
    }
}
