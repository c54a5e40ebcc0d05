/*
 * Lets the player browse a row of gun images in the store, showing each gun's power, magazine and
 * fire-rate values on three sliders. The selected index is saved under the PlayerPrefs key
 * "gunNUM". next and previous move the private index, the buy handler reads "gunNUM" back to show
 * a price, and yes_no closes or reopens the purchase popup. power, magzine, firerate and img share
 * that one index, so the first three arrays must be at least as long as img. price is read at
 * gunNUM minus one.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIstore : MonoBehaviour {

    public GameObject storePanel;
   public  GameObject Popup;
    public GameObject label;
    public GameObject label2;
    public int[] price;
    public Slider[] slidrs;
    public float[] power;
    public float[] magzine;
    public float[] firerate;
    public GameObject[] img;
    public GameObject btnbuy;
    /// <summary>
    /// Starts at 0, so the first gun is selected when the scene loads.
    /// </summary>
    int indx;
    public Text buy;
    public Text pri;


    void Start ()
    {
        // Slider order matters: element 0 is power, 1 is magazine and 2 is fire rate, the same
        // order next and previous use.
        slidrs[0].value = power[indx];
        slidrs[1].value = magzine[indx];
        slidrs[2].value = firerate[indx];
    }
    void Update()
    {
    
    }
    public void next()
    {

        // Stops at the last image. At that end indx stays where it is, img[indx] is shown again
        // and img[indx-1] is hidden.
        if (indx<img.Length-1)
        {
            indx++;
        }
        slidrs[0].value = power[indx];
        slidrs[1].value = magzine[indx];
        slidrs[2].value = firerate[indx];
        img[indx].SetActive(true);
        // Hides the image just left. For example, moving from 1 to 2 shows img[2] and hides
        // img[1].
        img[indx - 1].SetActive(false);
        PlayerPrefs.SetInt("gunNUM", indx);
        Popup.SetActive(false);
        label.SetActive(false);
        // True whenever indx is 1 or more, so the buy controls appear for every gun except index
        // 0.
        if (indx>=1||indx>=2|| indx >= 3|| indx>=4|| indx >= 5)
        {
            btnbuy.SetActive(true);
            buy.gameObject.SetActive(true);
        }
        else
        {
            btnbuy.SetActive(false);
            buy.gameObject.SetActive(false);
        }
       
    }
    public void previous()
    {
        if (indx>0)
        {
            indx--;
        }
        slidrs[0].value = power[indx];
        slidrs[1].value = magzine[indx];
        slidrs[2].value = firerate[indx];
        img[indx].SetActive(true);
        // At index 0 previous keeps 0, shows img[0] and hides img[1], so img needs at least two
        // entries.
        img[indx + 1].SetActive(false);
        PlayerPrefs.SetInt("gunNUM", indx);
        Popup.SetActive(false);
        label.SetActive(false);
        if (indx >= 1 || indx >= 2 || indx >= 3 || indx >= 4 || indx >= 5)
        {
            btnbuy.SetActive(true);
            buy.gameObject.SetActive(true);
        }
        else
        {
            btnbuy.SetActive(false);
            buy.gameObject.SetActive(false);
        }
    }
    public void BUY(string btn_Name)
    {
        if(btn_Name=="btn_buy")
        {
            Debug.Log(btn_Name);
            Popup.SetActive(true);
            // gunNUM 1 to 5 shows price[0] to price[4]. A gunNUM of 0 or any other value leaves
            // the price text unchanged.
            if (PlayerPrefs.GetInt("gunNUM")==1)
            {
                pri.text = price[0].ToString();
            }
            else if (PlayerPrefs.GetInt("gunNUM") == 2)
            {
                pri.text= price[1].ToString();
            }
            else if (PlayerPrefs.GetInt("gunNUM") == 3)
            {
                pri.text = price[2].ToString();
            }
            else if (PlayerPrefs.GetInt("gunNUM") == 4)
            {
                pri.text = price[3].ToString();
            }
            else if (PlayerPrefs.GetInt("gunNUM") == 5)
            {
                pri.text = price[4].ToString();
            }
            

        }
    }
   
    public void yes_no(string btn)
    {
        if (btn==" btn_yes")
        {

            Debug.Log("Score :" + PlayerPrefs.GetInt("score") + "GunNum :" + PlayerPrefs.GetInt("gunNUM"));

            if (PlayerPrefs.GetInt("score") == 1000 && PlayerPrefs.GetInt("gunNUM") == 1)
            {

            }
            // A yes ends with the popup and buy controls hidden and the confirmation label shown.
            Popup.SetActive(false);
            buy.gameObject.SetActive(false);
            btnbuy.SetActive(false);
            label.SetActive(true);
            Debug.Log("1111");
            if (PlayerPrefs.GetInt("score") == 2000 && PlayerPrefs.GetInt("gunNUM") == 2)
            {

            }
            Popup.SetActive(false);
            buy.gameObject.SetActive(false);
            btnbuy.SetActive(false);
            label.SetActive(true);
            Debug.Log("2222");
            if (PlayerPrefs.GetInt("score") == 3000 && PlayerPrefs.GetInt("gunNUM") == 3)
            {
            }
            Popup.SetActive(false);
            buy.gameObject.SetActive(false);
            btnbuy.SetActive(false);
            label.SetActive(true);
            Debug.Log("3333");
            if (PlayerPrefs.GetInt("score") == 4000 && PlayerPrefs.GetInt("gunNUM") == 4)
            {
            }
            Popup.SetActive(false);
            buy.gameObject.SetActive(false);
            btnbuy.SetActive(false);
            label.SetActive(true);
            Debug.Log("4444");
            if (PlayerPrefs.GetInt("score") == 5000 && PlayerPrefs.GetInt("gunNUM") == 5)
            {
            }
            Popup.SetActive(false);
            buy.gameObject.SetActive(false);
            btnbuy.SetActive(false);
            label.SetActive(true);
            Debug.Log("555");
        }
        else if(btn=="NO")
        {
            // NO undoes the yes state: both labels and the popup close and the buy controls come
            // back.
            label.SetActive(false);
            Popup.SetActive(false);
            label2.SetActive(false);
            buy.gameObject.SetActive(true);
            btnbuy.SetActive(true);
            Debug.Log(btn);
        }
    }
}
