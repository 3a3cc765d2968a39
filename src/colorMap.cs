using UnityEngine;

/// <summary>
/// One background colour of the store. A tap chooses a bought colour, or offers an unbought one
/// with its price; confirming the offer buys it when the score covers the price.
/// </summary>
public class colorMap : MonoBehaviour
{
    public int ID;
    public int price;
    public Color _thisColor;
    public bool purchased;
    public bool select;
    public GameObject Store, MainCamera;
    /// <summary>
    /// Price and confirm button, shown while the colour is offered.
    /// </summary>
    public GameObject offer;

    public void Tap()
    {
        Store.GetComponent<Store>().SetInBool(ID);
        if (purchased)
        {
            Choose();
        }
        else
        {
            offer.SetActive(true);
        }
    }

    /// <summary>
    /// Short of the price nothing is taken and the offer stays open.
    /// </summary>
    public void Buy()
    {
        if (MainCamera.GetComponent<GameScript>().GetScore() >= price)
        {
            MainCamera.GetComponent<GameScript>().SetScore(price);
            Store.GetComponent<Store>().SetScore(price);
            Statistic.Change("colors");
            Statistic.ChangeMoney(price, false);
            purchased = true;
            Out();
            Choose();
        }
    }

    public void Out()
    {
        offer.SetActive(false);
    }

    void Choose()
    {
        Store.GetComponent<Store>().SetColor(ID);
        foreach (Transform t in transform)
        {
            if (t.name == "selector")
            {
                t.gameObject.SetActive(true);
            }
        }
        select = true;
        Statistic.Change("change_color");
    }
}
