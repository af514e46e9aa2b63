/*
 * Keeps one menu object alive across scene loads, connects its three buttons, moves between levels
 * and passes events to the current Android activity. Awake stores the instance, hides the object
 * and looks up the buttons. StartGame runs startAction and then hides the buttons, and NextLevel
 * shows only the start button again. nextlevel saves progress in PlayerPrefs and loads the next
 * scene. Every third call also sends GameWin to the activity.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public static MainMenu instance;

    public System.Action startAction;

    /// <summary>
    /// nextlevel counts its calls in chapingCache, and the count resets to 0 when it reaches this
    /// value.
    /// </summary>
    private int chapingIndex = 3;//插屏显示事件变量
    private int chapingCache;

    private Button startBtn;
    private Button moreGamesBtn;
    private Button contactUsBtn;

    private void Awake()
    {

        Application.targetFrameRate = 30;
        DontDestroyOnLoad(this.gameObject);
        instance = this;
        this.gameObject.SetActive( false);

        // The children are found by name, so if one is renamed, Find returns null and GetComponent
        // throws here.
        startBtn = transform.Find("StartBtn").GetComponent<Button>();
        moreGamesBtn = transform.Find("MoreGames").GetComponent<Button>();
        contactUsBtn = transform.Find("ContactUs").GetComponent<Button>();

        moreGamesBtn.onClick.AddListener(MoreGamesCallBack);
        contactUsBtn.onClick.AddListener(ContactUsCallBack);

        startBtn.onClick.AddListener(StartGame);
        
    }

    public void nextlevel()//胜利按钮
    {
        // Tracing from 0, the count goes 1, 2, 3, then matches and resets, so GameWin is sent on
        // calls 3, 6, 9 and so on.
        chapingCache++;

        if (chapingCache == chapingIndex)
        {
            chapingCache = 0;
            Debug.Log("插屏");

            using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("GameWin");
            }



        }

        // From level 30 on the saved level keeps rising, but a random scene with build index 1 to 30
        // is loaded, since the int Range excludes 31.
        if (PlayerPrefs.GetInt("level")>=30) 
        {
            PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level")+1);
            SceneManager.LoadScene(Random.Range(1,31));
        }
        else
        {
            // Below 30, the saved level is the next build index: from scene 5, level becomes 6 and
            // scene 6 loads.
            PlayerPrefs.SetInt("level", SceneManager.GetActiveScene().buildIndex + 1);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
           
      
    }

    private void Update()
    {
       
      

    }

    public void restartlevel()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
  
    public void resurgence()//复活
    {
     
        // The player is restored in the scene before GameResurgence is sent to the activity.
        this.ResurgenceSuccess();

        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jo = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            jo.Call("GameResurgence");
        }
    }
    
    public void ResurgenceSuccess()//复活成功
    {
        // Each line looks up the object named "player", which must carry both player and reached
        // components.
        GameObject.Find("player").GetComponent<player>().regen();
        GameObject.Find("player").GetComponent<reached>().losspanel.SetActive(false);
        GameObject.Find("player").GetComponent<player>().spline.enabled = true;
        GameObject.Find("player").GetComponent<player>().cameraspline.enabled = true;
    }

  


    public void PrivacyPolicy()
    {
        Application.OpenURL("https://privacy.example/privacy-policy.html");
    }

    public void Ads()
    {

    }

    

    public void Vibrations()
    {

    }

    public void StartGame()//开始按钮
    {
        // startAction must be assigned before the click, because a null delegate throws here and
        // the buttons then stay visible.
        this.startAction();
        startBtn.gameObject.SetActive(false);
        moreGamesBtn.gameObject.SetActive(false);
        contactUsBtn.gameObject.SetActive(false);
    }

    public void NextLevel()
    {

        startBtn.gameObject.SetActive(true);
        moreGamesBtn.gameObject.SetActive(false);
        contactUsBtn.gameObject.SetActive(false);

    }

    private void MoreGamesCallBack()
    {
        // Calls the activity method of the same name, as ContactUsCallBack does.
        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jo = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            jo.Call("MoreGames");
        }
    }

    private void ContactUsCallBack()
    {
        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jo = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            jo.Call("ContactUs");
        }
    }
}
