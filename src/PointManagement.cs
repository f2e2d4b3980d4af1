/*
 * Chooses which mission points appear in the scene at start. When the "BossRescue" PlayerPrefs
 * flag is 1, Start picks one of three layouts at random and activates its regular points, their
 * extra counterparts, one BossPoint and one Boss_2Point. It then shows Harry_Point only while
 * "PoliceMissile" is below 1; when the flag is not 1, it deactivates most points instead. Nothing
 * is deactivated in the flag-on path, so points outside the chosen layout keep whatever active
 * state the scene gave them.
 */
using UnityEngine;

public class PointManagement : MonoBehaviour
{
    [Separator("POINT")]
    public GameObject Point_1Taxi;

    public GameObject Point_1_1Taxi;

    public GameObject Point_1_2Taxi;

    public GameObject Point_2American;

    public GameObject Point_2_1American;

    public GameObject Point_3Helicpter;

    public GameObject Point_4Bus;

    public GameObject Point_4_1FlyBus;

    public GameObject Point_5Ambulance;

    public GameObject Point_5_1Ambulance;

    public GameObject Point_6Bike;

    public GameObject Point_7Monobike;

    [Separator("ExtraPoint")]
    public GameObject Point_6_FlyBike;

    public GameObject Point_7_1_MonoBike;

    public GameObject Point_2_AmericanCar;

    public GameObject Point_1_2_Taxi;

    public GameObject Point_4_Bus;

    public GameObject Point_4_1_BusFly;

    public GameObject Point_1_Taxi;

    public GameObject Point_3_Helicopter;

    public GameObject Point_5_1_Ambulance;

    public GameObject Point_2_1_AmericanCar;

    public GameObject Point_5_Ambulance;

    public GameObject Point_1_1_Taxi;

    [Separator("CHARACTER POINT")]
    public GameObject BossPoint_1;

    public GameObject BossPoint_2;

    public GameObject BossPoint_3;

    public GameObject Boss_2Point_1;

    public GameObject Boss_2Point_2;

    public GameObject Boss_2Point_3;


    //For Harry
    public GameObject Harry_Point;

    void Start()
    {
        // Any value other than 1, including a missing key read as 0, takes the deactivation branch
        // below.
        if (PlayerPrefs.GetInt("BossRescue")==1)
        {
            // Integer Random.Range excludes the upper bound, giving 0, 1 or 2, so exactly one of
            // the three layouts runs.
            int rand = Random.Range(0, 3);
            if(rand==0)
            {
                // Layout 0 uses the six numbered points 1 to 6 with their extras, plus BossPoint_1
                // and Boss_2Point_2.
                Point_1Taxi.SetActive(true);
                Point_2American.SetActive(true);
                Point_3Helicpter.SetActive(true);
                Point_4Bus.SetActive(true);
                Point_5Ambulance.SetActive(true);
                Point_6Bike.SetActive(true);

                Point_1_Taxi.SetActive(true);
                Point_2_AmericanCar.SetActive(true);
                Point_3_Helicopter.SetActive(true);
                Point_4_Bus.SetActive(true);
                Point_5_Ambulance.SetActive(true);
                Point_6_FlyBike.SetActive(true);

                BossPoint_1.SetActive(true);
                Boss_2Point_2.SetActive(true);

            }
            else if(rand==1)
            {
                // Layout 1 uses the "_1" variants plus the monobike points, with BossPoint_2 and
                // Boss_2Point_3; it has no helicopter point.
                Point_1_1Taxi.SetActive(true);
                Point_2_1American.SetActive(true);
                Point_4_1FlyBus.SetActive(true);
                Point_5_1Ambulance.SetActive(true);
                Point_7Monobike.SetActive(true);

                Point_1_1_Taxi.SetActive(true);
                Point_2_1_AmericanCar.SetActive(true);
                Point_4_1_BusFly.SetActive(true);
                Point_5_1_Ambulance.SetActive(true);
                Point_7_1_MonoBike.SetActive(true);

                BossPoint_2.SetActive(true);
                Boss_2Point_3.SetActive(true);
            }
            else if(rand==2)
            {
                // Layout 2 mixes base and "_1" points and is the only layout using Point_1_2Taxi;
                // it pairs Boss_2Point_1 with BossPoint_3.
                Point_1_2Taxi.SetActive(true);
                Point_2American.SetActive(true);
                Point_4_1FlyBus.SetActive(true);
                Point_3Helicpter.SetActive(true);
                Point_5_1Ambulance.SetActive(true);
                Point_7Monobike.SetActive(true);
                Point_6Bike.SetActive(true);

                Point_1_2_Taxi.SetActive(true);
                Point_2_AmericanCar.SetActive(true);
                Point_4_1_BusFly.SetActive(true);
                Point_3_Helicopter.SetActive(true);
                Point_5_1_Ambulance.SetActive(true);
                Point_7_1_MonoBike.SetActive(true);
                Point_6_FlyBike.SetActive(true);

                Boss_2Point_1.SetActive(true);
                BossPoint_3.SetActive(true);
            }

            // Same "PoliceMissile" key that gates job 0 in BossPoint_1; once it reaches at least
            // 1, Harry_Point is hidden.
            if(PlayerPrefs.GetInt("PoliceMissile")>=1)
            {
                Harry_Point.SetActive(false);
            }else
            {
                Harry_Point.SetActive(true);
            }
        }
        else
        {
            // This branch leaves Point_1_1Taxi, Point_1_2Taxi, Point_2_1American, Point_4_1FlyBus,
            // Point_5_1Ambulance and Harry_Point in whatever state the scene set.
            Point_1Taxi.SetActive(false);
            Point_2American.SetActive(false);
            Point_3Helicpter.SetActive(false);
            Point_4Bus.SetActive(false);
            Point_5Ambulance.SetActive(false);
            Point_6Bike.SetActive(false);
            Point_7Monobike.SetActive(false);

            BossPoint_1.SetActive(false);
            BossPoint_2.SetActive(false);
            BossPoint_3.SetActive(false);

            Boss_2Point_1.SetActive(false);
            Boss_2Point_2.SetActive(false);
            Boss_2Point_3.SetActive(false);

            Point_6_FlyBike.SetActive(false);
            Point_7_1_MonoBike.SetActive(false);
            Point_2_AmericanCar.SetActive(false);
            Point_1_2_Taxi.SetActive(false);
            Point_4_Bus.SetActive(false);
            Point_4_1_BusFly.SetActive(false);
            Point_1_Taxi.SetActive(false);
            Point_3_Helicopter.SetActive(false); 
            Point_5_1_Ambulance.SetActive(false);
            Point_2_1_AmericanCar.SetActive(false);
            Point_5_Ambulance.SetActive(false);
            Point_1_1_Taxi.SetActive(false);
        }
    }
}
