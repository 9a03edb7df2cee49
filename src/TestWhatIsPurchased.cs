/*
 * Checks once at Start whether the "remove_watermark" product is owned, and reports the answer
 * both as a shop message and in the log.
 */
using SIS;
using UnityEngine;

public class TestWhatIsPurchased : MonoBehaviour {

	// Use this for initialization
	void Start () {


        if (DBManager.isPurchased("remove_watermark"))
        {
            ShopManager.ShowMessage("remove watermark is already purchased!");
            Debug.Log("remove watermark is already purchased!");
        }
        else
        {
            ShopManager.ShowMessage("remove watermark is NOT purchased!");
            Debug.Log("remove watermark is NOT purchased!");
        }

    }
	
}
