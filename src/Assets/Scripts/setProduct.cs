/*
 * Runs a shop screen that pages through products and buys them with saved money. Start fills
 * parallel rating, price and name tables for indexes 0 to 11, then shows the product at the static
 * actualProduct. nextOffer and previousOffer wrap that index over the length of img and redraw the
 * same fields. buy works in two steps: the first call opens dialogueWindow, and a later call while
 * it is open charges the price and sets the product's isbuy flag. setColor tints this object's
 * Image from that flag, and watchAdPanel shows a video ad when one is ready.
 */
using UnityEngine;
using UnityEngine.Monetization;
using UnityEngine.UI;

public class setProduct : MonoBehaviour {

	public Sprite[] img;
    /// <summary>
    /// Static, so it keeps its value while the app runs and the shop reopens on the last product
    /// viewed.
    /// </summary>
    public static int actualProduct = 0;
    private float[] rating;
    private int[] price;
    private string[] appellation;
	public GameObject buySound;
    public GameObject dialogueWindow;
    public Image productImage;
    public Image ratingImage;
    public Text productPrice;
    public Text productName;
    public Text moneyCounter;


	void Start () {
        // Each array has 100 slots, of which 0 to 11 are set here; paging is bounded by
        // img.Length, not by these arrays.
        rating = new float[100];
        price = new int[100];
        appellation = new string[100];

        rating[0] = 3.6f;
        rating[1] = 4.9f;
        rating[2] = 4.3f;
        rating[3] = 4.6f;
        rating[4] = 2.4f;
        rating[5] = 1.7f;
        rating[6] = 4.2f;
        rating[7] = 3.8f;
        rating[8] = 4.7f;
        rating[9] = 2.2f;
        rating[10] = 4.8f;
        rating[11] = 3.3f;

        price[0] = 400;
        price[1] = 3000;
        price[2] = 2000;
        price[3] = 15000;
        price[4] = 200;
        price[5] = 25000;
        price[6] = 12000;
        price[7] = 2500;
        price[8] = 20000;
        price[9] = 150;
        price[10] = 8000;
        price[11] = 1200;

        appellation[0] = "Wycieraczka";
        appellation[1] = "Barek z wódeczką";
        appellation[2] = "Sracz";
        appellation[3] = "Skrzynka z narzędziami";
        appellation[4] = "Plastikowa siateczka";
        appellation[5] = "Wanna";
        appellation[6] = "Ręcznik";
        appellation[7] = "Zlew";
        appellation[8] = "Łóżko";
        appellation[9] = "Lampa";
        appellation[10] = "Piec";
        appellation[11] = "Telewizor";

        productImage.sprite = img[actualProduct];
        // fillAmount is a 0 to 1 share of a five-star bar, so a rating of 3.6 fills 0.72 of it.
        ratingImage.fillAmount = rating[actualProduct]/5;
        productPrice.text = "Cena: "+price[actualProduct].ToString()+"JC";
        productName.text = appellation[actualProduct];
        // The format adds group separators, so 12000 shows as 12,000JC under an English culture.
        moneyCounter.text = PlayerPrefs.GetInt("money").ToString("#,###0") + "JC";
        setColor();
    }
	
    public void nextOffer()
    {
        actualProduct++;
        // Passing the last sprite wraps back to 0; with 12 sprites, index 11 moves to 0.
        if(actualProduct == img.Length)
        {
            actualProduct = 0;
        }
        productImage.sprite = img[actualProduct];
        ratingImage.fillAmount = rating[actualProduct] / 5;
        productPrice.text = "Cena: " + price[actualProduct].ToString()+"JC";
        productName.text = appellation[actualProduct];
        setColor();

    }
    public void previousOffer()
    {
        actualProduct--;
        // Stepping below 0 wraps to the last sprite, so index 0 moves to img.Length - 1.
        if (actualProduct < 0)
        {
            actualProduct = img.Length-1;
        }
        productImage.sprite = img[actualProduct];
        ratingImage.fillAmount = rating[actualProduct] / 5;
        productPrice.text = "Cena: " + price[actualProduct].ToString() + "JC";
        productName.text = appellation[actualProduct];
        setColor();
    }

	public void buy(){
		// An item whose isbuy key holds 1 is already owned, so the call does nothing.
		if (PlayerPrefs.GetInt("isbuy" + actualProduct.ToString())==0){
        		// The charge happens only while the window is open. For example, with 500 money
        		// and a price of 400, the first call opens the window and the second leaves 100,
        		// sets isbuy to 1 and closes the window.
        		if (PlayerPrefs.GetInt("money") >= price[actualProduct] && dialogueWindow.active)
        		{
        		    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - price[actualProduct]);
        		    PlayerPrefs.SetInt("isbuy" + actualProduct.ToString(), 1);
        		    moneyCounter.text = PlayerPrefs.GetInt("money").ToString("#,###0") + "JC";
        		    dialogueWindow.SetActive(false);
        		    setColor();
        		    statsManager.DisplayMessage("kupiono: " + appellation[actualProduct].ToString() + "!");
					GameObject buySoundClone;
					// The purchase sound plays from a spawned copy that is destroyed after 2
					// seconds.
					buySoundClone=Instantiate(buySound);
					Destroy(buySoundClone,2);
        		}
        		// If the item is still unbought because the window was closed or money was short,
        		// the window is opened or kept open.
        		if (PlayerPrefs.GetInt("isbuy" + actualProduct.ToString())==0){
        		    dialogueWindow.SetActive(true);
        		}
		}
	}	

    public void cancel(){
            dialogueWindow.SetActive(false);
    }

    private void setColor()
    {
        // Flag values other than 0 or 1 leave the current colour unchanged.
        if (PlayerPrefs.GetInt("isbuy" + actualProduct.ToString()) == 0)
        {
            GetComponent<Image>().color = new Color32(210, 210, 210, 255);
        }else if (PlayerPrefs.GetInt("isbuy" + actualProduct.ToString()) == 1)
        {
            GetComponent<Image>().color = new Color32(150, 255, 000, 255);
        }
    }

	public void watchAdPanel(){
			// adManager.videoAd names the placement; the ad shows only when it is ready and its
			// content casts to ShowAdPlacementContent, since the as cast otherwise yields null.
			if (UnityEngine.Monetization.Monetization.IsReady(adManager.videoAd))
			{
				ShowAdPlacementContent ad = null;
				ad = UnityEngine.Monetization.Monetization.GetPlacementContent(adManager.videoAd) as ShowAdPlacementContent;
				
				if (ad != null)
				{
					ad.Show();
					
				}
			}

	}
}
