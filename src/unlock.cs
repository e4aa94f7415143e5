/*
 * Each time this object is enabled, it raises the saved unlock count, adds 200 to saved earnings,
 * then shows a video ad.
 */
using UnityEngine;

public class unlock : MonoBehaviour
{
    private void OnEnable()
    {
        // The value is only raised, never lowered, so replaying an earlier level keeps later
        // unlocks.
        if (PlayerPrefs.GetInt("UnlockedLevels") < levels.levelno + 1)
        {
            PlayerPrefs.SetInt("UnlockedLevels", levels.levelno + 1);
        }



        PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 200);


        
        

        adstest.Instance.Show_videoAD();


      

    }

    private void OnDisable()
    {
       
    }

    

   
   
   

   
}
